using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Commander
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Probes the selected port for a wrench first, at 9600 baud, then for a torque meter at
		/// 19200 baud. The choice rests on startupFlag, which is set elsewhere once a reply arrives
		/// while mode is startup.
		/// </summary>
		private void buttonSelect_Click(object sender, EventArgs e)
		{
			if (listBox1.SelectedItem == null) // no port chosen in the list
			{
				MessageBox.Show("COM port not selected!");
				return;
			}
			labelFS.Visible = false;
			labelFullScale.Visible = false;
			// Closing first lets the same button re-select a port, or switch ports, without
			// SerialPort.Open throwing because the port is already open.
			if (serialPort1.IsOpen)
			{
				serialPort1.Close();
			}
			if (!serialPort1.IsOpen)
			{
				portName = listBox1.SelectedItem.ToString();
				serialPort1.PortName = portName;
				serialPort1.BaudRate = 9600;
				serialPort1.Handshake = Handshake.None;
				serialPort1.ReadTimeout = 500; // define
				serialPort1.WriteTimeout = 500; // define 
				serialPort1.Open();
			}
			if (serialPort1.IsOpen)
			{
				comFlag = true;
				comSelectedFlag = true;
			}
			else
			{
				MessageBox.Show("COM port did not open!");
				return;
			}
			mode = Mode.startup; // bypases switch in port1_data_received
			labelLooking.Visible = true;
			labelWait.Visible = true;
			startupFlag = false;
			Z5Flag = false;
			RxBuffer = String.Copy("");
			// Each command byte is written on its own with a 2 ms pause between bytes, and every
			// other command in this form is sent the same way.
			serialPort1.Write("R"); // send wrench ESC command
			Thread.Sleep(2);
			serialPort1.Write("F"); // send wrench ESC command
			Thread.Sleep(2);
			serialPort1.Write("S"); // send wrench ESC command
			Thread.Sleep(2);
			serialPort1.Write("\r"); // send wrench ESC command
			Thread.Sleep(2);
			// intTimer is only counted down by timer1_Tick_1. DoEvents keeps that timer and the
			// serial handlers running, so this wait lasts 20 timer ticks.
			intTimer = 20;
			while(intTimer != 0)
			{
				Application.DoEvents();
			}
			// No reply came at 9600 baud, so the torque meter probe is tried at 19200 baud on the
			// same open port.
			if(startupFlag != true) 
			{ 
				serialPort1.BaudRate = 19200;
				if (serialPort1.IsOpen)
				{
					comFlag = true;
				}
				mode = Mode.startup; // bypases switch in port1_data_received
				startupFlag = false;
				// Z5Flag is true only while the torque meter probe is running and false during the
				// wrench probe.
				Z5Flag = true;
				serialPort1.Write("\r"); // Do not know why, but this is necessary befor M, V combo
				Thread.Sleep(2);
				serialPort1.Write("M"); // send torque meter ESC command
				Thread.Sleep(2);
				serialPort1.Write("M"); // send torque meter ESC command
				Thread.Sleep(2);
				serialPort1.Write("V"); // send torque meter ESC command
				Thread.Sleep(2);
				serialPort1.Write("\r"); // send  ESC command
				Thread.Sleep(2);
				intTimer = 20;
				while (intTimer != 0)
				{
					Application.DoEvents();
				}
				// If neither probe set startupFlag, the message is shown, but mode still becomes
				// torque below.
				if (startupFlag == true)
				{
					RxBuffer = String.Copy(""); // the probe's reply is not left for the next reading
					radioButtonZ5.Checked = true;
					buttonSetcNM.Visible = true;
					buttonSetInOz.Visible = true;
					buttonSetKgfm.Visible = true;
					panelWrench.Visible = true;
					panelWrench.Visible = false;
					panelTorqueMeter.Visible = true;
					panelTorqueTester.Visible = false;
					labelLL.Visible = true;
					labelUL.Visible = true;
					label10.Visible = false; // set point = false; 
					label11.Visible = false; // tolerance = false; 
					labelLowerLimit.Visible = false;
					labelUpperLimit.Visible = false;
					buttonSetpoint.Visible = false;
					textBoxSetpoint.Visible = false;
					buttonTolerance.Visible = false;
					textBoxTolerance.Visible = false;
				}
				else
				{
					MessageBox.Show("Device not connected.");
					labelLooking.Visible = false;
				}
			}
			else // wrench was found
			{ 
				radioButtonWrench.Checked = true;
				labelFS.Visible = true;
				labelFullScale.Visible = true;
				// strFullScale is expected to have been filled in from the wrench's reply during
				// the probe.
				labelFullScale.Text = strFullScale;
				radioButtonWrench.Checked = true;
				buttonSetcNM.Visible = false;
				buttonSetInOz.Visible = false;
				buttonSetKgfm.Visible = false;
				panelWrench.Visible = true;
				panelTorqueMeter.Visible = false;
				panelTorqueTester.Visible = false;
				labelLL.Visible = false;
				labelUL.Visible = false;
				labelLowerLimit.Visible = false;
				labelUpperLimit.Visible = false;
				label10.Visible = true; // set point = true; 
				label11.Visible = true; // tolerance = true; 
				buttonSetpoint.Visible = true;
				textBoxSetpoint.Visible = true;
				buttonTolerance.Visible = true;
				textBoxTolerance.Visible = true;
			}
			// Startup mode ends here on every path that got the port open, whichever device
			// answered.
			mode = Mode.torque;
			labelLooking.Visible = false;
			labelWait.Visible = false;
		}


		private void radioButtonOn_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonOn.Checked)
			{
				// Streaming only resumes if it was already turned on.
				if (streamOnFlag)
				{
					streamFlag = true;
				}
				if (excelExists)
				{
					excelFlag = true;
					publicExcelFlag = true; // make available to other files
				}
			}
		}

		private void radioButtonOff_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonOff.Checked)
			{
				excelFlag = false;		// do not need an excel file
				publicExcelFlag = false; // make available to other files
				// Turning Excel off also stops any stream that is running, because the stream
				// writes into the worksheet.
				if (streamOnFlag)
				{
					streamOnFlag = false;
					streamFlag = false;
					buttonStream.Text = "Stream data to Excel";
				}
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		private void buttonGetMemory_Click(object sender, EventArgs e)
		{
			// Mode is set before the COM check, so it changes even when the command is not sent.
			mode = Mode.getMemory;
			numberOnceFlag = false;
			intCount = 0;
			if (comFlag != true) // no comm port connected
			{
				MessageBox.Show("COM port not open!");
			}
			else
			{
				// When no workbook exists, excelFlag is left as it was.
				if (excelExists)
				{
					if (radioButtonOn.Checked)
					{
						excelFlag = true;
					}
					else
					{
						excelFlag = false;
					}
				}

				labelWait.Visible = true;
				// The reply is not waited for here; it is handled while mode is getMemory.
				serialPort1.Write("D"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("M"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("M"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("\r"); // send command over serial port
				Thread.Sleep(2);
				labelWait.Visible = false;
			}
		}

		private void buttonClearMemory_Click(object sender, EventArgs e)
		{
			if (comFlag != true) // no comm port connected
			{
				MessageBox.Show("COM port not open!");
			}
			else
			{
				labelWait.Visible = true;
				serialPort1.Write("R"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("M"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("M"); // send command over serial port
				Thread.Sleep(2);
				serialPort1.Write("\r"); // send command over serial port
				Thread.Sleep(2);
				labelWait.Visible = false;
			}
		}

		private void Rate_Click(object sender, EventArgs e)
		{
		}

		private void buttonPrintTorque_Click(object sender, EventArgs e)
		{
			labelTorque.Text = strTorque;
		}

		/// <summary>
		/// This handler runs both when the button is checked and when it is unchecked. The port is
		/// reopened at 9600 baud only when the button is checked and a port has been selected and
		/// is still present.
		/// </summary>
		private void radioButtonWrenchTest_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonWrenchTest.Checked)
			{
				// reset lowest possible baudrate    
				if (comSelectedFlag)
				{
					serialPort1.Close();
					serialPort1.BaudRate = 9600;
					serialPort1.Open();
				}
				if (serialPort1.IsOpen)
				{
					comFlag = true;
				}
				buttonSetcNM.Visible = false;
				buttonSetInOz.Visible = false;
				buttonSetKgfm.Visible = false;
				// The tester uses its own panel, so the wrench and meter panels are hidden.
				panelWrench.Visible = false;
				panelWrench.Visible = false;
				panelTorqueTester.Visible = true;
				panelTorqueMeter.Visible = false;
				labelLL.Visible = false;
				labelUL.Visible = false;
				label10.Visible = true; // set point = true; 
				label11.Visible = true; // tolerance = true; 
				labelLowerLimit.Visible = false;
				labelUpperLimit.Visible = false;
				
				labelLL.Visible = false;
				labelUL.Visible = false;
				labelLowerLimit.Visible = false;
				labelUpperLimit.Visible = false;
				
				buttonSetpoint.Visible = true;
				textBoxSetpoint.Visible = true;
				buttonTolerance.Visible = true;
				textBoxTolerance.Visible = true;
			}
		}

		// Check that the selected port is still present, count down the timers and stream data to Excel
		private void timer1_Tick_1(object sender, EventArgs e)
		{
			// Runs on every tick. It drops the port selection when the port vanishes, counts down
			// the wait timer, and on stream ticks writes a row and then asks for the next reading.
			bool comPortFlag = false;
			if(comSelectedFlag == true) // not first time selecting com port in select button
			{
				// Get a list of serial port names.
				foreach(string p in SerialPort.GetPortNames())
				{
					if (String.Compare(p, portName) == 0) // found it
					{
						comPortFlag = true;
						break;
					}
				}
				// comSelectedFlag is cleared before the message box, so the warning appears only
				// once and not on every tick while the box is open.
				if(comPortFlag == false)
				{
					String msg = String.Copy(portName);
					msg += " Device disconnected. To use device again, reconnect, close program and open it again";
						comSelectedFlag = false;
						MessageBox.Show(msg);
				}
			}


			// This counter must reach zero for the busy waits in the button handlers to end. If
			// the timer stops, those loops never exit.
			if (intTimer != 0)
			{
				intTimer--;
			}
			if(streamFlag)
			{
				// A streamTimer of zero leaves streaming idle even when streamFlag is set; only a
				// nonzero value starts the countdown.
				if (streamTimer != 0)
				{
					streamTimer--;
					if (streamTimer == 0)
					{
						// The "@" text format keeps Excel from turning the strings into numbers or
						// dates, so they are stored exactly as received.
						xlWorkSheet.Cells[rowNumber, columnNumber].NumberFormat = "@";
						xlWorkSheet.Cells[rowNumber, columnNumber] = strTorque;
						xlWorkSheet.Cells[rowNumber, (columnNumber + 1)] = strUnits;
						xlWorkSheet.Cells[rowNumber, (columnNumber + 2)].NumberFormat = "@";
						xlWorkSheet.Cells[rowNumber, (columnNumber + 2)] = strTarget;
						xlWorkSheet.Cells[rowNumber, (columnNumber + 3)].NumberFormat = "@";
						xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strTolerance;
						// The row is written from the last reading received. rowNumber is not
						// advanced here, so any move to the next row happens elsewhere.
						xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strStatus;
						xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strTimeReceived;

						labelWait.Visible = true;
						serialPort1.Write("M"); // send command over serial port
						Thread.Sleep(2);
						serialPort1.Write("M"); // send command over serial port
						Thread.Sleep(2);
						serialPort1.Write("V"); // send command over serial port
						Thread.Sleep(2);
						serialPort1.Write("\r"); // send command over serial port
						Thread.Sleep(2);
						labelWait.Visible = false;
						mode = Mode.torque;
						// Reloading the counter makes the period streamTimerSave ticks between
						// requests.
						streamTimer = streamTimerSave;
					}
				}
			}

		}

		private void Form1_Load(object sender, EventArgs e)
		{

			// initializer
			myDelegate = new AddDataDelegate(AddDataMethod);
			myTorque = new AddTorque(AddTorqueMethod);
			myUnits = new AddUnits(AddUnitsMethod);
			myTarget = new AddTarget(AddTargetMethod);
			myTolerance = new AddTolerance(AddToleranceMethod);
			myStatus = new AddStatus(AddStatusMethod);
			myLowLimit = new AddLowLimit(AddLowLimitMethod);
			myHighLimit = new AddHighLimit(AddHighLimitMethod);
			myTimeReceived = new AddTimeReceived(AddTimeReceivedMethod);
			myLabel10 = new AddLabel10(AddLabel10Method);
			myLabel11 = new AddLabel11(AddLabel11Method);
			myLabelLL = new AddLabelLL(AddLabelLLMethod);
			myLabelUL = new AddLabelUL(AddLabelULMethod);
			myEnd = new AddEnd(AddEndMethod);
		}

		// The Reset to Cells check on every panel: an empty column box, or a row box that is not
		// a number, is refused with a message.
		private bool CellBoxesFilled(TextBox column, TextBox row)
		{
			if (column.Text == "")
			{
				MessageBox.Show("Box empty");
				return false;
			}
			if (!int.TryParse(row.Text, out _))
			{
				MessageBox.Show("Not a number");
				return false;
			}
			return true;
		}

		private void buttonResetCellsWrench_Click(object sender, EventArgs e)
		{
			// The column letter is turned into a number with A=1: "c" becomes 'C', 67 - 64 = 3.
			// Only the first character counts, so "AA" gives 1. An empty column box, or a row box
			// that is not a number, is refused before either number changes.
			string s = textBoxColumnWrench.Text;
			if (!CellBoxesFilled(textBoxColumnWrench, textBoxRowWrench))
				return;
			char columnLetter = s[0];
			columnNumber = Char.ToUpper(columnLetter) - 64;
			rowNumber = int.Parse(textBoxRowWrench.Text);
			// This converts the number back to a letter for the button caption, so 3 gives 'C'.
			char letter = (char)('A' + columnNumber - 1);
			buttonResetCellsWrench.Text = "Reset to Cells to " + letter + ":" + rowNumber;
		}

		private void textBoxRowWrench_TextChanged(object sender, EventArgs e)
		{

		}

		private void buttonSendKeysetsWrench_Click(object sender, EventArgs e)
		{
			//---------------------------------------------------
			// Send Keyin request to wrench
			//---------------------------------------------------

			if (comFlag != true)
			{
				MessageBox.Show("COM port not open!");
			}
			else
			{
				string sk1;
				if (radioButtonUnitsYesWrench.Checked)
				{
					sk1 = "1";
				}
				else
				{
					sk1 = "0";
				}

				string sk2;
				if (radioButtonTargetYesWrench.Checked)
				{
					sk2 = "1";
				}
				else
				{
					sk2 = "0";
				}

				string sk3;
				if (radioButtonTolYesWrench.Checked)
				{
					sk3 = "1";
				}
				else
				{
					sk3 = "0";
				}

				string sk4;
				if (radioButtonModeYesWrench.Checked)
				{
					sk4 = "1";
				}
				else
				{
					sk4 = "0";
				}
				// The field order on the wire is units, mode, target, tolerance. The mode value
				// sk4 goes second even though it is gathered last. txData is built but not sent;
				// the same bytes are written one at a time below.
				string txData;
				txData = "ENK,";
				txData += sk1;
				txData += ",";
				txData += sk4;
				txData += ",";
				txData += sk2;
				txData += ",";
				txData += sk3;
				txData += "\r";

				// Write data to Wrench
				receiveFlag = true;
				labelWait.Visible = true;
				serialPort1.Write("E"); // send command, no set in progress
				Thread.Sleep(2);
				serialPort1.Write("N");
				Thread.Sleep(2);
				serialPort1.Write("K");
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk1);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk4);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk2);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk3);
				Thread.Sleep(2);
				serialPort1.Write("\r");
				Thread.Sleep(2);
				// receiveFlag stays true while the wait runs, so the reply is handled as a keyset
				// response.
				intTimer = serialDelayConstant;
				while (intTimer != 0)
				{
					Application.DoEvents();
				}
				receiveFlag = false;
				labelWait.Visible = false;
			}
		}

		private void textBoxColumnWrench_TextChanged(object sender, EventArgs e)
		{
		}

		//--------------------------------------------------
		// three groups of radio buttons on torque meter panel
		//--------------------------------------------------

		//----------- Reset Cell button --------------

		private void buttonResetCellsTorqueMeter_Click(object sender, EventArgs e)
		{
			string s = textBoxColumnTorqueMeter.Text;
			if (!CellBoxesFilled(textBoxColumnTorqueMeter, textBoxRowTorqueMeter))
				return;
			char columnLetter = s[0];
			columnNumber = Char.ToUpper(columnLetter) - 64;
			rowNumber = int.Parse(textBoxRowTorqueMeter.Text);
			char letter = (char)('A' + columnNumber - 1);
			buttonResetCellsTorqueMeter.Text = "Reset to Cells to " + letter + ":" + rowNumber;
		}

		private void buttonResetCellsTorqueTester_Click(object sender, EventArgs e)
		{
			string s = textBoxColumnTorqueTester.Text;
			if (!CellBoxesFilled(textBoxColumnTorqueTester, textBoxRowTorqueTester))
				return;
			char columnLetter = s[0];
			columnNumber = Char.ToUpper(columnLetter) - 64;
			rowNumber = int.Parse(textBoxRowTorqueTester.Text);
			char letter = (char)('A' + columnNumber - 1);
			buttonResetCellsTorqueTester.Text = "Reset to Cells to " + letter + ":" + rowNumber;
		}

		private void buttonSendKeysetsTorqueMeter_Click(object sender, EventArgs e)
		{
			if (comFlag != true) // no comm port connected
			{
				MessageBox.Show("COM port not open!");
			}
			else
			{
				if (firstTimeFlag == false)
				{
					firstTimeFlag = true; // to execute code within this "if" statement only the first time
				}
				string s;
				// Off mode sends TPO and then TOO, waiting serialDelayConstant ticks after each
				// command so the device can answer before the next one.
				if (radioButtonOffTorqueMeter.Checked) // radial button Off
				{
					s = "TPO\r";
					receiveFlag = true;
					labelWait.Visible = true;
					serialPort1.Write("T"); // send command, no set in progress
					Thread.Sleep(2);
					serialPort1.Write("P");
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					s = "TOO\r";
					serialPort1.Write("T"); // send command
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					receiveFlag = false;
					labelWait.Visible = false;
				}
				if (radioButtonPercentTorqueMeter.Checked) // radial button percent
				{
					if (comFlag != true)
					{
						MessageBox.Show("COM port not open!");
						return;
					}
					if ((textBoxLowerLimitTorqueMeter.Text == "") || (textBoxUpperLimitTorqueMeter.Text == ""))
					{
						MessageBox.Show("Box empty");
						return;
					}
					if (!float.TryParse(textBoxLowerLimitTorqueMeter.Text, out _) || !float.TryParse(textBoxUpperLimitTorqueMeter.Text, out _))
					{
						MessageBox.Show("Not a number");
						return;
					}
					float fp;
					int ia, ib;
					// The upper box is sent first in PEZ, as ia. A value like 12.6 rounds to 13,
					// and anything over 20 is capped at 20. Text that is not a number was refused
					// above.
					fp = float.Parse(textBoxUpperLimitTorqueMeter.Text); // From metric, needs rounding
					ia = (int)Math.Round(fp);
					if (radioButtonWrench.Checked || radioButtonWrenchTest.Checked)
					{
						if (ia > 20)
						{
							ia = 20; // maximum percent torque tolerance allowed in wrench keyset
						}			
					}
					if (radioButtonZ5.Checked)
					{
						if (ia > 20)
						{
							ia = 20; // maximum percent torque tolerance allowed in torque meter keyset
						}
					}
					s = ia.ToString();
					// Only the ASCII digits of the rounded integer are sent. The BitConverter
					// bytes are overwritten on the next line. For example, 13 is sent as the two
					// bytes '1' and '3'.
					byte[] ba = BitConverter.GetBytes(ia);
					ba = Encoding.ASCII.GetBytes(s);
					s = "PEZ,";
					s += ia;
					s += ",";
					fp = float.Parse(textBoxLowerLimitTorqueMeter.Text); // From metric, needs rounding
					// The lower value is rounded but not capped.
					ib = (int)Math.Round(fp);
					string sb = ib.ToString();
					byte[] bb = BitConverter.GetBytes(ib);
					bb = Encoding.ASCII.GetBytes(sb);
					s += ib;
					s += "\r";
					receiveFlag = true;
					labelWait.Visible = true;
					serialPort1.Write("P"); // send command, no set in progress
					Thread.Sleep(2);
					serialPort1.Write("E");
					Thread.Sleep(2);
					serialPort1.Write("Z");
					Thread.Sleep(2);
					serialPort1.Write(",");
					Thread.Sleep(2);
					for (int i=0; i < ba.Length; ++i)
					{
						serialPort1.Write(ba, i, 1);
						Thread.Sleep(2);
					}
					Thread.Sleep(2);
					serialPort1.Write(",");
					Thread.Sleep(2);
					for (int i=0; i < bb.Length; ++i)
					{
						serialPort1.Write(bb, i, 1);
						Thread.Sleep(2);
					}
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					// After PEZ the device is sent TOO and then TPN, in that order, each followed
					// by its own wait.
					s = "TOO\r";
					serialPort1.Write("T"); // send command
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					s = "TPN\r";
					serialPort1.Write("T"); // send command
					Thread.Sleep(2);
					serialPort1.Write("P");
					Thread.Sleep(2);
					serialPort1.Write("N");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					labelWait.Visible = false;
					receiveFlag = false;
				}
				if (radioButtonToleranceTorqueMeter.Checked) // radial button onz
				{
					if (comFlag != true)
					{
						MessageBox.Show("COM port not open!");
						return;
					}

					if ((textBoxLowerLimitTorqueMeter.Text == "") || (textBoxUpperLimitTorqueMeter.Text == ""))
					{
						MessageBox.Show("Box empty");
						return;
					}
					if (!float.TryParse(textBoxLowerLimitTorqueMeter.Text, out _) || !float.TryParse(textBoxUpperLimitTorqueMeter.Text, out _))
					{
						MessageBox.Show("Not a number");
						return;
					}
					receiveFlag = true;
					labelWait.Visible = true;
					// Tolerance mode sends TPO and then TON before the SET command, each followed
					// by its own wait.
					s = "TPO\r";
					serialPort1.Write("T"); // send command
					Thread.Sleep(2);
					serialPort1.Write("P");
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					s = "TON\r";
					serialPort1.Write("T"); // send command
					Thread.Sleep(2);
					serialPort1.Write("O");
					Thread.Sleep(2);
					serialPort1.Write("N");
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					s = "SET,";
					s += textBoxLowerLimitTorqueMeter.Text;
					s += ",";
					s += textBoxUpperLimitTorqueMeter.Text;
					s += "\r";
					float fp;
					int ia, ib;
					fp = float.Parse(textBoxLowerLimitTorqueMeter.Text); // From metric, needs rounding
					ib = (int)Math.Round(fp);
					byte[] bb = BitConverter.GetBytes(ib);
					// The box text goes out as typed, with any decimals, and is not rounded. The
					// rounded ib and ia are not sent; text that is not a number was refused before
					// TPO.
					bb = Encoding.ASCII.GetBytes(textBoxLowerLimitTorqueMeter.Text);
					fp = float.Parse(textBoxUpperLimitTorqueMeter.Text); // From metric, needs rounding
					ia = (int)Math.Round(fp);
					byte[] ba = BitConverter.GetBytes(ia);
					ba = Encoding.ASCII.GetBytes(textBoxUpperLimitTorqueMeter.Text);
					serialPort1.Write("S"); // Sends command to torque meter, without blinking
					Thread.Sleep(2);
					serialPort1.Write("E");
					Thread.Sleep(2);
					serialPort1.Write("T");
					Thread.Sleep(2);
					serialPort1.Write(",");
					Thread.Sleep(2);

					for (int ic=0; ic < bb.Length; ++ic)
					{	
						serialPort1.Write(bb, ic, 1);
						Thread.Sleep(2);
					}
					Thread.Sleep(2);
					serialPort1.Write(",");
					Thread.Sleep(2);
					for (int ic=0; ic < ba.Length; ++ic)
					{
						serialPort1.Write(ba, ic, 1);
						Thread.Sleep(2);
					}
					Thread.Sleep(2);
					serialPort1.Write("\r");
					Thread.Sleep(2);
					intTimer = serialDelayConstant;
					while (intTimer != 0)
					{
						Application.DoEvents();
					}
					labelWait.Visible = false;
					receiveFlag = false;
				}
			}
		}

		//---------------------------------
		// button WrenchKeyinSendKeysets
		//---------------------------------

		private void buttonSendKeysetsTorqueTester_Click(object sender, EventArgs e)
		{

			//---------------------------------------------------
			// Send Keyin request to wrench
			//---------------------------------------------------

			if (comFlag != true)
			{
				MessageBox.Show("COM port not open!");
			}
			else
			{
				string sk1;
				if (radioButtonUnitsYesTorqueTester.Checked)
				{
					sk1 = "1";
				}
				else
				{
					sk1 = "0";
				}

				string sk2;
				if (radioButtonTargetYesTorqueTester.Checked)
				{
					sk2 = "1";
				}
				else
				{
					sk2 = "0";
				}

				string sk3;
				if (radioButtonTolYesTorqueTester.Checked)
				{
					sk3 = "1";
				}
				else
				{
					sk3 = "0";
				}

				string sk4;
				if (radioButtonModeYesTorqueTester.Checked)
				{
					sk4 = "1";
				}
				else
				{
					sk4 = "0";
				}
				string txData;
				txData = "ENK,";
				txData += sk1;
				txData += ",";
				txData += sk4;
				txData += ",";
				txData += sk2;
				txData += ",";
				txData += sk3;
				txData += "\r";

				// Write data to Wrench
				receiveFlag = true;
				labelWait.Visible = true;
				serialPort1.Write("E"); // send command, no set in progress
				Thread.Sleep(2);
				serialPort1.Write("N");
				Thread.Sleep(2);
				serialPort1.Write("K");
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk1);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk4);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk2);
				Thread.Sleep(2);
				serialPort1.Write(",");
				Thread.Sleep(2);
				serialPort1.Write(sk3);
				Thread.Sleep(2);
				serialPort1.Write("\r");
				Thread.Sleep(2);
				intTimer = serialDelayConstant;
				while (intTimer != 0)
				{
					Application.DoEvents();
				}
				receiveFlag = false;
				labelWait.Visible = false;
			}
		}


		private void textBoxRate_TextChanged(object sender, EventArgs e)
		{
		}

		private void buttonCopy_Click(object sender, EventArgs e)
		{
			// Only string items are copied, one per line. An empty selection puts an empty string
			// on the clipboard.
			Clipboard.SetText(String.Join(Environment.NewLine, listBoxData.SelectedItems.OfType<String>().ToArray()));
		}

		private void radioButtonToleranceTorqueMeter_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButtonToleranceTorqueMeter.Checked)
			{
				label29.Text = "Lower Limit";
				label28.Text = "Upper Limit";
				textBoxLowerLimitTorqueMeter.Visible = true;
				textBoxUpperLimitTorqueMeter.Visible = true;
				label10.Visible = false;
				label11.Visible = false;
				labelLL.Visible = true;
				labelUL.Visible = true;
			}
		}

		/// <summary>
		/// Checking Track sends DAV and checking Peak sends DPK. Only the newly checked button
		/// sends anything, and only with the port open.
		/// </summary>
		private void radioButtonTrackTorqueMeter_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButtonTrackTorqueMeter.Checked)
			{
				if (comFlag != true) // no comm port connected
				{
					MessageBox.Show("COM port not open!");
					return;
				}
				string s;
				s = "DAV";
				s += "\r";
				receiveFlag = true;
				labelWait.Visible = true;
				serialPort1.Write("D"); // send command, no set in progress
				Thread.Sleep(2);
				serialPort1.Write("A");
				Thread.Sleep(2);
				serialPort1.Write("V");
				Thread.Sleep(2);
				serialPort1.Write("\r");
				Thread.Sleep(2);
				intTimer = serialDelayConstant;
				while (intTimer != 0)
				{
					Application.DoEvents();
				}
				receiveFlag = false;
				labelWait.Visible = false;
			}
		}

		private void radioButtonPeakTorqueMeter_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButtonPeakTorqueMeter.Checked)
			{
				if (comFlag != true) // no comm port connected
				{
					MessageBox.Show("COM port not open!");
					return;
				}
				string s;
				s = "DPK";
				s += "\r";
				receiveFlag = true;
				labelWait.Visible = true;
				serialPort1.Write("D"); // send command, no set in progress
				Thread.Sleep(2);
				serialPort1.Write("P");
				Thread.Sleep(2);
				serialPort1.Write("K");
				Thread.Sleep(2);
				serialPort1.Write("\r");
				Thread.Sleep(2);
				intTimer = serialDelayConstant;
				while (intTimer != 0)
				{
					Application.DoEvents();
				}
				labelWait.Visible = false;
				receiveFlag = false;
			}
		}
	}
}
