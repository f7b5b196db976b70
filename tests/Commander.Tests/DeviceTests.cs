/*
 * Drives the main form against a FakeDevice over a pseudo-terminal port and checks two things: the
 * commands the device recorded, and what the form then shows. Each test builds a device whose
 * reply function answers by command, connects the form to it and reaches controls by name through
 * FormDriver. Before an action, device.Forget clears the record, so the assertions see only the
 * commands that action caused. WaitFor and WaitForCommands poll until replies and commands have
 * crossed the port. The tests cover unit and limit buttons, manual commands, memory download,
 * keysets, mode and device-type radios, clock sending, the data list and loss of the port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Commander.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// The three arrays are parallel: index u pairs a button, the command it sends and the unit
        /// text the device reports back. The wrench run uses only the first three; the meter run
        /// uses all six.
        /// </summary>
        static readonly string[] unitButtons = { "buttonSetFtLb", "buttonSetInLb", "buttonSetNM", "buttonSetInOz", "buttonSetcNM", "buttonSetKgfm" };
        static readonly string[] unitCommands = { "LBF", "LBS", "NMT", "IOZ", "CNM", "KCM" };
        static readonly string[] unitNames = { "ft-lbs", "in-lbs", "n-m", "in-oz", "cn-m", "Kg-cm" };

        // A device that keeps its units from the units commands and reads in them.
        static FakeDevice UnitsDevice(bool meter)
        {
            // Captured by the reply closure, so each units command changes the units carried by
            // every later RFS and MMV reply.
            string units = "ft-lbs";
            // Meter replies end in a bare CR and wrench replies in CR LF. The meter also answers
            // RFS with nothing at all.
            string end = meter ? "\r" : "\r\n";
            return new FakeDevice(c =>
            {
                // For example, "NMT" is index 2, so units become "n-m". Any command not in the
                // list leaves units unchanged and still gets "OK".
                int u = Array.IndexOf(unitCommands, c);
                if (u >= 0)
                    units = unitNames[u];
                if (c == "RFS")
                    return meter ? null : "150.0 " + units + end;
                if (c == "MMV")
                    return meter ? "7.5," + units + ",ON,10,8,OK,14/12/26 10:00:00" + end : "12.5 " + units + ",20,10%,Low,10:00:00 12/14/26" + end;
                return "OK" + end;
            });
        }

        /// <summary>
        /// Clicks unit button u and expects the units command, then MMV, plus RFS for the wrench.
        /// It then expects only that button to be Aqua and all the others White. For the wrench,
        /// the full-scale label must show the raw RFS reply, CR LF included.
        /// </summary>
        static void ClickUnits(FormDriver ui, FakeDevice device, int u, bool wrench)
        {
            device.Forget();
            ui.Click(unitButtons[u]);
            // Waits for both the units label and an empty Form1.RxBuffer before the command record
            // is compared.
            ui.WaitFor(() => ui.Get<Label>("labelUnits").Text == unitNames[u] && string.IsNullOrEmpty(Form1.RxBuffer));
            var expected = wrench ? new[] { unitCommands[u], "MMV", "RFS" } : new[] { unitCommands[u], "MMV" };
            Assert.Equal(expected, device.Commands);
            for (int b = 0; b < unitButtons.Length; b++)
                Assert.Equal(b == u ? Color.Aqua : Color.White, ui.On<Button, Color>(unitButtons[b], x => x.BackColor));
            if (wrench)
                Assert.Equal("150.0 " + unitNames[u] + "\r\n", ui.Text("labelFullScale"));
        }

        [Fact]
        public void UnitButtonsSendUnitsThenReadingAndWrenchFullScale()
        {
            // The wrench device is checked on three units and the meter device on all six, each
            // with its own form.
            using (var device = UnitsDevice(false))
            using (var ui = SerialTests.Select(device))
            {
                for (int u = 0; u < 3; u++)
                    ClickUnits(ui, device, u, true);
            }
            using (var device = UnitsDevice(true))
            using (var ui = SerialTests.Select(device))
            {
                for (int u = 0; u < 6; u++)
                    ClickUnits(ui, device, u, false);
            }
        }

        [Fact]
        public void TargetAndToleranceAreRoundedAndClamped()
        {
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                // Clears what the device got while connecting, so the empty-box and bad-number
                // cases can be shown to send nothing.
                device.Forget();
                Assert.Equal("Box empty", ui.ClickExpectingMessage("buttonSetpoint"));
                Assert.Empty(device.Commands);

                foreach (var box in new[] { "Setpoint", "Tolerance" })
                {
                    ui.Type("textBox" + box, "abc");
                    Assert.Equal("Not a number", ui.ClickExpectingMessage("button" + box));
                }
                Assert.Empty(device.Commands);

                // 12.6 is shown and sent as 13. A tolerance of 15 is shown and sent as 10, so the
                // two commands are "SET,13" and "PER,10".
                ui.Type("textBoxSetpoint", "12.6");
                ui.Click("buttonSetpoint");
                Assert.Equal("13", ui.Text("labelTarget"));
                ui.Type("textBoxTolerance", "15");
                ui.Click("buttonTolerance");
                Assert.Equal("10", ui.Text("labelTolerance"));
                Assert.Equal(new[] { "SET,13", "PER,10" }, device.WaitForCommands(2));

                // The Z5 hides the tolerance button; its own limit is 20.
                ui.Check("radioButtonZ5");
                ui.Type("textBoxTolerance", "25");
                // Invoking the private click handler on the UI thread reaches the tolerance code
                // without clicking the control. With 25 typed, the third command recorded must be
                // "PER,20".
                var handler = typeof(Form1).GetMethod("buttonTolerance_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                Ui.Run(() => handler.Invoke(ui.Form, new object[] { null, EventArgs.Empty }));
                Assert.Equal("PER,20", device.WaitForCommands(3)[2]);
            }
        }

        [Fact]
        public void ManualCommandSetsModeAndAnswersClockCommandsItself()
        {
            // RTC, RTD and RTT get no reply from this device, so any line shown for them has to
            // come from the form.
            var device = new FakeDevice(c =>
                c == "RFS" ? "150.0 ft-lbs\r\n" :
                c == "VER" ? "TQ 1.0\r\n" :
                c == "DMM" ? "01 12.5 ft-lbs,20,10%,Low,10:00:00 12/14/26\r\n" : null);
            using (device)
            using (var ui = SerialTests.Select(device))
            {
                // Runs before Forget. An empty manual box only shows the message.
                Assert.Equal("Box empty", ui.ClickExpectingMessage("buttonSend"));
                device.Forget();
                ui.Type("textBoxManual", "VER");
                ui.Click("buttonSend");
                ui.WaitFor(() => ui.Get<ListBox>("listBoxData").Items.Count == 1);
                Assert.Equal("TQ 1.0\r\n", ui.DataLines()[0]);

                ui.Type("textBoxManual", "DMM");
                ui.Click("buttonSend");
                ui.WaitFor(() => ui.Get<ListBox>("listBoxData").Items.Count == 2);
                // The DMM reply is listed with its commas turned into spaces and without its line
                // ending. The VER reply is listed as received.
                Assert.Equal("01 12.5 ft-lbs 20 10% Low 10:00:00 12/14/26", ui.DataLines()[1]);
                Assert.Equal(new[] { "VER", "DMM" }, device.Commands);

                // Each clock command must add a line that parses in its own format under the
                // invariant culture and lies within a day before now.
                foreach (var (command, format) in new[] { ("RTC", "HH:mm:ss MM/dd/yy"), ("RTD", "MM/dd/yy"), ("RTT", "HH:mm:ss") })
                {
                    ui.Type("textBoxManual", command);
                    ui.Click("buttonSend");
                    var shown = DateTime.ParseExact(ui.DataLines().Last(), format, CultureInfo.InvariantCulture);
                    Assert.True(DateTime.Now - shown < TimeSpan.FromDays(1));
                }
                // Five lines: VER, DMM and the three clock answers. The device still holds only
                // two commands, so no clock command reached the port.
                Assert.Equal(5, ui.DataLines().Length);
                Assert.Equal(2, device.Commands.Length);
            }
        }

        [Fact]
        public void WrenchMemoryListsAndWritesEachRecordThenClears()
        {
            // One DMM reply carries three records, each ending in CR LF. RMM answers "OK".
            var device = new FakeDevice(c =>
                c == "RFS" ? "150.0 ft-lbs\r\n" :
                c == "DMM" ? "01 12.5 ft-lbs,20,10%,Low,10:00:00 12/14/26\r\n02 30.0 ft-lbs,20,10%,High,10:00:01 12/14/26\r\n"
                    + "03 20.0 ft-lbs,20,10%,OK10:00:02 12/14/26\r\n" :
                c == "RMM" ? "OK\r\n" : null);
            using (device)
            using (var ui = SerialTests.Select(device))
            {
                ui.Click("buttonOpenExcel");
                // Opens a sheet and turns writing on, so each memory record is written as well as
                // listed.
                ui.Check("radioButtonOn");
                ui.Click("buttonGetMemory");
                // After three records written from row 1, rowNumber is 4.
                ui.WaitFor(() => ui.Get<ListBox>("listBoxData").Items.Count == 3 && ui.Form.rowNumber == 4);
                Assert.Equal(new[] { "01 12.5 ft-lbs 20 10% Low 10:00:00 12/14/26", "02 30.0 ft-lbs 20 10% High 10:00:01 12/14/26",
                    "03 20.0 ft-lbs 20 10% OK 10:00:02 12/14/26" }, ui.DataLines());
                // A record fills seven cells, with its time and date in one cell. Column 2 is
                // formatted as text ("@").
                Assert.Equal(new[] { "01", "12.5", "ft-lbs", "20", "10%", "Low", "10:00:00 12/14/26" }, ExcelRow(ui, 1, 7));
                Assert.Equal("02", ExcelRow(ui, 2, 1)[0]);
                Assert.Equal("@", (string)ui.Form.xlWorkSheet.Cells[1, 2].NumberFormat);

                ui.Click("buttonClearMemory");
                // No Forget happens in this test, so the record starts with the RFS before the
                // memory commands.
                Assert.Equal(new[] { "RFS", "DMM", "RMM" }, device.WaitForCommands(3));
            }
        }

        [Fact]
        public void MeterMemoryListsToleranceAndLimitRecordsInTheirLayouts()
        {
            // The meter's DMM reply holds two CR-ended records with eight fields each, which land
            // in eight cells per row.
            var device = new FakeDevice(c =>
                c == "MMV" ? SerialTests.MeterTolerance :
                c == "DMM" ? "01,7.5,n-m,ON,10,8,OK,14/12/26 10:00:00\r02,9.0,n-m,ON,5.00,10.00,OK,14/12/26 10:00:01\r" : null);
            using (device)
            using (var ui = SerialTests.Select(device))
            {
                ui.Check("radioButtonOn");
                ui.Click("buttonOpenExcel");
                ui.Click("buttonGetMemory");
                ui.WaitFor(() => ui.Get<ListBox>("listBoxData").Items.Count == 2 && ui.Form.rowNumber == 3);
                Assert.Equal(new[] { "01 7.5 n-m ON 10 8 OK 14/12/26 10:00:00", "02 9.0 n-m ON 5.00 10.00  14/12/26 10:00:01" }, ui.DataLines());
                Assert.Equal(new[] { "01", "7.5", "n-m", "ON", "10", "8", "OK", "14/12/26 10:00:00" }, ExcelRow(ui, 1, 8));
                Assert.Equal(new[] { "02", "9.0", "n-m", "ON", "5.00", "10.00", "", "14/12/26 10:00:01" }, ExcelRow(ui, 2, 8));
            }
        }

        /// <summary>
        /// Reads count cells of a row, starting at column 1, as strings. An empty cell gives null.
        /// </summary>
        static string[] ExcelRow(FormDriver ui, int row, int count) =>
            Enumerable.Range(1, count).Select(c => (string)ui.Form.xlWorkSheet.Cells[row, c].Value).ToArray();

        [Fact]
        public void KeysetsFollowEachPanelsChoices()
        {
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                // Both No choices on the wrench panel give "ENK" with four 0/1 flags. The
                // torque-tester choices below give the opposite pattern.
                ui.Check("radioButtonUnitsNoWrench");
                ui.Check("radioButtonTargetNoWrench");
                device.Forget();
                ui.Click("buttonSendKeysetsWrench");
                Assert.Equal(new[] { "ENK,0,1,0,1" }, device.WaitForCommands(1));

                ui.Check("radioButtonWrenchTest");
                ui.Check("radioButtonModeNoTorqueTester");
                ui.Check("radioButtonTolNoTorqueTester");
                device.Forget();
                ui.Click("buttonSendKeysetsTorqueTester");
                Assert.Equal(new[] { "ENK,1,0,1,0" }, device.WaitForCommands(1));

                // Z5 with its default choices sends "TPO" then "TOO".
                ui.Check("radioButtonZ5");
                device.Forget();
                ui.Click("buttonSendKeysetsTorqueMeter");
                Assert.Equal(new[] { "TPO", "TOO" }, device.WaitForCommands(2));

                // Percent mode relabels the two boxes Tolerance and Setpoint and shows them. Empty
                // boxes give "Box empty" and "x" gives "Not a number". Values 25 and 12.6 go out
                // as "PEZ,20,13", followed by "TOO" and "TPN".
                ui.Check("radioButtonPercentTorqueMeter");
                Assert.Equal("Tolerance", ui.Text("label28"));
                Assert.Equal("Setpoint", ui.Text("label29"));
                Assert.True(ui.Visible("textBoxUpperLimitTorqueMeter"));
                Assert.Equal("Box empty", ui.ClickExpectingMessage("buttonSendKeysetsTorqueMeter"));
                ui.Type("textBoxUpperLimitTorqueMeter", "x");
                ui.Type("textBoxLowerLimitTorqueMeter", "5");
                device.Forget();
                Assert.Equal("Not a number", ui.ClickExpectingMessage("buttonSendKeysetsTorqueMeter"));
                ui.Type("textBoxUpperLimitTorqueMeter", "25");
                ui.Type("textBoxLowerLimitTorqueMeter", "12.6");
                device.Forget();
                ui.Click("buttonSendKeysetsTorqueMeter");
                Assert.Equal(new[] { "PEZ,20,13", "TOO", "TPN" }, device.WaitForCommands(3));

                // Tolerance mode relabels the boxes as limits. A bad lower limit sends nothing.
                // 5.25 and 10.5 go out unrounded as "SET,5.25,10.5", after "TPO" and "TON".
                ui.Check("radioButtonToleranceTorqueMeter");
                Assert.Equal("Upper Limit", ui.Text("label28"));
                Assert.Equal("Lower Limit", ui.Text("label29"));
                ui.Type("textBoxLowerLimitTorqueMeter", "x");
                device.Forget();
                Assert.Equal("Not a number", ui.ClickExpectingMessage("buttonSendKeysetsTorqueMeter"));
                Assert.Empty(device.Commands);
                ui.Type("textBoxLowerLimitTorqueMeter", "5.25");
                ui.Type("textBoxUpperLimitTorqueMeter", "10.5");
                device.Forget();
                ui.Click("buttonSendKeysetsTorqueMeter");
                Assert.Equal(new[] { "TPO", "TON", "SET,5.25,10.5" }, device.WaitForCommands(3));

                // Off blanks the label and hides both limit boxes.
                ui.Check("radioButtonOffTorqueMeter");
                Assert.Equal("", ui.Text("label28"));
                Assert.False(ui.Visible("textBoxUpperLimitTorqueMeter"));
                Assert.False(ui.Visible("textBoxLowerLimitTorqueMeter"));
            }
        }

        [Fact]
        public void MeasuringModeRadiosSendTheirCommandsOnEveryPanel()
        {
            // With no port selected, every mode radio must show "COM port not open!".
            using (var ui = new FormDriver())
                foreach (var radio in new[] { "TrackWrench", "PeakWrench", "TrackTorqueTester", "PeakTorqueTester", "FirstPeakTorqueTester",
                    "TrackTorqueMeter", "PeakTorqueMeter", "FirstPeakTorqueMeter" })
                    Assert.Equal("COM port not open!", ui.ExpectMessage(() => ui.Get<RadioButton>("radioButton" + radio).Checked = true));
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                var panels = new[] { ("radioButtonWrench", "Wrench"), ("radioButtonWrenchTest", "TorqueTester"), ("radioButtonZ5", "TorqueMeter") };
                // Every panel maps Track to DAV, Peak to DPK and FirstPeak to DFP. The wrench
                // panel has no FirstPeak radio, so that pair is skipped.
                var modes = new[] { ("Track", "DAV"), ("Peak", "DPK"), ("FirstPeak", "DFP") };
                foreach (var (device_radio, panel) in panels)
                {
                    ui.Check(device_radio);
                    var bounds = new List<Rectangle>();
                    foreach (var (mode, command) in modes)
                    {
                        if (panel == "Wrench" && mode == "FirstPeak")
                            continue;
                        device.Forget();
                        ui.Check("radioButton" + mode + panel);
                        Assert.Equal(new[] { command }, device.WaitForCommands(1));
                        bounds.Add(ui.On<RadioButton, Rectangle>("radioButton" + mode + panel, r => r.Bounds));
                    }
                    // Fails if any two mode radios on one panel have overlapping bounds.
                    Assert.DoesNotContain(bounds, a => bounds.Any(b => a != b && a.IntersectsWith(b)));
                }
            }
        }

        [Fact]
        public void DeviceTypeRadiosSetPanelsUnitsAndBaudRate()
        {
            // Before a port is selected, the radios switch panels and leave the port alone.
            using (var ui = new FormDriver())
            {
                ui.Check("radioButtonWrenchTest");
                Assert.True(ui.Visible("panelTorqueTester"));
                ui.Check("radioButtonZ5");
                Assert.True(ui.Visible("panelTorqueMeter"));
                Assert.False(ui.On<SerialPort, bool>("serialPort1", p => p.IsOpen));
            }
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                // Z5 runs at 19200 baud and the other two types at 9600. The port stays open
                // across each switch.
                ui.Check("radioButtonZ5");
                Assert.Equal(19200, ui.On<SerialPort, int>("serialPort1", p => p.BaudRate));
                Assert.True(ui.On<SerialPort, bool>("serialPort1", p => p.IsOpen));
                Assert.True(ui.Visible("panelTorqueMeter") && !ui.Visible("panelWrench") && !ui.Visible("panelTorqueTester"));
                Assert.True(ui.Visible("buttonSetInOz") && ui.Visible("buttonSetcNM") && ui.Visible("buttonSetKgfm"));
                Assert.False(ui.Visible("buttonSetpoint"));

                ui.Check("radioButtonWrench");
                Assert.Equal(9600, ui.On<SerialPort, int>("serialPort1", p => p.BaudRate));
                Assert.True(ui.Visible("panelWrench") && !ui.Visible("panelTorqueMeter") && !ui.Visible("panelTorqueTester"));
                Assert.False(ui.Visible("buttonSetInOz") || ui.Visible("buttonSetcNM") || ui.Visible("buttonSetKgfm"));
                Assert.True(ui.Visible("buttonSetpoint"));

                // Switching to Z5 first makes the return to 9600 observable on the torque-tester
                // choice.
                ui.Check("radioButtonZ5");
                ui.Check("radioButtonWrenchTest");
                Assert.Equal(9600, ui.On<SerialPort, int>("serialPort1", p => p.BaudRate));
                Assert.True(ui.Visible("panelTorqueTester") && !ui.Visible("panelWrench") && !ui.Visible("panelTorqueMeter"));
                Assert.True(ui.Visible("label10") && ui.Visible("buttonTolerance"));
            }
        }

        [Fact]
        public void SendDateTimeUsesTheDevicesOrder()
        {
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                // The wrench gets time before date and Z5 gets day-first date before time. Both
                // are parsed from after "RTC,".
                foreach (var (radio, format) in new[] { ("radioButtonWrench", "HH:mm:ss MM/dd/yy"), ("radioButtonZ5", "dd/MM/yy HH:mm:ss") })
                {
                    ui.Check(radio);
                    device.Forget();
                    // A PC culture with other separators ("14.12.26") does not change what is sent.
                    Ui.Run(() =>
                    {
                        // The culture changes only on the UI thread for the click, and finally
                        // restores it so later tests run unchanged.
                        var culture = Thread.CurrentThread.CurrentCulture;
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                        try { ui.Get<Button>("buttonSendDateTime").PerformClick(); }
                        finally { Thread.CurrentThread.CurrentCulture = culture; }
                    });
                    string sent = device.WaitForCommands(1).Single();
                    Assert.StartsWith("RTC,", sent);
                    var time = DateTime.ParseExact(sent.Substring(4), format, CultureInfo.InvariantCulture);
                    // Duration makes the check hold whether the sent time is a little ahead or
                    // behind.
                    Assert.True((DateTime.Now - time).Duration() < TimeSpan.FromSeconds(10));
                }
            }
        }

        [Fact]
        public void DataListClearsAndCopiesSelectedLines()
        {
            using (var ui = new FormDriver())
            {
                // Runs entirely on the UI thread, which is STA as Clipboard requires.
                string copied = Ui.Run(() =>
                {
                    foreach (var line in new[] { "first", "second", "third" })
                        ui.Form.AddDataMethod(line);
                    var list = ui.Get<ListBox>("listBoxData");
                    list.SetSelected(0, true);
                    list.SetSelected(2, true);
                    ui.Get<Button>("buttonCopy").PerformClick();
                    return Clipboard.GetText();
                });
                Assert.Equal("first" + Environment.NewLine + "third", copied);
                ui.Click("buttonClear");
                Assert.Empty(ui.DataLines());
            }
        }

        [Fact]
        public void PortWatchWarnsOnceWhenThePortDisappears()
        {
            using (var device = SerialTests.Device(false))
            using (var ui = SerialTests.Select(device))
            {
                // Deleting the symlink makes the port name vanish. The loop polls for up to five
                // seconds for the warning box.
                File.Delete(device.PortName);
                string text = null;
                var until = DateTime.Now.AddSeconds(5);
                while (text == null && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                    text = FormDriver.CloseMessage();
                }
                Assert.StartsWith(device.PortName + " Device disconnected.", text);
                // A second later no further box may be showing, so the warning comes once.
                Thread.Sleep(1000);
                Assert.Null(FormDriver.CloseMessage());
            }
        }
    }
}
