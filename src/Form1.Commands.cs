using System;
using System.IO.Ports;       // USB/COM port communications
using System.Windows.Forms;  // main application
using System.Drawing;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;


namespace Commander
{
    public partial class Form1 : Form
    {
 
        //************************************************************************
        // Update GUI
        //
        private void DisplayParemeters()
        {
            listBoxData.Items.Add(strData);      // add data to GUI
            // Scrolls the list so the newest line is always the visible bottom row.
            listBoxData.TopIndex = listBoxData.Items.Count - 1;
            labelTorque.Text = strTorque;        // update GUI
            labelUnits.Text = strUnits;
            labelTarget.Text = strTarget;
            labelTolerance.Text = strTolerance;
            labelStatus.Text = strStatus;
            labelTimeReceived.Text = strTimeReceived;

        }

        //************************************************************************
        // GET TORQUE pressed. Get torque, display on GUI, show torque on QT40
        //************************************************************
        private void buttonGetTorque_Click(object sender, EventArgs e)
        {

            // All port handlers rely on comFlag, not on serialPort1.IsOpen.
            if (!comFlag)
            {
                MessageBox.Show("COM port not open!");
                return;
            }


            mode = Mode.torque;
            labelWait.Visible = true;     // show user delay

                
            // The MMV command is sent with each byte paced by 2 ms and ends with a CR.
            serialPort1.Write("M");  // to Z5x
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);
            // The wait label is hidden right after sending, before any reply could arrive.
            labelWait.Visible = false;

 
        } // end GET TORQUE

        //******************************************************
        // Wrench radio button chosen
        //
        private void radioButtonWrench_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so the reconfiguration runs
            // only for the newly checked button.
            if (radioButtonWrench.Checked == true)
            {
         
                // The port is closed before the baud rate changes and reopened afterwards, once a
                // port has been selected and while it is present. This branch leaves comFlag
                // unchanged.
                if (comSelectedFlag)
                {
                    serialPort1.Close();
                    serialPort1.BaudRate = 9600;
                    serialPort1.Open();
                }
       

                buttonSetcNM.Visible = false; 
                buttonSetInOz.Visible = false;
                buttonSetKgfm.Visible = false;

                panelWrench.Visible = true;    // panels
                panelTorqueMeter.Visible = false;
                panelTorqueTester.Visible = false;

                labelLL.Visible = false;      // LED GUI
                labelUL.Visible = false;
                labelLowerLimit.Visible = false;
                labelUpperLimit.Visible = false;

                label10.Visible = true;       // TARGET and TOLERANCE labels
                label11.Visible = true;

                buttonSetpoint.Visible = true;    // Set Target GUI
                textBoxSetpoint.Visible = true;
 
                buttonTolerance.Visible = true;    // Target Tolerance GUI
                textBoxTolerance.Visible = true;


            } // end if
        }

        //******************************************************
        // Z5x radio button chosen
        //
        private void radioButtonZ5_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButtonZ5.Checked == true)
            {
            
                // Same close, set and reopen at 19200. comFlag is set only after IsOpen confirms
                // the port, and it is never cleared here.
                if (comSelectedFlag)
                {
                    serialPort1.Close();
                    serialPort1.BaudRate = 19200;
                    serialPort1.Open();
                }
                if (serialPort1.IsOpen)
                {
                    comFlag = true;
                }
                

                buttonSetcNM.Visible = true;    // Units GUI
                buttonSetInOz.Visible = true;
                buttonSetKgfm.Visible = true;

                panelWrench.Visible = true;    // display Meter and Tester GUI
                panelWrench.Visible = false;
                panelTorqueMeter.Visible = true;
                panelTorqueTester.Visible = false;

                labelLL.Visible = true;      // display Low and High limit LEDs
                labelUL.Visible = true;

                label10.Visible = false;   // hide Target Setpoint and Target Tolerance
                label11.Visible = false;

                labelLowerLimit.Visible = false;   // hide lower and upper limits
                labelUpperLimit.Visible = false;

                buttonSetpoint.Visible = false;     // hide buttons for Target Setpoint and Target Tolerance
                textBoxSetpoint.Visible = false;

                buttonTolerance.Visible = false;
                textBoxTolerance.Visible = false;

            }   //  end radio button checked
        }


        //**************************************************************************
        // SET POINT pressed. Set the new setpoint.
        //
        private void buttonSetpoint_Click(object sender, EventArgs e)
        {

            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }
                

            // Returns silently, without a message, when setpoint entry is disabled.
            if (targetEnableFlag == false) // exit if buttons not enabled
                return;
            if (textBoxSetpoint.Text == "")
            {
                MessageBox.Show("Box empty");     // error check - empty box
                return;
            }

            string strTemp;
            string strText;

            // Text that is not a number is refused before anything is sent. Math.Round rounds
            // half to even: 12.6 becomes 13, 12.5 becomes 12 and 13.5 becomes 14.
            float tempFloat;
            if (!float.TryParse(textBoxSetpoint.Text, out tempFloat))  // convert string to float
            {
                MessageBox.Show("Not a number");     // error check - not a number
                return;
            }
            int tempInt = (int)Math.Round(tempFloat);    // convert float to int
            strText = tempInt.ToString();                // convert int to string

            byte[] ByteBuffer = BitConverter.GetBytes(tempInt);  // convert int to byte array
            // Only this ASCII form of the rounded value goes out, e.g. 13 becomes the two bytes
            // '1' and '3'. The earlier BitConverter array is replaced before use.
            ByteBuffer = System.Text.Encoding.ASCII.GetBytes(strText);  // convert strText to Ascii

            strTemp = "SET,";       // create "SET," command
            strTemp += strText;     // add setpoint value
            strTemp += "\r";        // add carriage return

            receiveFlag = true;
            labelWait.Visible = true;    // display delay to user
            // The command goes out one character at a time with a 2 ms pause after each byte, the
            // same pacing every command in this form uses. Full wire format: S, E, T, comma, the
            // digits, then CR.
            serialPort1.Write("S");      // send "SET," command
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("E");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("T");      // command done
            System.Threading.Thread.Sleep(2);
            serialPort1.Write(",");
            System.Threading.Thread.Sleep(2);
            // Each digit is written as its own single-byte write, so a value like 150 takes three
            // writes and about 6 ms.
            for (int i=0; i<ByteBuffer.Length; i++)     // send setpoint value
            {
                serialPort1.Write(ByteBuffer, i, 1); 
                System.Threading.Thread.Sleep(2);
            }
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");   // terminate with CR
            System.Threading.Thread.Sleep(2);
            receiveFlag = false;
            labelWait.Visible = false;
            // The label shows the rounded value that was sent: with 12.6 typed, the device got 13
            // and the label shows 13.
            labelTarget.Text = strText;
            return;


        } // end SET POINT

        //**************************************************************************
        // SET TOLERANCE button pressed. Set the new tolerance.
        //
        private void buttonTolerance_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }


            // Returns silently when tolerance entry is disabled.
            if (toleranceEnableFlag == false)    // exit if buttons not enabled
                return;
            if (textBoxTolerance.Text == "")
            {
                MessageBox.Show("Box empty");      // error check - empty box
                return;
            }

            string strTemp;
            string strText;
            int tempInt;
            // Text that is not a number is refused, as for the setpoint. Rounding is the same as
            // for the setpoint, so 7.5 becomes 8 and 6.5 becomes 6.
            float tempFloat;
            if (!float.TryParse(textBoxTolerance.Text, out tempFloat))
            {
                MessageBox.Show("Not a number");     // error check - not a number
                return;
            }
            tempInt = (int)Math.Round(tempFloat);

            // Only the upper bound is clamped; zero and negative values pass through unchanged.
            // For example, 15 typed with a wrench selected is sent as 10.
            if (radioButtonWrench.Checked || radioButtonWrenchTest.Checked)
            {
                if (tempInt > 10)          // error check (10%)
                {
                    tempInt = 10;
                }
            }

            // The Z5 ceiling is 20, so 25 is sent as 20. If neither radio button matches, the
            // rounded value is sent without any limit.
            if (radioButtonZ5.Checked)
            {
                if (tempInt > 20)          // error check (20%) range
                {
                    tempInt = 20;
                }
            }

            strText = tempInt.ToString();

            byte[] ByteBuffer = BitConverter.GetBytes(tempInt);  // convert int to byte array
            ByteBuffer = System.Text.Encoding.ASCII.GetBytes(strText);  // convert strText to Ascii

            strTemp = "PER,";       // create "PER," command
            strTemp += strText;     // add tolerance value
            strTemp += "\r";        // add carriage return

            receiveFlag = true;
            labelWait.Visible = true;    // display delay to user
            // Wire format is P, E, R, comma, the ASCII digits, then CR, each paced by 2 ms.
            serialPort1.Write("P");      // send "PER," command
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("E");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("R");      // command done
            System.Threading.Thread.Sleep(2);
            serialPort1.Write(",");
            System.Threading.Thread.Sleep(2);
            for (int i = 0; i<ByteBuffer.Length; i++)     // send tolerance value
            {
                serialPort1.Write(ByteBuffer, i, 1);
                System.Threading.Thread.Sleep(2);
            }
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");   // terminate with CR
            System.Threading.Thread.Sleep(2);
            receiveFlag = false;
            labelWait.Visible = false;
            // The label shows the value that was sent, so a clamped 15 displays 10.
            labelTolerance.Text = strText;
            return;


        } // end SET TOLERANCE button pressed



        //**************************************************************************
        private void buttonEnter_Click(object sender, EventArgs e)
        {
        }


        //**************************************************************************
        // SEND button pressed
        //
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }
            if (textBoxManual.Text == "")
            {
                MessageBox.Show("Box empty");      // error check - empty box
                return;
            }

            string sToSend = textBoxManual.Text;
            // Mode is set before any byte is written, so it is already in place when the reply can
            // come back. Commands not listed keep whatever mode was set before.
            switch (sToSend)         // change mode for particular command
            {
                case "PER": mode = Mode.command; break;
                case "USR": mode = Mode.command; break;
                case "MFG": mode = Mode.command; break;
                case "ENK": mode = Mode.command; break;
                case "DTC": mode = Mode.command; break;
                case "ETC": mode = Mode.command; break;
                case "RFS": mode = Mode.command; break;
                case "CLP": mode = Mode.command; break;
                case "ALP": mode = Mode.command; break;
                case "ENB": mode = Mode.command; break;
                case "DIS": mode = Mode.command; break;
                case "ENP": mode = Mode.command; break;
                case "DIP": mode = Mode.command; break;
                case "PRE": mode = Mode.command; break;
                case "SET": mode = Mode.command; break;
                case "SEA": mode = Mode.command; break;
                case "BAT": mode = Mode.command; break;
                case "ADT": mode = Mode.command; break;
                case "ADA": mode = Mode.command; break;
                case "ADB": mode = Mode.command; break;
                case "PCP": mode = Mode.command; break;
                case "NCP": mode = Mode.command; break;
                case "PEZ": mode = Mode.command; break;
                case "VER": mode = Mode.command; break;
                // The three time commands never reach the port. They are answered from the PC
                // clock and return before the send loop. RTC gives e.g. 14:05:09 03/07/24.
                case "RTC":   // read time of day
                    mode = Mode.torque;
                    strTimeReceived = DateTime.Now.ToString("HH:mm:ss MM/dd/yy");
                    listBoxData.Items.Add(strTimeReceived);
                    return;
                case "RTD":
                    mode = Mode.torque;
                    strTimeReceived = DateTime.Now.ToString("MM/dd/yy");
                    listBoxData.Items.Add(strTimeReceived);
                    return;
                case "RTT":
                    mode = Mode.torque;
                    strTimeReceived = DateTime.Now.ToString("HH:mm:ss");
                    listBoxData.Items.Add(strTimeReceived);
                    return;
                case "?":    // get torque                          
                case "MMV?":   // get torque + Operating Platform
                case "MMV":
                     mode = Mode.torque; break;
                case "DMM?":  // get memory
                case "DMM":
                    mode = Mode.getMemory; break;
            }


            labelWait.Visible = true;       // show delay

            // Characters are sent one per write with 2 ms between them, so a 4-character command
            // takes about 10 ms including the final CR.
            for (int i = 0; i < sToSend.Length; i++)      // send each character
            {
                serialPort1.Write(sToSend[i].ToString());      // to serial port
                System.Threading.Thread.Sleep(2); 
            }
            
            
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");      // end with return
            System.Threading.Thread.Sleep(2);

            // This loop only ends when something else sets intTimer to zero. Application.DoEvents
            // keeps the form's messages, and with them any timer ticks, running while it waits. It
            // also lets other buttons be clicked during the wait.
            intTimer = serialDelayConstant;  // show delay
            while (intTimer != 0)
                Application.DoEvents();
            labelWait.Visible = false;





        }   // end SEND button


        //******************************************************
        // FT-LB button pressed
        //
        private void buttonSetFtLb_Click(object sender, EventArgs e)
        {


            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }


            // The highlight changes before the enable check, so it moves even when unitsEnableFlag
            // blocks the command.
            buttonSetFtLb.BackColor = Color.Aqua;      // show pressed state
            buttonSetInLb.BackColor = Color.White;
            buttonSetNM.BackColor = Color.White;
            buttonSetInOz.BackColor = Color.White;
            buttonSetcNM.BackColor = Color.White;
            buttonSetKgfm.BackColor = Color.White;

            if (unitsEnableFlag == false)      // error check - buttons unavailable
                return;

            string strTemp = "LBF\r,";   // units command
            receiveFlag = true;
            labelWait.Visible = true; 
            serialPort1.Write("L");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("B");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("F");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);     // ok
 
           
            // Waits out the reply to the units command before asking for a new reading.
            // receiveFlag stays true for that whole wait.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";                    // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

            // Full scale is only requested with the wrench selected. Mode becomes startup and
            // RxBuffer is emptied first, so only the RFS reply is collected.
            if (radioButtonWrench.Checked)   // if qt40, get FS reading
            {
                intTimer = serialDelayConstant;     // show delay
                while (intTimer != 0)
                    Application.DoEvents();

                mode = Mode.startup;
                labelWait.Visible = true;
                startupFlag = false;
                Z5Flag = false;
                RxBuffer = string.Copy("");

                serialPort1.Write("R");             // get clear and full scale
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("F");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("S");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                // This is a fixed wait of 20 ticks instead of serialDelayConstant. labelFullScale
                // then takes whatever strFullScale holds after the wait, even if no reply came.
                intTimer = 20;
                while (intTimer != 0)
                    Application.DoEvents();

                labelFullScale.Text = strFullScale;

            }



            // Mode returns to torque on both paths, so later replies are read as torque values
            // again.
            mode = Mode.torque;
            labelWait.Visible = false;


    
        }  // end FT-LB button

        //******************************************************
        // IN-LB button pressed
        //
        private void buttonSetInLb_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }



            // The highlight moves even when the enable check below stops the command.
            buttonSetFtLb.BackColor = Color.White;
            buttonSetInLb.BackColor = Color.Aqua;
            buttonSetNM.BackColor = Color.White;
            buttonSetInOz.BackColor = Color.White;
            buttonSetcNM.BackColor = Color.White;
            buttonSetKgfm.BackColor = Color.White;

            if (unitsEnableFlag == false)      // error check
                return;

            string strTemp = "LBS\r,";   // units command
            receiveFlag = true;
            labelWait.Visible = true;
            serialPort1.Write("L");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("B");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("S");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);     // ok

 
            // Waits for the units reply before the follow-up command. receiveFlag is cleared only
            // after this wait.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";                    // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

            // Same full-scale sequence as FT-LB: startup mode, cleared RxBuffer, RFS, then a fixed
            // 20-tick wait.
            if (radioButtonWrench.Checked)   // if qt40, get FS reading
            {
                intTimer = serialDelayConstant;     // show delay
                while (intTimer != 0)
                    Application.DoEvents();

                mode = Mode.startup;
                labelWait.Visible = true;
                startupFlag = false;
                Z5Flag = false;
                RxBuffer = string.Copy("");

                serialPort1.Write("R");             // get clear and full scale
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("F");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("S");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                intTimer = 20;
                while (intTimer != 0)
                    Application.DoEvents();

                labelFullScale.Text = strFullScale;

            }


            mode = Mode.torque;
            labelWait.Visible = false;
            labelWait.Visible = false;
        } // end IN-LB button

        //******************************************************
        // N-M button pressed
        //
        private void buttonSetNM_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }


            // The highlight moves before the enable check.
            buttonSetFtLb.BackColor = Color.White;
            buttonSetInLb.BackColor = Color.White;
            buttonSetNM.BackColor = Color.Aqua;
            buttonSetInOz.BackColor = Color.White; ;
            buttonSetcNM.BackColor = Color.White;
            buttonSetKgfm.BackColor = Color.White;

            if (unitsEnableFlag == false)     // error check
                return;

            string strTemp = "NMT\r,";    // units command
            receiveFlag = true;
            labelWait.Visible = true;      // show delay
            serialPort1.Write("N");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("T");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);
 
 
            // Waits for the units reply before the follow-up reading is requested.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";                     // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

            // Same full-scale sequence as FT-LB, only done for the wrench.
            if (radioButtonWrench.Checked)   // if qt40, get FS reading
            {
                intTimer = serialDelayConstant;     // show delay
                while (intTimer != 0)
                    Application.DoEvents();

                mode = Mode.startup; 
                labelWait.Visible = true;
                startupFlag = false;
                Z5Flag = false;
                RxBuffer = string.Copy("");

                serialPort1.Write("R");             // get clear and full scale
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("F");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("S");
                System.Threading.Thread.Sleep(2);
                serialPort1.Write("\r");
                System.Threading.Thread.Sleep(2);
                intTimer = 20;
                while (intTimer != 0)
                    Application.DoEvents();

                labelFullScale.Text = strFullScale;

            }

            mode = Mode.torque;
            labelWait.Visible = false;
            labelWait.Visible = false;
        } // end N-M button

        //******************************************************
        // IN-OZ button
        //
        private void buttonSetInOz_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }



            // The highlight moves before the enable check.
            buttonSetFtLb.BackColor = Color.White;
            buttonSetInLb.BackColor = Color.White;
            buttonSetNM.BackColor = Color.White;
            buttonSetInOz.BackColor = Color.Aqua; ;
            buttonSetcNM.BackColor = Color.White;
            buttonSetKgfm.BackColor = Color.White;

            if (unitsEnableFlag == false)     // error check
                return;

            string strTemp = "IOZ\r,";    // units command
            receiveFlag = true;
            labelWait.Visible = true;
            serialPort1.Write("I");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("O");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("Z");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);     // ok


            // Waits for the units reply. This button then requests a reading but never fetches
            // full scale.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";            // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

            labelWait.Visible = false;
            mode = Mode.torque;
        } // end IN-OZ button

        //******************************************************
        // cN-M button
        //
        private void buttonSetcNM_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }



            // The highlight moves before the enable check.
            buttonSetFtLb.BackColor = Color.White;
            buttonSetInLb.BackColor = Color.White;
            buttonSetNM.BackColor = Color.White;
            buttonSetInOz.BackColor = Color.White; ;
            buttonSetcNM.BackColor = Color.Aqua;
            buttonSetKgfm.BackColor = Color.White;

            if (unitsEnableFlag == false)     // error check
                return;

            string strTemp = "CNM\r,";   // units command
            receiveFlag = true;
            labelWait.Visible = true;
            serialPort1.Write("C");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("N");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);     // ok
         
            // Waits for the units reply, then requests a reading. No full-scale fetch follows.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";          // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

         
            labelWait.Visible = false;
            mode = Mode.torque;
        } // end cN-M

        //******************************************************
        // kgf-m button
        //
        private void buttonSetKgfm_Click(object sender, EventArgs e)
        {
            if (!comFlag) // check if COM port is open
            {
                MessageBox.Show("COM port not open!");
                return;
            }



            // The highlight moves before the enable check.
            buttonSetFtLb.BackColor = Color.White;
            buttonSetInLb.BackColor = Color.White;
            buttonSetNM.BackColor = Color.White;
            buttonSetInOz.BackColor = Color.White; ;
            buttonSetcNM.BackColor = Color.White;
            buttonSetKgfm.BackColor = Color.Aqua;

            if (unitsEnableFlag == false)     // error check
                return;

            string strTemp = "KCM\r,";   // units command
            receiveFlag = true;
            labelWait.Visible = true;
            serialPort1.Write("K");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("C");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);     // ok
            

            // Waits for the units reply, then requests a reading. No full-scale fetch follows.
            intTimer = serialDelayConstant;       // show delay
            while (intTimer != 0)
                Application.DoEvents();
            receiveFlag = false;

            strTemp = "MMV\r";         // get another reading
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("M");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("V");
            System.Threading.Thread.Sleep(2);
            serialPort1.Write("\r");
            System.Threading.Thread.Sleep(2);

       
            labelWait.Visible = false;
            mode = Mode.torque;
        } // end kgf-m

        //******************************************************
        // EXCEL button pressed
        //
        private void buttonExcel_Click(object sender, EventArgs e)
        {

            // Nothing is written and rowNumber does not advance while no torque has been received,
            // or before Open Excel has made a sheet. Each save fills six columns starting at
            // columnNumber.
            if (strTorque != "" && excelExists)   // don't save empty torque string
            {
                // The text format is applied before the value is written, so Excel keeps the
                // string as received. A reading like 1.50 stays 1.50 instead of turning into the
                // number 1.5.
                xlWorkSheet.Cells[rowNumber, columnNumber].NumberFormat = "@";
                xlWorkSheet.Cells[rowNumber, columnNumber] = strTorque;
                xlWorkSheet.Cells[rowNumber, columnNumber+1] = strUnits;
                xlWorkSheet.Cells[rowNumber, columnNumber+2].NumberFormat = "@";
                xlWorkSheet.Cells[rowNumber, columnNumber+2] = strTarget;
                xlWorkSheet.Cells[rowNumber, columnNumber+3].NumberFormat = "@";
                xlWorkSheet.Cells[rowNumber, columnNumber+3] = strTolerance;
                xlWorkSheet.Cells[rowNumber, columnNumber+4] = strStatus;
                xlWorkSheet.Cells[rowNumber, columnNumber+5] = strTimeReceived;
                // Each save moves down one row. buttonRow1 resets this, and later saves then
                // overwrite from row 1.
                rowNumber++;
            }

        } // end exel button

        //******************************************************
        // OPEN EXCEL button pressed
        //
        private void buttonOpenExcel_Click(object sender, EventArgs e)
        {
            Excel.Application xlApp = new Excel.Application();
            xlApp.Visible = true;
            xlWorkBook = xlApp.Workbooks.Add();
            xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets[1];
            excelExists = true;
            if (radioButtonOn.Checked)
            {
                excelFlag = true;
            }
            else
            {
                excelFlag = false;
            }
        } // end open excel button

        //******************************************************
        // set excel row 1
        //
        private void buttonRow1_Click(object sender, EventArgs e)
        {
            // The next Excel save goes to row 1 and overwrites what is there.
            rowNumber = 1;
        }


        //******************************************************
        // STREAM to Excel button pressed
        //
        private void buttonStream_Click(object sender, EventArgs e)
        {

            float tempFloat;

            // The stream writes into the sheet, so it needs Excel on and opened.
            if (radioButtonOn.Checked && excelExists)    // check if ON button checked
            {
                if (!comFlag) // check if COM port is open
                {
                    MessageBox.Show("COM port not open!");
                    return;
                }
                



                // streamOnFlag makes this one button toggle between start and stop.
                if (streamOnFlag == false)
                {        // check if within range
                    // Non-numeric rate text is refused. The rate is in seconds; only the upper
                    // bound of 60 is checked, so zero or negative values are accepted.
                    if (!float.TryParse(textBoxRate.Text, out tempFloat))
                    {
                        MessageBox.Show("Not a number");
                    }
                    else if (tempFloat <= 60)
                    {
                        // Seconds are stored as tenths: 2.5 becomes 25 and the 60 maximum becomes
                        // 600. The cast truncates, so 0.05 becomes 0.
                        tempFloat = tempFloat * 10;
                        streamTimer = (int)tempFloat;
                        // streamTimerSave keeps the starting count so the period can be reloaded
                        // after each tick.
                        streamTimerSave = streamTimer;

                        textBoxRate.BackColor = Color.DarkGray;
                        // The rate box is locked while streaming so the period cannot change
                        // mid-stream. It is unlocked again on stop.
                        textBoxRate.Enabled = false;

                        streamOnFlag = true;
                        streamFlag = true;
                        buttonStream.Text = "Stop Stream";
                    }
                    else
                    {
                        MessageBox.Show("Maximum rate is 60 seconds.");

                    }
                }
                else
                {
                    streamOnFlag = false;
                    streamFlag = false;
                    buttonStream.Text = "Stream data to Excel";
                    textBoxRate.BackColor = Color.White;
                    textBoxRate.Enabled = true;

                }

            }

        }

        //********************************************************************
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Stops the stream as the stream button does, so the next click starts it again.
            streamOnFlag = false;
            streamFlag = false;
            buttonStream.Text = "Stream data to Excel";
            textBoxRate.BackColor = Color.White;
            textBoxRate.Enabled = true;
 
        }

        //************************************************************************
        // CLEAR button pressed 
        //
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Only the on-screen list is cleared; the labels and the worksheet are kept.
            listBoxData.Items.Clear();    // clear display
        }


        private void buttonExtended_Click(object sender, EventArgs e)
        {

         }


        /// <summary>
        /// Unlike the button handlers, the whole string goes out in one write with no per-character
        /// pacing. Callers must add their own CR.
        /// </summary>
        public void sendSerialPort(string temp)
        {
            receiveFlag = true;
            serialPort1.Write(temp);

            // Blocks here while pumping messages until intTimer is set to zero elsewhere.
            // receiveFlag is true for the whole wait.
            intTimer = serialDelayConstant;
            while (intTimer != 0)
                Application.DoEvents();

            receiveFlag = false;

        }

 


    } // end class Form1
} // end namespace
