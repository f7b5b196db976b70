/*
 * Checks the form's start-up state and the Get Torque guard. A new form has both delegates set,
 * lists the machine's serial port names in order, shows only the wrench panel and runs timer1 at a
 * 100 interval. Pressing Get Torque with no open port produces a message.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Commander.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsPortsWrenchPanelAndResetCaption()
        {
            using (var ui = new FormDriver())
            {
                Assert.NotNull(ui.Form.myDelegate);
                Assert.NotNull(ui.Form.myEnd);
                Assert.Equal(SerialPort.GetPortNames(), ui.On<ListBox, string[]>("listBox1", l => l.Items.Cast<string>().ToArray()));
                Assert.True(ui.Visible("panelWrench"));
                Assert.False(ui.Visible("panelTorqueTester"));
                Assert.False(ui.Visible("panelTorqueMeter"));
                Assert.Equal("Reset to Cells to A:1", ui.Text("buttonResetCellsWrench"));
                Assert.True(ui.On<Timer, bool>("timer1", t => t.Enabled && t.Interval == 100));
            }
        }

        [Fact]
        public void GetTorqueWithNoPortOpenSaysSo()
        {
            using (var ui = new FormDriver())
            {
                // No port is opened here, so the guard message is the only result expected.
                Assert.Equal("COM port not open!", ui.ClickExpectingMessage("buttonGetTorque"));
            }
        }
    }
}
