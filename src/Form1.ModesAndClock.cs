/*
 * Sends the operating mode and the clock to an instrument over serialPort1, and adjusts the form's
 * torque-limit controls. A mode radio button acts only when it becomes checked and comFlag shows
 * the port open. It then writes a fixed three-letter command one character at a time with 2 ms
 * pauses, ends it with a carriage return, and holds the handler in a DoEvents loop until intTimer,
 * loaded from serialDelayConstant, reaches zero. receiveFlag is true and labelWait is shown for
 * that whole wait. The date/time button follows the same send-and-wait path, with mode switched to
 * command meanwhile.
 */
namespace Commander
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        private void radioButtonFirstPeakTorqueMeter_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a button gains its check and when it loses it, so
            // this test stops the unchecking event from sending anything; only the newly selected
            // mode is transmitted.
            if (this.radioButtonFirstPeakTorqueMeter.Checked)
            {
                // Without an open port the handler returns before touching receiveFlag or
                // labelWait, so neither is left set.
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                // receiveFlag stays true from before the first byte until the wait ends, which
                // covers the window in which the device's reply can arrive.
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                // Each character goes out as its own Write followed by a 2 ms sleep rather than as
                // one string; the full sequence here is D, F, P and then a carriage return that
                // ends the command.
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("F");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("P");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                // The wait lasts as long as it takes outside code to count intTimer down from this
                // value.
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    // DoEvents keeps the form repainting and lets other event handlers, including
                    // clicks on these same radio buttons, run inside this loop while intTimer
                    // counts down.
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonTrackWrench_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonTrackWrench.Checked)
            {
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                // Sends the same D, A, V sequence as the track torque tester handler below, so the
                // device receives identical bytes for both selections.
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("A");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("V");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonTrackTorqueTester_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonTrackTorqueTester.Checked)
            {
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("A");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("V");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonPeakWrench_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonPeakWrench.Checked)
            {
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                // Same D, P, K sequence as radioButtonPeakTorqueTester_CheckedChanged; only the
                // button that triggers it differs.
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("P");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("K");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonPeakTorqueTester_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonPeakTorqueTester.Checked)
            {
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("P");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("K");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonFirstPeakTorqueTester_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonFirstPeakTorqueTester.Checked)
            {
                if (!this.comFlag)
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                this.receiveFlag = true;
                this.labelWait.Visible = true;
                // Same D, F, P sequence as the torque meter first-peak handler at the top.
                this.serialPort1.Write("D");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("F");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("P");
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                this.labelWait.Visible = false;
                this.receiveFlag = false;
            }
        }

        private void radioButtonPercentTorqueMeter_CheckedChanged(object sender, EventArgs e)
        {
            // Needs no COM port: it only relabels label29 and label28, shows the two limit boxes
            // with label10 and label11, and hides labelLL and labelUL.
            if (this.radioButtonPercentTorqueMeter.Checked)
            {
                this.label29.Text = "Setpoint";
                this.label28.Text = "Tolerance";
                this.textBoxLowerLimitTorqueMeter.Visible = true;
                this.textBoxUpperLimitTorqueMeter.Visible = true;
                this.label10.Visible = true;
                this.label11.Visible = true;
                this.labelLL.Visible = false;
                this.labelUL.Visible = false;
            }
        }

        private void radioButtonOffTorqueMeter_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the two caption texts and hides the limit text boxes, but leaves label10,
            // label11, labelLL and labelUL at whatever visibility they already had.
            if (this.radioButtonOffTorqueMeter.Checked)
            {
                this.label29.Text = "";
                this.label28.Text = "";
                this.textBoxLowerLimitTorqueMeter.Visible = false;
                this.textBoxUpperLimitTorqueMeter.Visible = false;
            }
        }

        private void buttonSendDateTime_Click(object sender, EventArgs e)
        {
            if (!this.comFlag)
            {
                MessageBox.Show("COM port not open!");
            }
            else
            {
                string str = "RTC,";
                // mode stays command for the whole send and wait, so anything that reads it in the
                // meantime sees command rather than torque.
                this.mode = Mode.command;
                // With radioButtonZ5 checked the device gets day/month/year then time, as in
                // "RTC,25/12/24 13:05:09". Otherwise it gets time then month/day/year, as in
                // "RTC,13:05:09 12/25/24". The separators stay '/' and ':' whatever the PC's
                // culture.
                if (this.radioButtonZ5.Checked)
                {
                    str = str + DateTime.Now.ToString("dd/MM/yy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    str = str + DateTime.Now.ToString("HH:mm:ss MM/dd/yy", System.Globalization.CultureInfo.InvariantCulture);
                }
                // Unlike the mode handlers, this path never sets receiveFlag.
                this.labelWait.Visible = true;
                // The whole string goes out one character per Write with a 2 ms pause after each.
                // For example, the 21 characters of RTC,25/12/24 13:05:09 add at least 42 ms of
                // sleeping before the carriage return.
                for (int i = 0; i < str.Length; i++)
                {
                    this.serialPort1.Write(str[i].ToString());
                    System.Threading.Thread.Sleep(2);
                }
                System.Threading.Thread.Sleep(2);
                this.serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                this.intTimer = serialDelayConstant;
                while (this.intTimer != 0)
                {
                    Application.DoEvents();
                }
                // mode is set to torque here regardless of its value before the button was
                // clicked.
                this.mode = Mode.torque;
                this.labelWait.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not from a finalizer, and
            // base.Dispose runs in both cases to tear down the form's window and controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }   
    }
}
