/*
 * Holds the state and display helpers of a Windows Forms window that talks to a device over a
 * serial port and keeps Excel workbook and worksheet references from Office interop. The
 * constructor builds the controls, shows the wrench panel and hides the torque meter and torque
 * tester panels, sets the starting cell to A1 and the starting flags, and lists the serial ports
 * found on the machine. The Add* methods each write one value into one control: a label's text, a
 * list box item, the list's scroll position or a label's visibility. The public delegate fields
 * have type names that match these methods. Every one of these methods touches controls directly,
 * so it must run on the thread that created the form.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Microsoft.Office.Interop.Excel;

namespace Commander
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A sample record: one line of five comma-separated fields ending in carriage return and
        /// line feed. As a const it is fixed at compile time and cannot be changed at run time.
        /// </summary>
        public const string DATA = ("+123.4 ft-lbs, 247.0, 02%, Low, 12:47:28 Apr 2017\r\n");
        public const int serialDelayConstant = 25;

        /// <summary>
        /// Static fields belong to the class, not to a form instance, so their values are shared by
        /// every Form1 and can be read or written without one. Apart from strTorque, the
        /// constructor leaves them at their default of null.
        /// </summary>
        public static string portName;
        public static string RxString;
        public static string RxBuffer;
        public static string TxString;
        public static string TxBuffer;
        public static string strData;
        public static string strTorque;
        public static string strUnits;
        public static string strTolerance;
        public static string strStatus;
        public static string strTimeReceived;
        public static string strTarget;
        public static string strOnOff;
        public static string strLowLimit;
        public static string strHighLimit;
        public static string strFullScale;

        /// <summary>
        /// Instance flags that the constructor does not assign, such as excelExists, excelFlag,
        /// startupFlag and Z5Flag, start as false, the C# default for bool.
        /// </summary>
        public bool excelExists;
        public bool excelFlag;
        public bool publicExcelFlag;
        public bool unitsEnableFlag;
        public bool targetEnableFlag;
        public bool toleranceEnableFlag;
        public bool modeEnableFlag;
        /// <summary>
        /// Static, unlike the flags around it, so a value set through one form is seen by all of
        /// them and is not reset when a new Form1 is built.
        /// </summary>
        public static bool numberOnceFlag;
        public bool sendKeyFlag;
        public bool startupFlag;
        public bool Z5Flag;
        public bool firstTimeFlag;
        public bool clearMemoryFlag;
        public bool modeFlag;
        public bool comFlag;
        public bool comSelectedFlag;
        public bool dataFlag;
        public bool streamFlag;
        public bool streamOnFlag;
        public bool receiveFlag;
        public bool OKFlag;

        /// <summary>
        /// One-based row and column of the current cell, as Excel counts them. The constructor sets
        /// both to 1, which names cell A1.
        /// </summary>
        public int rowNumber;
        public int intCount;
        public int columnNumber;
        public int streamTimer;
        public int streamTimerSave;
        public int intTimer;

        public string fileName;
        /// <summary>
        /// Office interop references that stay null until some code assigns a workbook and sheet,
        /// so any use must first make sure they are set.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Workbook xlWorkBook;
        public Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet;

        /// <summary>
        /// Snapshot of the port names taken in the constructor.
        /// </summary>
        public string[] ports;
        public Mode mode;
        public Mode saveMode;

        /// <summary>
        /// Delegate fields whose type names match the Add*Method setters below. The constructor
        /// does not assign them, so each is null until set, and invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        public AddDataDelegate myDelegate;
        public AddTorque myTorque;
        public AddUnits myUnits;
        public AddTarget myTarget;
        public AddTolerance myTolerance;
        public AddStatus myStatus;
        public AddLowLimit myLowLimit;
        public AddHighLimit myHighLimit;
        public AddTimeReceived myTimeReceived;
        public AddLabel10 myLabel10;
        public AddLabel11 myLabel11;
        public AddLabelLL myLabelLL;
        public AddLabelUL myLabelUL;
        public AddEnd myEnd;

        /// <summary>
        /// The constructor touches several of these controls right after InitializeComponent, so it
        /// relies on that call having created them. Before that call they are null.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonExcel;
        private System.Windows.Forms.Button buttonRow1;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonStream;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label Rate;
        private System.Windows.Forms.TextBox textBoxRate;
        private System.Windows.Forms.ListBox listBoxData;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.TextBox textBoxManual;
        private System.Windows.Forms.Button buttonEnter;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonSetNM;
        private System.Windows.Forms.Button buttonSetInLb;
        private System.Windows.Forms.Button buttonSetFtLb;
        private System.Windows.Forms.TextBox textBoxTolerance;
        private System.Windows.Forms.Button buttonTolerance;
        private System.Windows.Forms.TextBox textBoxSetpoint;
        private System.Windows.Forms.Button buttonSetpoint;
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so a handler that updates the labels
        /// or list boxes here has to go through Invoke or BeginInvoke rather than setting them
        /// directly.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonGetTorque;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radioButtonWrench;
        private System.Windows.Forms.RadioButton radioButtonZ5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonSetKgfm;
        private System.Windows.Forms.Button buttonSetcNM;
        private System.Windows.Forms.Button buttonSetInOz;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button buttonOpenExcel;
        private System.Windows.Forms.Button buttonSelect;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// directly, unlike serial port event handlers.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonGetMemory;
        private System.Windows.Forms.Button buttonClearMemory;
        private System.Windows.Forms.Label labelTimeReceived;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelTolerance;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.Label labelTorque;
        private System.Windows.Forms.RadioButton radioButtonWrenchTest;
        private System.Windows.Forms.Button buttonSendKeysetsWrench;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radioButtonModeNoWrench;
        private System.Windows.Forms.RadioButton radioButtonModeYesWrench;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radioButtonTolNoWrench;
        private System.Windows.Forms.RadioButton radioButtonTolYesWrench;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton radioButtonTargetNoWrench;
        private System.Windows.Forms.RadioButton radioButtonTargetYesWrench;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton radioButtonUnitsNoWrench;
        private System.Windows.Forms.RadioButton radioButtonUnitsYesWrench;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxRowWrench;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxColumnWrench;
        private System.Windows.Forms.Button buttonResetCellsWrench;
        private System.Windows.Forms.Panel panelWrench;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton radioButtonTrackWrench;
        private System.Windows.Forms.RadioButton radioButtonPeakWrench;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panelTorqueTester;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.RadioButton radioButtonFirstPeakTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonTrackTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonPeakTorqueTester;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button buttonSendKeysetsTorqueTester;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.RadioButton radioButtonModeNoTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonModeYesTorqueTester;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.RadioButton radioButtonTolNoTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonTolYesTorqueTester;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.RadioButton radioButtonTargetNoTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonTargetYesTorqueTester;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.RadioButton radioButtonUnitsNoTorqueTester;
        private System.Windows.Forms.RadioButton radioButtonUnitsYesTorqueTester;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxRowTorqueTester;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxColumnTorqueTester;
        private System.Windows.Forms.Button buttonResetCellsTorqueTester;
        private System.Windows.Forms.Panel panelTorqueMeter;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.TextBox textBoxUpperLimitTorqueMeter;
        private System.Windows.Forms.TextBox textBoxLowerLimitTorqueMeter;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton radioButtonOffTorqueMeter;
        private System.Windows.Forms.RadioButton radioButtonToleranceTorqueMeter;
        private System.Windows.Forms.RadioButton radioButtonPercentTorqueMeter;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.RadioButton radioButtonFirstPeakTorqueMeter;
        private System.Windows.Forms.RadioButton radioButtonTrackTorqueMeter;
        private System.Windows.Forms.RadioButton radioButtonPeakTorqueMeter;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button buttonSendKeysetsTorqueMeter;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxRowTorqueMeter;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxColumnTorqueMeter;
        private System.Windows.Forms.Button buttonResetCellsTorqueMeter;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Label labelUL;
        private System.Windows.Forms.Label labelLL;
        private System.Windows.Forms.Label labelUpperLimit;
        private System.Windows.Forms.Label labelLowerLimit;
        private System.Windows.Forms.Label labelFS;
        private System.Windows.Forms.Label labelFullScale;
        private System.Windows.Forms.Label labelLooking;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Button buttonSendDateTime;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            // Must come first: it creates the controls, and every following line that touches
            // panelWrench, label28 or the limit text boxes would otherwise hit a null reference.
            InitializeComponent();
            // Only the wrench panel is visible at start. The torque meter and torque tester panels
            // stay hidden until something changes their Visible property.
            panelWrench.Visible = true;
            panelTorqueMeter.Visible = false;
            panelTorqueTester.Visible = false;
            rowNumber = 1;
            columnNumber = 1;
            // The four enable flags start true, so units, target, tolerance and mode are all on
            // until something clears them.
            unitsEnableFlag = true;
            targetEnableFlag = true;
            toleranceEnableFlag = true;
            modeEnableFlag = true;
            modeFlag = true;
            // These flags are already false by C# default, so these lines state the start state
            // explicitly rather than change it.
            sendKeyFlag = false;
            clearMemoryFlag = false;
            dataFlag = false;
            streamFlag = false;
            streamOnFlag = false;
            receiveFlag = false;
            comFlag = false;
            comSelectedFlag = false;
            // strTorque is static, so this empties the shared value each time a form is
            // constructed. The other static strings keep whatever they held, which is null on
            // first use.
            strTorque = "";
            firstTimeFlag = false;
            OKFlag = false;
            // The limit captions are blanked and the torque meter limit text boxes hidden, so no
            // limit entry shows until they are made visible again.
            label29.Text = "";
            label28.Text = "";
            textBoxLowerLimitTorqueMeter.Visible = false;
            textBoxUpperLimitTorqueMeter.Visible = false;
            // Turns the 1-based column into a letter by offset from 'A': column 1 gives 'A' + 0 =
            // 'A', so the button reads "Reset to Cells to A:1". A single character only matches
            // Excel column names for columns 1 through 26.
            char letter = (char)('A' + columnNumber - 1);
            buttonResetCellsWrench.Text = "Reset to Cells to " + letter + ":" + rowNumber;
            // GetPortNames returns names such as COM1 in no guaranteed order, and an empty array
            // when the machine has none, which leaves listBox1 empty. The list box is filled from
            // a second call rather than from ports.
            ports = SerialPort.GetPortNames();

            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                listBox1.Items.Add(s);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //*** TO ADD NEW DATA TO THE LISTBOX***
        public void AddDataMethod(String myString)
        {
            // This method only appends to the end of listBoxData; it never removes older entries.
            listBoxData.Items.Add(myString);
        }

        //*** TO ADD NEW TORQUE TO THE LABEL ***
        public void AddTorqueMethod(String myString)
        {
            // Like the other text setters, it replaces the label's whole text and does no parsing
            // or formatting, so the caller must pass a display-ready string.
            labelTorque.Text = myString;
        }

        //*** TO ADD NEW UNITS TO THE LABEL ***
        public void AddUnitsMethod(String myString)
        {
            labelUnits.Text = myString;
        }

        //*** TO ADD NEW TARGET TO THE LABEL ***
        public void AddTargetMethod(String myString)
        {
            labelTarget.Text = myString;
        }

        //*** TO ADD NEW TOLERANCE TO THE LABEL ***
        public void AddToleranceMethod(String myString)
        {
            labelTolerance.Text = myString;
        }

        //*** TO SCROLL THE DATA LISTBOX TO THE LAST ENTRY ***
        public void AddEndMethod()
        {
            // TopIndex is the first visible row: with 10 items this sets it to 9, scrolling so the
            // newest item shows at the top. Run after AddDataMethod, it brings the item just added
            // into view.
            listBoxData.TopIndex = listBoxData.Items.Count - 1;
        }

        //*** TO ADD NEW STATUS TO THE LABEL ***
        public void AddStatusMethod(String myString)
        {
            labelStatus.Text = myString;
        }

        //*** TO ADD NEW HIGH LIMIT TO THE LABEL ***
        public void AddHighLimitMethod(String myString)
        {
            // Writes the value to labelUpperLimit, not labelUL; labelUL is only shown or hidden,
            // by AddLabelULMethod.
            labelUpperLimit.Text = myString;
        }

        //*** TO ADD NEW LOW LIMIT TO THE LABEL ***
        public void AddLowLimitMethod(String myString)
        {
            // Writes the value to labelLowerLimit, while labelLL is only shown or hidden, by
            // AddLabelLLMethod.
            labelLowerLimit.Text = myString;
        }

        //*** TO ADD NEW TIME RECEIVED TO THE LABEL ***
        public void AddTimeReceivedMethod(String myString)
        {
            // Shows the string as given; nothing here checks that it is a time.
            labelTimeReceived.Text = myString;
        }

        //*** TO SHOW OR HIDE LABEL10 ***
        public void AddLabel10Method(Boolean visible)
        {
            // Boolean is System.Boolean, the same type as bool. True shows label10 and false hides
            // it without removing it from the form, so its text is kept for when it shows again.
            label10.Visible = visible;
        }
        //*** TO SHOW OR HIDE LABEL11 ***
        public void AddLabel11Method(Boolean visible)
        {
            // Same pattern as AddLabel10Method, applied to label11.
            label11.Visible = visible;
        }
        //*** TO SHOW OR HIDE THE LOWER LIMIT CAPTION ***
        public void AddLabelLLMethod(Boolean visible)
        {
            // Only toggles visibility; the lower limit value itself stays in labelLowerLimit
            // whatever this is set to.
            labelLL.Visible = visible;
        }
        //*** TO SHOW OR HIDE THE UPPER LIMIT CAPTION ***
        public void AddLabelULMethod(Boolean visible)
        {
            // Only toggles visibility; the upper limit value itself stays in labelUpperLimit
            // whatever this is set to.
            labelUL.Visible = visible;
        }
    }
}
