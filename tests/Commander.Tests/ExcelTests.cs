/*
 * Checks how readings reach the worksheet: by the save button, by automatic writing while On is
 * checked, and by the timed stream. The checks include where writing starts after a cell reset or
 * Row 1. Each test connects the form to a FakeDevice, opens a sheet with buttonOpenExcel and reads
 * cells back as strings through the form's xlWorkSheet. Cells are addressed as (row, column) from
 * 1, and an empty cell reads as null.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Commander.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Casts the cell's Value to string, giving null for an empty cell. Format reads
        /// NumberFormat, where "@" means text.
        /// </summary>
        static string Cell(FormDriver ui, int row, int column) => (string)ui.Form.xlWorkSheet.Cells[row, column].Value;
        static string Format(FormDriver ui, int row, int column) => (string)ui.Form.xlWorkSheet.Cells[row, column].NumberFormat;
        static string[] Row(FormDriver ui, int row, int first, int count)
        {
            var cells = new string[count];
            for (int i = 0; i < count; i++)
                cells[i] = Cell(ui, row, first + i);
            return cells;
        }

        [Fact]
        public void SaveToExcelWritesLastReadingAlongRowFromResetCell()
        {
            using (var device = SerialTests.Device(false, SerialTests.Wrench))
            using (var ui = SerialTests.Select(device))
            {
                ui.Click("buttonOpenExcel");
                // Saving before any reading writes nothing, and A1 stays empty.
                ui.Click("buttonExcel");
                Assert.Null(Cell(ui, 1, 1));

                SerialTests.GetTorqueAndWait(ui, "12.5");
                Assert.Null(Cell(ui, 1, 1));
                // Column "b" and row "3" move writing to B3. One save fills B3 to G3 with the
                // reading, units, the three status fields and the received-time label. Column A is
                // left alone.
                ui.Type("textBoxColumnWrench", "b");
                ui.Type("textBoxRowWrench", "3");
                ui.Click("buttonResetCellsWrench");
                ui.Click("buttonExcel");
                string[] row = Row(ui, 3, 2, 6);
                Assert.Equal(new[] { "12.5", "in-lbs", "20", "10%", "Low", ui.Text("labelTimeReceived") }, row);
                Assert.Equal("@", Format(ui, 3, 2));
                Assert.Null(Cell(ui, 3, 1));
                // The next save goes one row down, to B4.
                ui.Click("buttonExcel");
                Assert.Equal("12.5", Cell(ui, 4, 2));
            }
        }

        [Fact]
        public void ExcelOnWritesEachReplyOnlyOnceExcelIsOpen()
        {
            using (var device = SerialTests.Device(false, SerialTests.Wrench, "30.0 ft-lbs,20,10%,High,10:00:01 12/14/26\r\n",
                "15.0 ft-lbs,20,10%,Low,10:00:02 12/14/26\r\n"))
            using (var ui = SerialTests.Select(device))
            {
                // On is checked while no sheet is open, so the reply writes nothing and
                // xlWorkSheet stays null.
                ui.Check("radioButtonOn");
                SerialTests.GetTorqueAndWait(ui, "12.5");
                Assert.Null(ui.Form.xlWorkSheet);
                // Save and Stream have no sheet to write to yet.
                ui.Click("buttonExcel");
                // Stream with no sheet does not start, and the button keeps its text.
                ui.Click("buttonStream");
                Assert.Equal("Stream data to Excel", ui.Text("buttonStream"));

                ui.Click("buttonOpenExcel");
                // Once the sheet is open, the next reply lands in row 1 with its first cell
                // formatted as text.
                SerialTests.GetTorqueAndWait(ui, "30.0");
                Assert.Equal(new[] { "30.0", "ft-lbs", "20", "10%", "High", ui.Text("labelTimeReceived") }, Row(ui, 1, 1, 6));
                Assert.Equal("@", Format(ui, 1, 1));

                // With Off checked, the following reply leaves row 2 empty.
                ui.Check("radioButtonOff");
                SerialTests.GetTorqueAndWait(ui, "15.0");
                Assert.Null(Cell(ui, 2, 1));
            }
        }

        [Fact]
        public void ExcelOnWritesMeterReplyWithOnOffColumn()
        {
            // A meter reply fills seven cells, with the ON column before the limits.
            using (var device = SerialTests.Device(true, SerialTests.MeterTolerance, SerialTests.MeterLimits))
            using (var ui = SerialTests.Select(device))
            {
                ui.Check("radioButtonOn");
                ui.Click("buttonOpenExcel");
                SerialTests.GetTorqueAndWait(ui, "9.0");
                Assert.Equal(new[] { "9.0", "n-m", "ON", "5.00", "10.00", "OK", ui.Text("labelTimeReceived") }, Row(ui, 1, 1, 7));
            }
        }

        [Fact]
        public void RowOneAndResetToCellsOnEveryPanel()
        {
            using (var device = SerialTests.Device(false, SerialTests.Wrench))
            using (var ui = SerialTests.Select(device))
            {
                ui.Click("buttonOpenExcel");
                SerialTests.GetTorqueAndWait(ui, "12.5");
                // Each panel has its own column and row boxes and its own reset button. An empty
                // column gives "Box empty" and a bad row "Not a number". "c" and "4" relabel the
                // button "C:4", and the save lands in C4.
                foreach (var (radio, panel) in new[] { ("radioButtonWrench", "Wrench"), ("radioButtonWrenchTest", "TorqueTester"), ("radioButtonZ5", "TorqueMeter") })
                {
                    ui.Check(radio);
                    ui.Type("textBoxColumn" + panel, "");
                    Assert.Equal("Box empty", ui.ClickExpectingMessage("buttonResetCells" + panel));
                    ui.Type("textBoxColumn" + panel, "c");
                    ui.Type("textBoxRow" + panel, "x");
                    Assert.Equal("Not a number", ui.ClickExpectingMessage("buttonResetCells" + panel));
                    ui.Type("textBoxRow" + panel, "4");
                    ui.Click("buttonResetCells" + panel);
                    Assert.Equal("Reset to Cells to C:4", ui.Text("buttonResetCells" + panel));
                    ui.Click("buttonExcel");
                    Assert.Equal("12.5", Cell(ui, 4, 3));
                    // Row 1 keeps column C, so the next save lands in C1. The sheet is reopened
                    // before the next panel.
                    ui.Click("buttonRow1");
                    ui.Click("buttonExcel");
                    Assert.Equal("12.5", Cell(ui, 1, 3));
                    ui.Click("buttonOpenExcel");
                }
            }
        }

        [Fact]
        public void StreamWritesRowAndAsksForReadingEveryRateUntilStopped()
        {
            using (var device = SerialTests.Device(false, SerialTests.Wrench))
            using (var ui = SerialTests.Select(device))
            {
                ui.Check("radioButtonOn");
                ui.Click("buttonOpenExcel");
                // Rates above 60 seconds are refused with a message, and text that is not a number
                // also gets a message.
                ui.Type("textBoxRate", "61");
                Assert.Equal("Maximum rate is 60 seconds.", ui.ClickExpectingMessage("buttonStream"));
                ui.Type("textBoxRate", "abc");
                Assert.Equal("Not a number", ui.ClickExpectingMessage("buttonStream"));

                SerialTests.GetTorqueAndWait(ui, "12.5");
                // The timer is stopped, and timer1_Tick_1 is invoked by reflection on the UI
                // thread. Each call counts as one tick the test controls.
                Ui.Run(() => { ui.Get<System.Windows.Forms.Timer>("timer1").Enabled = false; });
                var tick = typeof(Form1).GetMethod("timer1_Tick_1", BindingFlags.Instance | BindingFlags.NonPublic);
                void Ticks(int n) { for (int i = 0; i < n; i++) Ui.Run(() => tick.Invoke(ui.Form, new object[] { null, null })); }

                // At rate 0.5, four ticks send and write nothing. The fifth writes the last
                // reading into row 2 and sends one MMV.
                ui.Type("textBoxRate", "0.5");
                ui.Click("buttonStream");
                Assert.Equal("Stop Stream", ui.Text("buttonStream"));
                Assert.False(ui.On<TextBox, bool>("textBoxRate", t => t.Enabled));
                int sent = device.Commands.Length;
                Ticks(4);
                Assert.Null(Cell(ui, 2, 1));
                Assert.Equal(sent, device.Commands.Length);
                Ticks(1);
                Assert.Equal("12.5", Cell(ui, 2, 1));
                Assert.Equal("MMV", device.WaitForCommands(sent + 1)[sent]);
                // The reply writes its own row over the streamed one and moves to the next.
                device.Send("30.0 ft-lbs,20,10%,High,10:00:01 12/14/26\r\n");
                SerialTests.WaitForReading(ui, "30.0");
                Assert.Equal("30.0", Cell(ui, 2, 1));
                // Five more ticks write the latest reading into row 3 and send one more request.
                Ticks(5);
                Assert.Equal("30.0", Cell(ui, 3, 1));
                Assert.Equal(sent + 2, device.WaitForCommands(sent + 2).Length);

                // After Stop, ten ticks send nothing. The sleep gives a stray command time to
                // arrive before the count is checked.
                ui.Click("buttonStop");
                Ticks(10);
                Thread.Sleep(200);
                Assert.Equal(sent + 2, device.Commands.Length);

                // Off resets the stream button text, and turning On again does not restart the
                // stream.
                ui.Check("radioButtonOff");
                Assert.Equal("Stream data to Excel", ui.Text("buttonStream"));
                ui.Check("radioButtonOn");
                Ticks(10);
                Assert.Equal(sent + 2, device.Commands.Length);
            }
        }
    }
}
