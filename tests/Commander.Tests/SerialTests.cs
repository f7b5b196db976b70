/*
 * Runs the form's serial workflow end to end against a scripted device. Each test builds a device
 * whose reply depends on the command it receives, then selects that device's port so the form
 * probes it. It may then press Get Torque and check the labels, the visible panels, the baud rate,
 * the logged data lines and the commands the device saw. A reading counts as handled only once the
 * torque label shows it and the form's static receive buffer is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Commander.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// These are sample replies: a comma-separated wrench line ending in CR LF, and two meter
        /// lines ending in a bare CR, one for the tolerance layout and one for the limit layout.
        /// </summary>
        public const string Wrench = "12.5 in-lbs,20,10%,Low,10:00:00 12/14/26\r\n";
        public const string MeterTolerance = "7.5,n-m,ON,10,8,OK,14/12/26 10:00:00\r";
        public const string MeterLimits = "9.0,n-m,ON,5.00,10.00,OK,14/12/26 10:00:00\r";

        // A device that answers RFS with a full scale (wrench) or not at all (meter), and each MMV
        // with the next of the given replies.
        internal static FakeDevice Device(bool meter, params string[] readings)
        {
            // The reply function captures this queue, so each MMV takes the next reading in order;
            // once the queue is empty, MMV gets no reply at all.
            var queue = new Queue<string>(readings);
            return new FakeDevice(c =>
                c == "RFS" ? (meter ? null : "150.0 ft-lbs\r\n") :
                c == "MMV" && queue.Count > 0 ? queue.Dequeue() : null);
        }

        // Opens the form and selects the device's port, which the form probes.
        internal static FormDriver Select(FakeDevice device, string expectMessage = null)
        {
            var ui = new FormDriver();
            Ui.Run(() => { ui.Get<ListBox>("listBox1").SelectedItem = device.PortName; });
            // With the default null, selecting must produce no message text; otherwise the message
            // must match exactly.
            Assert.Equal(expectMessage, ui.ClickExpectingMessage("buttonSelect"));
            return ui;
        }

        internal static void GetTorqueAndWait(FormDriver ui, string torque)
        {
            ui.Click("buttonGetTorque");
            WaitForReading(ui, torque);
        }

        // Waits until the reply showing this torque has been handled whole (its buffer cleared).
        internal static void WaitForReading(FormDriver ui, string torque) =>
            ui.WaitFor(() => ui.Get<Label>("labelTorque").Text == torque && string.IsNullOrEmpty(Form1.RxBuffer));

        [Fact]
        public void SelectFindsWrenchByFullScale()
        {
            using (var device = Device(false))
            using (var ui = Select(device))
            {
                Assert.True(ui.On<RadioButton, bool>("radioButtonWrench", r => r.Checked));
                Assert.Equal("150.0 ft-lbs\r\n", ui.Text("labelFullScale"));
                Assert.True(ui.Visible("labelFullScale"));
                Assert.True(ui.Visible("panelWrench"));
                // Finding a wrench leaves the port at 9600 baud, and the answered RFS is the only
                // command the device saw.
                Assert.Equal(9600, ui.On<SerialPort, int>("serialPort1", p => p.BaudRate));
                Assert.Equal(new[] { "RFS" }, device.Commands);
            }
        }

        [Fact]
        public void SelectFindsMeterWhenRfsIsNotAnswered()
        {
            using (var device = Device(true, MeterTolerance))
            using (var ui = Select(device))
            {
                Assert.True(ui.On<RadioButton, bool>("radioButtonZ5", r => r.Checked));
                Assert.True(ui.Visible("panelTorqueMeter"));
                Assert.False(ui.Visible("panelWrench"));
                Assert.Equal(19200, ui.On<SerialPort, int>("serialPort1", p => p.BaudRate));
                // When RFS goes unanswered, the device next sees an empty command and then MMV,
                // and the port ends at 19200 baud.
                Assert.Equal(new[] { "RFS", "", "MMV" }, device.Commands);
            }
        }

        [Fact]
        public void SelectWithNoReplySaysDeviceNotConnected()
        {
            // With no port selected, Select reports that before any probing; the second case uses
            // a meter device with no readings, so nothing answers.
            using (var ui = new FormDriver())
                Assert.Equal("COM port not selected!", ui.ClickExpectingMessage("buttonSelect"));
            using (var device = Device(true))
            using (var ui = Select(device, "Device not connected."))
            {
                Assert.False(ui.On<RadioButton, bool>("radioButtonZ5", r => r.Checked));
                Assert.False(ui.On<RadioButton, bool>("radioButtonWrench", r => r.Checked));
            }
        }

        [Fact]
        public void GetTorqueParsesWrenchReading()
        {
            using (var device = Device(false, Wrench))
            using (var ui = Select(device))
            {
                GetTorqueAndWait(ui, "12.5");
                // Only the last command is checked, because the probe's RFS comes before it.
                Assert.Equal("MMV", device.Commands[device.Commands.Length - 1]);
                Assert.Equal("in-lbs", ui.Text("labelUnits"));
                Assert.Equal("20", ui.Text("labelTarget"));
                Assert.Equal("10%", ui.Text("labelTolerance"));
                Assert.Equal("Low", ui.Text("labelStatus"));
                // Fields are logged joined by spaces; the text after the status field is not
                // compared.
                var lines = ui.DataLines();
                Assert.Single(lines);
                Assert.StartsWith("12.5 in-lbs 20 10% Low ", lines[0]);
                // An in-lbs reading marks the in-lb button Aqua and leaves the ft-lb button White.
                Assert.Equal(Color.Aqua, ui.On<Button, Color>("buttonSetInLb", b => b.BackColor));
                Assert.Equal(Color.White, ui.On<Button, Color>("buttonSetFtLb", b => b.BackColor));
            }
        }

        [Fact]
        public void GetTorqueParsesMeterToleranceReadingWholeAndDropsOk()
        {
            // The probe takes the first reading; Get Torque must show the second, not the probe's.
            using (var device = Device(true, "5.0,n-m,ON,10,8,Low,14/12/26 10:00:00\r", MeterTolerance, "OK\r"))
            using (var ui = Select(device))
            {
                // The probe used up the first reading, so 7.5 here shows that Get Torque read the
                // second one.
                GetTorqueAndWait(ui, "7.5");
                Assert.Equal("n-m", ui.Text("labelUnits"));
                Assert.Equal("8", ui.Text("labelTarget"));
                Assert.Equal("10", ui.Text("labelTolerance"));
                Assert.Equal("OK", ui.Text("labelStatus"));
                // A tolerance reply shows label10 and hides the lower-limit label.
                Assert.True(ui.Visible("label10"));
                Assert.False(ui.Visible("labelLL"));
                Assert.StartsWith("7.5 n-m ON 10 8 OK ", Assert.Single(ui.DataLines()));

                // A reply beginning with 'O' is an acknowledgement and is dropped.
                ui.Click("buttonGetTorque");
                device.WaitForCommands(4);
                // The fixed sleep gives the form time to handle the OK reply before the test
                // checks that no line was added.
                Thread.Sleep(300);
                Assert.Single(ui.DataLines());

                // A reply split over two reads is parsed once, whole.
                device.Reply = c => c == "MMV" ? "9.5,n-m," : null;
                ui.Click("buttonGetTorque");
                device.WaitForCommands(5);
                Thread.Sleep(300);
                device.Send("OFF,15,9,High,14/12/26 10:00:01\r");
                WaitForReading(ui, "9.5");
                Assert.Equal("High", ui.Text("labelStatus"));
                Assert.Equal(2, ui.DataLines().Length);
            }
        }

        [Fact]
        public void GetTorqueShowsMeterLimitLayout()
        {
            // The probe uses MeterTolerance, so Get Torque reads MeterLimits.
            using (var device = Device(true, MeterTolerance, MeterLimits))
            using (var ui = Select(device))
            {
                GetTorqueAndWait(ui, "9.0");
                // In the limit layout, the target and tolerance labels hold the two limit values,
                // LL and UL are shown, and label10 and label11 are hidden.
                Assert.Equal("5.00", ui.Text("labelTarget"));
                Assert.Equal("10.00", ui.Text("labelTolerance"));
                Assert.True(ui.Visible("labelLL"));
                Assert.True(ui.Visible("labelUL"));
                Assert.False(ui.Visible("label10"));
                Assert.False(ui.Visible("label11"));
                Assert.StartsWith("9.0 n-m ON 5.00 10.00 OK ", Assert.Single(ui.DataLines()));
            }
        }
    }
}
