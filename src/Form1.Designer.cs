namespace Commander
{
    partial class Form1
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.labelLooking = new System.Windows.Forms.Label();
            this.labelWait = new System.Windows.Forms.Label();
            this.labelFS = new System.Windows.Forms.Label();
            this.labelFullScale = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonZ5 = new System.Windows.Forms.RadioButton();
            this.radioButtonWrenchTest = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonSetFtLb = new System.Windows.Forms.Button();
            this.buttonSetInLb = new System.Windows.Forms.Button();
            this.buttonSetNM = new System.Windows.Forms.Button();
            this.buttonSetInOz = new System.Windows.Forms.Button();
            this.buttonSetcNM = new System.Windows.Forms.Button();
            this.buttonSetKgfm = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxSetpoint = new System.Windows.Forms.TextBox();
            this.buttonSetpoint = new System.Windows.Forms.Button();
            this.textBoxTolerance = new System.Windows.Forms.TextBox();
            this.buttonTolerance = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxManual = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.buttonSendDateTime = new System.Windows.Forms.Button();
            this.buttonGetMemory = new System.Windows.Forms.Button();
            this.buttonClearMemory = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelTorque = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelUnits = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelTarget = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelTolerance = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelTimeReceived = new System.Windows.Forms.Label();
            this.labelLL = new System.Windows.Forms.Label();
            this.labelUL = new System.Windows.Forms.Label();
            this.labelLowerLimit = new System.Windows.Forms.Label();
            this.labelUpperLimit = new System.Windows.Forms.Label();
            this.buttonGetTorque = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label34 = new System.Windows.Forms.Label();
            this.listBoxData = new System.Windows.Forms.ListBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOpenExcel = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonRow1 = new System.Windows.Forms.Button();
            this.Rate = new System.Windows.Forms.Label();
            this.textBoxRate = new System.Windows.Forms.TextBox();
            this.buttonStream = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.panelWrench = new System.Windows.Forms.Panel();
            this.panelTorqueTester = new System.Windows.Forms.Panel();
            this.panelTorqueMeter = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.radioButtonUnitsYesWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonUnitsNoWrench = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButtonTargetYesWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonTargetNoWrench = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButtonTolYesWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonTolNoWrench = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.radioButtonModeYesWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonModeNoWrench = new System.Windows.Forms.RadioButton();
            this.buttonSendKeysetsWrench = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.radioButtonTrackWrench = new System.Windows.Forms.RadioButton();
            this.radioButtonPeakWrench = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxRowWrench = new System.Windows.Forms.TextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxColumnWrench = new System.Windows.Forms.TextBox();
            this.buttonResetCellsWrench = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.radioButtonUnitsYesTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonUnitsNoTorqueTester = new System.Windows.Forms.RadioButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.radioButtonTargetYesTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonTargetNoTorqueTester = new System.Windows.Forms.RadioButton();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.radioButtonTolYesTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonTolNoTorqueTester = new System.Windows.Forms.RadioButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.radioButtonModeYesTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonModeNoTorqueTester = new System.Windows.Forms.RadioButton();
            this.buttonSendKeysetsTorqueTester = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.radioButtonFirstPeakTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackTorqueTester = new System.Windows.Forms.RadioButton();
            this.radioButtonPeakTorqueTester = new System.Windows.Forms.RadioButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxRowTorqueTester = new System.Windows.Forms.TextBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxColumnTorqueTester = new System.Windows.Forms.TextBox();
            this.buttonResetCellsTorqueTester = new System.Windows.Forms.Button();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.radioButtonOffTorqueMeter = new System.Windows.Forms.RadioButton();
            this.radioButtonToleranceTorqueMeter = new System.Windows.Forms.RadioButton();
            this.radioButtonPercentTorqueMeter = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxLowerLimitTorqueMeter = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxUpperLimitTorqueMeter = new System.Windows.Forms.TextBox();
            this.buttonSendKeysetsTorqueMeter = new System.Windows.Forms.Button();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.radioButtonFirstPeakTorqueMeter = new System.Windows.Forms.RadioButton();
            this.radioButtonTrackTorqueMeter = new System.Windows.Forms.RadioButton();
            this.radioButtonPeakTorqueMeter = new System.Windows.Forms.RadioButton();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxRowTorqueMeter = new System.Windows.Forms.TextBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxColumnTorqueMeter = new System.Windows.Forms.TextBox();
            this.buttonResetCellsTorqueMeter = new System.Windows.Forms.Button();
            this.serialPort1 = new Commander.PolledSerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelWrench.SuspendLayout();
            this.panelTorqueTester.SuspendLayout();
            this.panelTorqueMeter.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.buttonSelect);
            this.panel1.Controls.Add(this.labelLooking);
            this.panel1.Controls.Add(this.labelWait);
            this.panel1.Controls.Add(this.labelFS);
            this.panel1.Controls.Add(this.labelFullScale);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 215);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Text = "COM Port";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(5, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(130, 95);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(145, 25);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(85, 30);
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // labelLooking
            // 
            this.labelLooking.AutoSize = true;
            this.labelLooking.Location = new System.Drawing.Point(5, 125);
            this.labelLooking.Name = "labelLooking";
            this.labelLooking.Text = "Looking for device...";
            this.labelLooking.Visible = false;
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new System.Drawing.Point(5, 147);
            this.labelWait.Name = "labelWait";
            this.labelWait.Text = "Please wait...";
            this.labelWait.Visible = false;
            // 
            // labelFS
            // 
            this.labelFS.AutoSize = true;
            this.labelFS.Location = new System.Drawing.Point(5, 172);
            this.labelFS.Name = "labelFS";
            this.labelFS.Text = "Full Scale:";
            this.labelFS.Visible = false;
            // 
            // labelFullScale
            // 
            this.labelFullScale.Location = new System.Drawing.Point(75, 172);
            this.labelFullScale.Name = "labelFullScale";
            this.labelFullScale.Size = new System.Drawing.Size(155, 35);
            this.labelFullScale.Text = "";
            this.labelFullScale.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.radioButtonWrench);
            this.panel2.Controls.Add(this.radioButtonZ5);
            this.panel2.Controls.Add(this.radioButtonWrenchTest);
            this.panel2.Location = new System.Drawing.Point(10, 235);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 105);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 5);
            this.label2.Name = "label2";
            this.label2.Text = "Device Type";
            // 
            // radioButtonWrench
            // 
            this.radioButtonWrench.Location = new System.Drawing.Point(10, 25);
            this.radioButtonWrench.Name = "radioButtonWrench";
            this.radioButtonWrench.Size = new System.Drawing.Size(76, 20);
            this.radioButtonWrench.Text = "Wrench";
            this.radioButtonWrench.CheckedChanged += new System.EventHandler(this.radioButtonWrench_CheckedChanged);
            // 
            // radioButtonZ5
            // 
            this.radioButtonZ5.Location = new System.Drawing.Point(10, 50);
            this.radioButtonZ5.Name = "radioButtonZ5";
            this.radioButtonZ5.Size = new System.Drawing.Size(148, 20);
            this.radioButtonZ5.Text = "Z5 Torque Meter";
            this.radioButtonZ5.CheckedChanged += new System.EventHandler(this.radioButtonZ5_CheckedChanged);
            // 
            // radioButtonWrenchTest
            // 
            this.radioButtonWrenchTest.Location = new System.Drawing.Point(10, 75);
            this.radioButtonWrenchTest.Name = "radioButtonWrenchTest";
            this.radioButtonWrenchTest.Size = new System.Drawing.Size(132, 20);
            this.radioButtonWrenchTest.Text = "Torque Tester";
            this.radioButtonWrenchTest.CheckedChanged += new System.EventHandler(this.radioButtonWrenchTest_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.buttonSetFtLb);
            this.panel5.Controls.Add(this.buttonSetInLb);
            this.panel5.Controls.Add(this.buttonSetNM);
            this.panel5.Controls.Add(this.buttonSetInOz);
            this.panel5.Controls.Add(this.buttonSetcNM);
            this.panel5.Controls.Add(this.buttonSetKgfm);
            this.panel5.Location = new System.Drawing.Point(10, 350);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 105);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Text = "Units";
            // 
            // buttonSetFtLb
            // 
            this.buttonSetFtLb.Location = new System.Drawing.Point(5, 28);
            this.buttonSetFtLb.Name = "buttonSetFtLb";
            this.buttonSetFtLb.Size = new System.Drawing.Size(72, 32);
            this.buttonSetFtLb.Text = "ft-lb";
            this.buttonSetFtLb.Click += new System.EventHandler(this.buttonSetFtLb_Click);
            // 
            // buttonSetInLb
            // 
            this.buttonSetInLb.Location = new System.Drawing.Point(82, 28);
            this.buttonSetInLb.Name = "buttonSetInLb";
            this.buttonSetInLb.Size = new System.Drawing.Size(72, 32);
            this.buttonSetInLb.Text = "in-lb";
            this.buttonSetInLb.Click += new System.EventHandler(this.buttonSetInLb_Click);
            // 
            // buttonSetNM
            // 
            this.buttonSetNM.Location = new System.Drawing.Point(159, 28);
            this.buttonSetNM.Name = "buttonSetNM";
            this.buttonSetNM.Size = new System.Drawing.Size(72, 32);
            this.buttonSetNM.Text = "N-m";
            this.buttonSetNM.Click += new System.EventHandler(this.buttonSetNM_Click);
            // 
            // buttonSetInOz
            // 
            this.buttonSetInOz.Location = new System.Drawing.Point(5, 65);
            this.buttonSetInOz.Name = "buttonSetInOz";
            this.buttonSetInOz.Size = new System.Drawing.Size(72, 32);
            this.buttonSetInOz.Text = "in-oz";
            this.buttonSetInOz.Click += new System.EventHandler(this.buttonSetInOz_Click);
            // 
            // buttonSetcNM
            // 
            this.buttonSetcNM.Location = new System.Drawing.Point(82, 65);
            this.buttonSetcNM.Name = "buttonSetcNM";
            this.buttonSetcNM.Size = new System.Drawing.Size(72, 32);
            this.buttonSetcNM.Text = "cN-m";
            this.buttonSetcNM.Click += new System.EventHandler(this.buttonSetcNM_Click);
            // 
            // buttonSetKgfm
            // 
            this.buttonSetKgfm.Location = new System.Drawing.Point(159, 65);
            this.buttonSetKgfm.Name = "buttonSetKgfm";
            this.buttonSetKgfm.Size = new System.Drawing.Size(72, 32);
            this.buttonSetKgfm.Text = "kgf-m";
            this.buttonSetKgfm.Click += new System.EventHandler(this.buttonSetKgfm_Click);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.textBoxSetpoint);
            this.panel6.Controls.Add(this.buttonSetpoint);
            this.panel6.Controls.Add(this.textBoxTolerance);
            this.panel6.Controls.Add(this.buttonTolerance);
            this.panel6.Controls.Add(this.label35);
            this.panel6.Controls.Add(this.textBoxManual);
            this.panel6.Controls.Add(this.buttonSend);
            this.panel6.Controls.Add(this.buttonEnter);
            this.panel6.Controls.Add(this.buttonSendDateTime);
            this.panel6.Controls.Add(this.buttonGetMemory);
            this.panel6.Controls.Add(this.buttonClearMemory);
            this.panel6.Location = new System.Drawing.Point(10, 465);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 245);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 5);
            this.label5.Name = "label5";
            this.label5.Text = "Commands";
            // 
            // textBoxSetpoint
            // 
            this.textBoxSetpoint.Location = new System.Drawing.Point(5, 30);
            this.textBoxSetpoint.Name = "textBoxSetpoint";
            this.textBoxSetpoint.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonSetpoint
            // 
            this.buttonSetpoint.Location = new System.Drawing.Point(115, 27);
            this.buttonSetpoint.Name = "buttonSetpoint";
            this.buttonSetpoint.Size = new System.Drawing.Size(115, 26);
            this.buttonSetpoint.Text = "Set Target";
            this.buttonSetpoint.Click += new System.EventHandler(this.buttonSetpoint_Click);
            // 
            // textBoxTolerance
            // 
            this.textBoxTolerance.Location = new System.Drawing.Point(5, 62);
            this.textBoxTolerance.Name = "textBoxTolerance";
            this.textBoxTolerance.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonTolerance
            // 
            this.buttonTolerance.Location = new System.Drawing.Point(115, 59);
            this.buttonTolerance.Name = "buttonTolerance";
            this.buttonTolerance.Size = new System.Drawing.Size(115, 26);
            this.buttonTolerance.Text = "Set Tolerance";
            this.buttonTolerance.Click += new System.EventHandler(this.buttonTolerance_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(5, 92);
            this.label35.Name = "label35";
            this.label35.Text = "Manual Command";
            // 
            // textBoxManual
            // 
            this.textBoxManual.Location = new System.Drawing.Point(5, 112);
            this.textBoxManual.Name = "textBoxManual";
            this.textBoxManual.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(115, 109);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(55, 26);
            this.buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonEnter
            // 
            this.buttonEnter.Location = new System.Drawing.Point(175, 109);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(55, 26);
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            // 
            // buttonSendDateTime
            // 
            this.buttonSendDateTime.Location = new System.Drawing.Point(5, 145);
            this.buttonSendDateTime.Name = "buttonSendDateTime";
            this.buttonSendDateTime.Size = new System.Drawing.Size(225, 28);
            this.buttonSendDateTime.Text = "Send Date/Time";
            this.buttonSendDateTime.Click += new System.EventHandler(this.buttonSendDateTime_Click);
            // 
            // buttonGetMemory
            // 
            this.buttonGetMemory.Location = new System.Drawing.Point(5, 180);
            this.buttonGetMemory.Name = "buttonGetMemory";
            this.buttonGetMemory.Size = new System.Drawing.Size(110, 28);
            this.buttonGetMemory.Text = "Get Memory";
            this.buttonGetMemory.Click += new System.EventHandler(this.buttonGetMemory_Click);
            // 
            // buttonClearMemory
            // 
            this.buttonClearMemory.Location = new System.Drawing.Point(120, 180);
            this.buttonClearMemory.Name = "buttonClearMemory";
            this.buttonClearMemory.Size = new System.Drawing.Size(110, 28);
            this.buttonClearMemory.Text = "Clear Memory";
            this.buttonClearMemory.Click += new System.EventHandler(this.buttonClearMemory_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.labelTorque);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.labelUnits);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.labelTarget);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.labelTolerance);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.labelStatus);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.labelTimeReceived);
            this.panel4.Controls.Add(this.labelLL);
            this.panel4.Controls.Add(this.labelUL);
            this.panel4.Controls.Add(this.labelLowerLimit);
            this.panel4.Controls.Add(this.labelUpperLimit);
            this.panel4.Controls.Add(this.buttonGetTorque);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Location = new System.Drawing.Point(260, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 230);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 5);
            this.label13.Name = "label13";
            this.label13.Text = "Reading";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 30);
            this.label7.Name = "label7";
            this.label7.Text = "Torque";
            // 
            // labelTorque
            // 
            this.labelTorque.Location = new System.Drawing.Point(100, 30);
            this.labelTorque.Name = "labelTorque";
            this.labelTorque.Size = new System.Drawing.Size(245, 20);
            this.labelTorque.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 55);
            this.label8.Name = "label8";
            this.label8.Text = "Units";
            // 
            // labelUnits
            // 
            this.labelUnits.Location = new System.Drawing.Point(100, 55);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(245, 20);
            this.labelUnits.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 80);
            this.label10.Name = "label10";
            this.label10.Text = "Target";
            // 
            // labelTarget
            // 
            this.labelTarget.Location = new System.Drawing.Point(100, 80);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(245, 20);
            this.labelTarget.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 105);
            this.label11.Name = "label11";
            this.label11.Text = "Tolerance";
            // 
            // labelTolerance
            // 
            this.labelTolerance.Location = new System.Drawing.Point(100, 105);
            this.labelTolerance.Name = "labelTolerance";
            this.labelTolerance.Size = new System.Drawing.Size(245, 20);
            this.labelTolerance.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 130);
            this.label9.Name = "label9";
            this.label9.Text = "Status";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(100, 130);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(245, 20);
            this.labelStatus.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 155);
            this.label12.Name = "label12";
            this.label12.Text = "Time";
            // 
            // labelTimeReceived
            // 
            this.labelTimeReceived.Location = new System.Drawing.Point(100, 155);
            this.labelTimeReceived.Name = "labelTimeReceived";
            this.labelTimeReceived.Size = new System.Drawing.Size(245, 20);
            this.labelTimeReceived.Text = "";
            // 
            // labelLL
            // 
            this.labelLL.AutoSize = true;
            this.labelLL.Location = new System.Drawing.Point(10, 80);
            this.labelLL.Name = "labelLL";
            this.labelLL.Text = "Low Limit";
            this.labelLL.Visible = false;
            // 
            // labelUL
            // 
            this.labelUL.AutoSize = true;
            this.labelUL.Location = new System.Drawing.Point(10, 105);
            this.labelUL.Name = "labelUL";
            this.labelUL.Text = "High Limit";
            this.labelUL.Visible = false;
            // 
            // labelLowerLimit
            // 
            this.labelLowerLimit.Location = new System.Drawing.Point(250, 80);
            this.labelLowerLimit.Name = "labelLowerLimit";
            this.labelLowerLimit.Size = new System.Drawing.Size(100, 20);
            this.labelLowerLimit.Text = "";
            this.labelLowerLimit.Visible = false;
            // 
            // labelUpperLimit
            // 
            this.labelUpperLimit.Location = new System.Drawing.Point(250, 105);
            this.labelUpperLimit.Name = "labelUpperLimit";
            this.labelUpperLimit.Size = new System.Drawing.Size(100, 20);
            this.labelUpperLimit.Text = "";
            this.labelUpperLimit.Visible = false;
            // 
            // buttonGetTorque
            // 
            this.buttonGetTorque.Location = new System.Drawing.Point(10, 185);
            this.buttonGetTorque.Name = "buttonGetTorque";
            this.buttonGetTorque.Size = new System.Drawing.Size(120, 32);
            this.buttonGetTorque.Text = "Get Torque";
            this.buttonGetTorque.Click += new System.EventHandler(this.buttonGetTorque_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(250, 185);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 35);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(260, 250);
            this.label34.Name = "label34";
            this.label34.Text = "Data";
            // 
            // listBoxData
            // 
            this.listBoxData.HorizontalScrollbar = true;
            this.listBoxData.Location = new System.Drawing.Point(260, 270);
            this.listBoxData.Name = "listBoxData";
            this.listBoxData.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxData.Size = new System.Drawing.Size(360, 394);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(260, 675);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(100, 30);
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(370, 675);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(100, 30);
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.buttonOpenExcel);
            this.panel3.Controls.Add(this.textBox3);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.buttonExcel);
            this.panel3.Controls.Add(this.buttonRow1);
            this.panel3.Controls.Add(this.Rate);
            this.panel3.Controls.Add(this.textBoxRate);
            this.panel3.Controls.Add(this.buttonStream);
            this.panel3.Controls.Add(this.buttonStop);
            this.panel3.Location = new System.Drawing.Point(630, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(360, 215);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 5);
            this.label3.Name = "label3";
            this.label3.Text = "Excel";
            // 
            // buttonOpenExcel
            // 
            this.buttonOpenExcel.Location = new System.Drawing.Point(5, 25);
            this.buttonOpenExcel.Name = "buttonOpenExcel";
            this.buttonOpenExcel.Size = new System.Drawing.Size(110, 28);
            this.buttonOpenExcel.Text = "Open Excel";
            this.buttonOpenExcel.Click += new System.EventHandler(this.buttonOpenExcel_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(120, 29);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(230, 20);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.radioButtonOn);
            this.panel7.Controls.Add(this.radioButtonOff);
            this.panel7.Location = new System.Drawing.Point(5, 60);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(230, 32);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 7);
            this.label6.Name = "label6";
            this.label6.Text = "Excel";
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.Location = new System.Drawing.Point(70, 5);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(44, 20);
            this.radioButtonOn.Text = "On";
            this.radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButtonOn_CheckedChanged);
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.Checked = true;
            this.radioButtonOff.Location = new System.Drawing.Point(140, 5);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(52, 20);
            this.radioButtonOff.Text = "Off";
            this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new System.Drawing.Point(5, 100);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(110, 28);
            this.buttonExcel.Text = "Save to Excel";
            this.buttonExcel.Click += new System.EventHandler(this.buttonExcel_Click);
            // 
            // buttonRow1
            // 
            this.buttonRow1.Location = new System.Drawing.Point(120, 100);
            this.buttonRow1.Name = "buttonRow1";
            this.buttonRow1.Size = new System.Drawing.Size(80, 28);
            this.buttonRow1.Text = "Row 1";
            this.buttonRow1.Click += new System.EventHandler(this.buttonRow1_Click);
            // 
            // Rate
            // 
            this.Rate.AutoSize = true;
            this.Rate.Location = new System.Drawing.Point(5, 142);
            this.Rate.Name = "Rate";
            this.Rate.Text = "Rate (sec)";
            this.Rate.Click += new System.EventHandler(this.Rate_Click);
            // 
            // textBoxRate
            // 
            this.textBoxRate.Location = new System.Drawing.Point(80, 139);
            this.textBoxRate.Name = "textBoxRate";
            this.textBoxRate.Size = new System.Drawing.Size(60, 20);
            this.textBoxRate.Text = "1";
            this.textBoxRate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            // 
            // buttonStream
            // 
            this.buttonStream.Location = new System.Drawing.Point(5, 172);
            this.buttonStream.Name = "buttonStream";
            this.buttonStream.Size = new System.Drawing.Size(160, 30);
            this.buttonStream.Text = "Stream data to Excel";
            this.buttonStream.Click += new System.EventHandler(this.buttonStream_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(175, 172);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(80, 30);
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // panelWrench
            // 
            this.panelWrench.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWrench.Controls.Add(this.label36);
            this.panelWrench.Controls.Add(this.panel11);
            this.panelWrench.Controls.Add(this.panel10);
            this.panelWrench.Controls.Add(this.panel9);
            this.panelWrench.Controls.Add(this.panel8);
            this.panelWrench.Controls.Add(this.buttonSendKeysetsWrench);
            this.panelWrench.Controls.Add(this.panel14);
            this.panelWrench.Controls.Add(this.panel12);
            this.panelWrench.Controls.Add(this.panel13);
            this.panelWrench.Controls.Add(this.buttonResetCellsWrench);
            this.panelWrench.Location = new System.Drawing.Point(630, 235);
            this.panelWrench.Name = "panelWrench";
            this.panelWrench.Size = new System.Drawing.Size(360, 475);
            // 
            // panelTorqueTester
            // 
            this.panelTorqueTester.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTorqueTester.Controls.Add(this.panel19);
            this.panelTorqueTester.Controls.Add(this.panel18);
            this.panelTorqueTester.Controls.Add(this.panel17);
            this.panelTorqueTester.Controls.Add(this.panel16);
            this.panelTorqueTester.Controls.Add(this.buttonSendKeysetsTorqueTester);
            this.panelTorqueTester.Controls.Add(this.panel15);
            this.panelTorqueTester.Controls.Add(this.panel20);
            this.panelTorqueTester.Controls.Add(this.panel21);
            this.panelTorqueTester.Controls.Add(this.buttonResetCellsTorqueTester);
            this.panelTorqueTester.Location = new System.Drawing.Point(630, 235);
            this.panelTorqueTester.Name = "panelTorqueTester";
            this.panelTorqueTester.Size = new System.Drawing.Size(360, 475);
            // 
            // panelTorqueMeter
            // 
            this.panelTorqueMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTorqueMeter.Controls.Add(this.panel22);
            this.panelTorqueMeter.Controls.Add(this.buttonSendKeysetsTorqueMeter);
            this.panelTorqueMeter.Controls.Add(this.panel23);
            this.panelTorqueMeter.Controls.Add(this.panel24);
            this.panelTorqueMeter.Controls.Add(this.panel25);
            this.panelTorqueMeter.Controls.Add(this.buttonResetCellsTorqueMeter);
            this.panelTorqueMeter.Location = new System.Drawing.Point(630, 235);
            this.panelTorqueMeter.Name = "panelTorqueMeter";
            this.panelTorqueMeter.Size = new System.Drawing.Size(360, 475);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(5, 5);
            this.label36.Name = "label36";
            this.label36.Text = "Keysets";
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.label17);
            this.panel11.Controls.Add(this.radioButtonUnitsYesWrench);
            this.panel11.Controls.Add(this.radioButtonUnitsNoWrench);
            this.panel11.Location = new System.Drawing.Point(5, 25);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(170, 50);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 3);
            this.label17.Name = "label17";
            this.label17.Text = "Units";
            // 
            // radioButtonUnitsYesWrench
            // 
            this.radioButtonUnitsYesWrench.Checked = true;
            this.radioButtonUnitsYesWrench.Location = new System.Drawing.Point(5, 22);
            this.radioButtonUnitsYesWrench.Name = "radioButtonUnitsYesWrench";
            this.radioButtonUnitsYesWrench.Size = new System.Drawing.Size(52, 20);
            this.radioButtonUnitsYesWrench.Text = "Yes";
            // 
            // radioButtonUnitsNoWrench
            // 
            this.radioButtonUnitsNoWrench.Location = new System.Drawing.Point(80, 22);
            this.radioButtonUnitsNoWrench.Name = "radioButtonUnitsNoWrench";
            this.radioButtonUnitsNoWrench.Size = new System.Drawing.Size(44, 20);
            this.radioButtonUnitsNoWrench.Text = "No";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.label16);
            this.panel10.Controls.Add(this.radioButtonTargetYesWrench);
            this.panel10.Controls.Add(this.radioButtonTargetNoWrench);
            this.panel10.Location = new System.Drawing.Point(180, 25);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(170, 50);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 3);
            this.label16.Name = "label16";
            this.label16.Text = "Target";
            // 
            // radioButtonTargetYesWrench
            // 
            this.radioButtonTargetYesWrench.Checked = true;
            this.radioButtonTargetYesWrench.Location = new System.Drawing.Point(5, 22);
            this.radioButtonTargetYesWrench.Name = "radioButtonTargetYesWrench";
            this.radioButtonTargetYesWrench.Size = new System.Drawing.Size(52, 20);
            this.radioButtonTargetYesWrench.Text = "Yes";
            // 
            // radioButtonTargetNoWrench
            // 
            this.radioButtonTargetNoWrench.Location = new System.Drawing.Point(80, 22);
            this.radioButtonTargetNoWrench.Name = "radioButtonTargetNoWrench";
            this.radioButtonTargetNoWrench.Size = new System.Drawing.Size(44, 20);
            this.radioButtonTargetNoWrench.Text = "No";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.label15);
            this.panel9.Controls.Add(this.radioButtonTolYesWrench);
            this.panel9.Controls.Add(this.radioButtonTolNoWrench);
            this.panel9.Location = new System.Drawing.Point(5, 80);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(170, 50);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 3);
            this.label15.Name = "label15";
            this.label15.Text = "Tol";
            // 
            // radioButtonTolYesWrench
            // 
            this.radioButtonTolYesWrench.Checked = true;
            this.radioButtonTolYesWrench.Location = new System.Drawing.Point(5, 22);
            this.radioButtonTolYesWrench.Name = "radioButtonTolYesWrench";
            this.radioButtonTolYesWrench.Size = new System.Drawing.Size(52, 20);
            this.radioButtonTolYesWrench.Text = "Yes";
            // 
            // radioButtonTolNoWrench
            // 
            this.radioButtonTolNoWrench.Location = new System.Drawing.Point(80, 22);
            this.radioButtonTolNoWrench.Name = "radioButtonTolNoWrench";
            this.radioButtonTolNoWrench.Size = new System.Drawing.Size(44, 20);
            this.radioButtonTolNoWrench.Text = "No";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.radioButtonModeYesWrench);
            this.panel8.Controls.Add(this.radioButtonModeNoWrench);
            this.panel8.Location = new System.Drawing.Point(180, 80);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(170, 50);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 3);
            this.label14.Name = "label14";
            this.label14.Text = "Mode";
            // 
            // radioButtonModeYesWrench
            // 
            this.radioButtonModeYesWrench.Checked = true;
            this.radioButtonModeYesWrench.Location = new System.Drawing.Point(5, 22);
            this.radioButtonModeYesWrench.Name = "radioButtonModeYesWrench";
            this.radioButtonModeYesWrench.Size = new System.Drawing.Size(52, 20);
            this.radioButtonModeYesWrench.Text = "Yes";
            // 
            // radioButtonModeNoWrench
            // 
            this.radioButtonModeNoWrench.Location = new System.Drawing.Point(80, 22);
            this.radioButtonModeNoWrench.Name = "radioButtonModeNoWrench";
            this.radioButtonModeNoWrench.Size = new System.Drawing.Size(44, 20);
            this.radioButtonModeNoWrench.Text = "No";
            // 
            // buttonSendKeysetsWrench
            // 
            this.buttonSendKeysetsWrench.Location = new System.Drawing.Point(5, 140);
            this.buttonSendKeysetsWrench.Name = "buttonSendKeysetsWrench";
            this.buttonSendKeysetsWrench.Size = new System.Drawing.Size(170, 28);
            this.buttonSendKeysetsWrench.Text = "Send Keysets";
            this.buttonSendKeysetsWrench.Click += new System.EventHandler(this.buttonSendKeysetsWrench_Click);
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.label20);
            this.panel14.Controls.Add(this.radioButtonTrackWrench);
            this.panel14.Controls.Add(this.radioButtonPeakWrench);
            this.panel14.Location = new System.Drawing.Point(5, 178);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(345, 50);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 3);
            this.label20.Name = "label20";
            this.label20.Text = "Measuring Mode";
            // 
            // radioButtonTrackWrench
            // 
            this.radioButtonTrackWrench.Location = new System.Drawing.Point(5, 22);
            this.radioButtonTrackWrench.Name = "radioButtonTrackWrench";
            this.radioButtonTrackWrench.Size = new System.Drawing.Size(68, 20);
            this.radioButtonTrackWrench.Text = "Track";
            this.radioButtonTrackWrench.CheckedChanged += new System.EventHandler(this.radioButtonTrackWrench_CheckedChanged);
            // 
            // radioButtonPeakWrench
            // 
            this.radioButtonPeakWrench.Location = new System.Drawing.Point(105, 22);
            this.radioButtonPeakWrench.Name = "radioButtonPeakWrench";
            this.radioButtonPeakWrench.Size = new System.Drawing.Size(60, 20);
            this.radioButtonPeakWrench.Text = "Peak";
            this.radioButtonPeakWrench.CheckedChanged += new System.EventHandler(this.radioButtonPeakWrench_CheckedChanged);
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.label18);
            this.panel12.Controls.Add(this.textBoxRowWrench);
            this.panel12.Location = new System.Drawing.Point(5, 238);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(170, 50);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 3);
            this.label18.Name = "label18";
            this.label18.Text = "Row";
            // 
            // textBoxRowWrench
            // 
            this.textBoxRowWrench.Location = new System.Drawing.Point(5, 22);
            this.textBoxRowWrench.Name = "textBoxRowWrench";
            this.textBoxRowWrench.Size = new System.Drawing.Size(155, 20);
            this.textBoxRowWrench.Text = "1";
            this.textBoxRowWrench.TextChanged += new System.EventHandler(this.textBoxRowWrench_TextChanged);
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.label19);
            this.panel13.Controls.Add(this.textBoxColumnWrench);
            this.panel13.Location = new System.Drawing.Point(180, 238);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(170, 50);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 3);
            this.label19.Name = "label19";
            this.label19.Text = "Column";
            // 
            // textBoxColumnWrench
            // 
            this.textBoxColumnWrench.Location = new System.Drawing.Point(5, 22);
            this.textBoxColumnWrench.Name = "textBoxColumnWrench";
            this.textBoxColumnWrench.Size = new System.Drawing.Size(155, 20);
            this.textBoxColumnWrench.Text = "A";
            this.textBoxColumnWrench.TextChanged += new System.EventHandler(this.textBoxColumnWrench_TextChanged);
            // 
            // buttonResetCellsWrench
            // 
            this.buttonResetCellsWrench.Location = new System.Drawing.Point(5, 296);
            this.buttonResetCellsWrench.Name = "buttonResetCellsWrench";
            this.buttonResetCellsWrench.Size = new System.Drawing.Size(250, 30);
            this.buttonResetCellsWrench.Text = "Reset to Cells";
            this.buttonResetCellsWrench.Click += new System.EventHandler(this.buttonResetCellsWrench_Click);
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.label25);
            this.panel19.Controls.Add(this.radioButtonUnitsYesTorqueTester);
            this.panel19.Controls.Add(this.radioButtonUnitsNoTorqueTester);
            this.panel19.Location = new System.Drawing.Point(5, 5);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(170, 50);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 3);
            this.label25.Name = "label25";
            this.label25.Text = "Units";
            // 
            // radioButtonUnitsYesTorqueTester
            // 
            this.radioButtonUnitsYesTorqueTester.Checked = true;
            this.radioButtonUnitsYesTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.radioButtonUnitsYesTorqueTester.Name = "radioButtonUnitsYesTorqueTester";
            this.radioButtonUnitsYesTorqueTester.Size = new System.Drawing.Size(52, 20);
            this.radioButtonUnitsYesTorqueTester.Text = "Yes";
            // 
            // radioButtonUnitsNoTorqueTester
            // 
            this.radioButtonUnitsNoTorqueTester.Location = new System.Drawing.Point(80, 22);
            this.radioButtonUnitsNoTorqueTester.Name = "radioButtonUnitsNoTorqueTester";
            this.radioButtonUnitsNoTorqueTester.Size = new System.Drawing.Size(44, 20);
            this.radioButtonUnitsNoTorqueTester.Text = "No";
            // 
            // panel18
            // 
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.label24);
            this.panel18.Controls.Add(this.radioButtonTargetYesTorqueTester);
            this.panel18.Controls.Add(this.radioButtonTargetNoTorqueTester);
            this.panel18.Location = new System.Drawing.Point(180, 5);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(170, 50);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(5, 3);
            this.label24.Name = "label24";
            this.label24.Text = "Target";
            // 
            // radioButtonTargetYesTorqueTester
            // 
            this.radioButtonTargetYesTorqueTester.Checked = true;
            this.radioButtonTargetYesTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.radioButtonTargetYesTorqueTester.Name = "radioButtonTargetYesTorqueTester";
            this.radioButtonTargetYesTorqueTester.Size = new System.Drawing.Size(52, 20);
            this.radioButtonTargetYesTorqueTester.Text = "Yes";
            // 
            // radioButtonTargetNoTorqueTester
            // 
            this.radioButtonTargetNoTorqueTester.Location = new System.Drawing.Point(80, 22);
            this.radioButtonTargetNoTorqueTester.Name = "radioButtonTargetNoTorqueTester";
            this.radioButtonTargetNoTorqueTester.Size = new System.Drawing.Size(44, 20);
            this.radioButtonTargetNoTorqueTester.Text = "No";
            // 
            // panel17
            // 
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.label23);
            this.panel17.Controls.Add(this.radioButtonTolYesTorqueTester);
            this.panel17.Controls.Add(this.radioButtonTolNoTorqueTester);
            this.panel17.Location = new System.Drawing.Point(5, 60);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(170, 50);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 3);
            this.label23.Name = "label23";
            this.label23.Text = "Tol";
            // 
            // radioButtonTolYesTorqueTester
            // 
            this.radioButtonTolYesTorqueTester.Checked = true;
            this.radioButtonTolYesTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.radioButtonTolYesTorqueTester.Name = "radioButtonTolYesTorqueTester";
            this.radioButtonTolYesTorqueTester.Size = new System.Drawing.Size(52, 20);
            this.radioButtonTolYesTorqueTester.Text = "Yes";
            // 
            // radioButtonTolNoTorqueTester
            // 
            this.radioButtonTolNoTorqueTester.Location = new System.Drawing.Point(80, 22);
            this.radioButtonTolNoTorqueTester.Name = "radioButtonTolNoTorqueTester";
            this.radioButtonTolNoTorqueTester.Size = new System.Drawing.Size(44, 20);
            this.radioButtonTolNoTorqueTester.Text = "No";
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.label22);
            this.panel16.Controls.Add(this.radioButtonModeYesTorqueTester);
            this.panel16.Controls.Add(this.radioButtonModeNoTorqueTester);
            this.panel16.Location = new System.Drawing.Point(180, 60);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(170, 50);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 3);
            this.label22.Name = "label22";
            this.label22.Text = "Mode";
            // 
            // radioButtonModeYesTorqueTester
            // 
            this.radioButtonModeYesTorqueTester.Checked = true;
            this.radioButtonModeYesTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.radioButtonModeYesTorqueTester.Name = "radioButtonModeYesTorqueTester";
            this.radioButtonModeYesTorqueTester.Size = new System.Drawing.Size(52, 20);
            this.radioButtonModeYesTorqueTester.Text = "Yes";
            // 
            // radioButtonModeNoTorqueTester
            // 
            this.radioButtonModeNoTorqueTester.Location = new System.Drawing.Point(80, 22);
            this.radioButtonModeNoTorqueTester.Name = "radioButtonModeNoTorqueTester";
            this.radioButtonModeNoTorqueTester.Size = new System.Drawing.Size(44, 20);
            this.radioButtonModeNoTorqueTester.Text = "No";
            // 
            // buttonSendKeysetsTorqueTester
            // 
            this.buttonSendKeysetsTorqueTester.Location = new System.Drawing.Point(5, 120);
            this.buttonSendKeysetsTorqueTester.Name = "buttonSendKeysetsTorqueTester";
            this.buttonSendKeysetsTorqueTester.Size = new System.Drawing.Size(170, 28);
            this.buttonSendKeysetsTorqueTester.Text = "Send Keysets";
            this.buttonSendKeysetsTorqueTester.Click += new System.EventHandler(this.buttonSendKeysetsTorqueTester_Click);
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.label21);
            this.panel15.Controls.Add(this.radioButtonFirstPeakTorqueTester);
            this.panel15.Controls.Add(this.radioButtonTrackTorqueTester);
            this.panel15.Controls.Add(this.radioButtonPeakTorqueTester);
            this.panel15.Location = new System.Drawing.Point(5, 158);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(345, 50);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 3);
            this.label21.Name = "label21";
            this.label21.Text = "Measuring Mode";
            // 
            // radioButtonFirstPeakTorqueTester
            // 
            this.radioButtonFirstPeakTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.radioButtonFirstPeakTorqueTester.Name = "radioButtonFirstPeakTorqueTester";
            this.radioButtonFirstPeakTorqueTester.Size = new System.Drawing.Size(100, 20);
            this.radioButtonFirstPeakTorqueTester.Text = "First Peak";
            this.radioButtonFirstPeakTorqueTester.CheckedChanged += new System.EventHandler(this.radioButtonFirstPeakTorqueTester_CheckedChanged);
            // 
            // radioButtonTrackTorqueTester
            // 
            this.radioButtonTrackTorqueTester.Location = new System.Drawing.Point(105, 22);
            this.radioButtonTrackTorqueTester.Name = "radioButtonTrackTorqueTester";
            this.radioButtonTrackTorqueTester.Size = new System.Drawing.Size(68, 20);
            this.radioButtonTrackTorqueTester.Text = "Track";
            this.radioButtonTrackTorqueTester.CheckedChanged += new System.EventHandler(this.radioButtonTrackTorqueTester_CheckedChanged);
            // 
            // radioButtonPeakTorqueTester
            // 
            this.radioButtonPeakTorqueTester.Location = new System.Drawing.Point(205, 22);
            this.radioButtonPeakTorqueTester.Name = "radioButtonPeakTorqueTester";
            this.radioButtonPeakTorqueTester.Size = new System.Drawing.Size(60, 20);
            this.radioButtonPeakTorqueTester.Text = "Peak";
            this.radioButtonPeakTorqueTester.CheckedChanged += new System.EventHandler(this.radioButtonPeakTorqueTester_CheckedChanged);
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.label26);
            this.panel20.Controls.Add(this.textBoxRowTorqueTester);
            this.panel20.Location = new System.Drawing.Point(5, 218);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(170, 50);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(5, 3);
            this.label26.Name = "label26";
            this.label26.Text = "Row";
            // 
            // textBoxRowTorqueTester
            // 
            this.textBoxRowTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.textBoxRowTorqueTester.Name = "textBoxRowTorqueTester";
            this.textBoxRowTorqueTester.Size = new System.Drawing.Size(155, 20);
            this.textBoxRowTorqueTester.Text = "1";
            // 
            // panel21
            // 
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add(this.label27);
            this.panel21.Controls.Add(this.textBoxColumnTorqueTester);
            this.panel21.Location = new System.Drawing.Point(180, 218);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(170, 50);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 3);
            this.label27.Name = "label27";
            this.label27.Text = "Column";
            // 
            // textBoxColumnTorqueTester
            // 
            this.textBoxColumnTorqueTester.Location = new System.Drawing.Point(5, 22);
            this.textBoxColumnTorqueTester.Name = "textBoxColumnTorqueTester";
            this.textBoxColumnTorqueTester.Size = new System.Drawing.Size(155, 20);
            this.textBoxColumnTorqueTester.Text = "A";
            // 
            // buttonResetCellsTorqueTester
            // 
            this.buttonResetCellsTorqueTester.Location = new System.Drawing.Point(5, 276);
            this.buttonResetCellsTorqueTester.Name = "buttonResetCellsTorqueTester";
            this.buttonResetCellsTorqueTester.Size = new System.Drawing.Size(250, 30);
            this.buttonResetCellsTorqueTester.Text = "Reset to Cells";
            this.buttonResetCellsTorqueTester.Click += new System.EventHandler(this.buttonResetCellsTorqueTester_Click);
            // 
            // panel22
            // 
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.label30);
            this.panel22.Controls.Add(this.radioButtonOffTorqueMeter);
            this.panel22.Controls.Add(this.radioButtonToleranceTorqueMeter);
            this.panel22.Controls.Add(this.radioButtonPercentTorqueMeter);
            this.panel22.Controls.Add(this.label29);
            this.panel22.Controls.Add(this.textBoxLowerLimitTorqueMeter);
            this.panel22.Controls.Add(this.label28);
            this.panel22.Controls.Add(this.textBoxUpperLimitTorqueMeter);
            this.panel22.Location = new System.Drawing.Point(5, 5);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(345, 115);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 3);
            this.label30.Name = "label30";
            this.label30.Text = "Limits";
            // 
            // radioButtonOffTorqueMeter
            // 
            this.radioButtonOffTorqueMeter.Checked = true;
            this.radioButtonOffTorqueMeter.Location = new System.Drawing.Point(5, 22);
            this.radioButtonOffTorqueMeter.Name = "radioButtonOffTorqueMeter";
            this.radioButtonOffTorqueMeter.Size = new System.Drawing.Size(52, 20);
            this.radioButtonOffTorqueMeter.Text = "Off";
            this.radioButtonOffTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonOffTorqueMeter_CheckedChanged);
            // 
            // radioButtonToleranceTorqueMeter
            // 
            this.radioButtonToleranceTorqueMeter.Location = new System.Drawing.Point(80, 22);
            this.radioButtonToleranceTorqueMeter.Name = "radioButtonToleranceTorqueMeter";
            this.radioButtonToleranceTorqueMeter.Size = new System.Drawing.Size(100, 20);
            this.radioButtonToleranceTorqueMeter.Text = "Tolerance";
            this.radioButtonToleranceTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonToleranceTorqueMeter_CheckedChanged);
            // 
            // radioButtonPercentTorqueMeter
            // 
            this.radioButtonPercentTorqueMeter.Location = new System.Drawing.Point(185, 22);
            this.radioButtonPercentTorqueMeter.Name = "radioButtonPercentTorqueMeter";
            this.radioButtonPercentTorqueMeter.Size = new System.Drawing.Size(84, 20);
            this.radioButtonPercentTorqueMeter.Text = "Percent";
            this.radioButtonPercentTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonPercentTorqueMeter_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(5, 55);
            this.label29.Name = "label29";
            this.label29.Text = "Lower Limit";
            // 
            // textBoxLowerLimitTorqueMeter
            // 
            this.textBoxLowerLimitTorqueMeter.Location = new System.Drawing.Point(110, 52);
            this.textBoxLowerLimitTorqueMeter.Name = "textBoxLowerLimitTorqueMeter";
            this.textBoxLowerLimitTorqueMeter.Size = new System.Drawing.Size(100, 20);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 85);
            this.label28.Name = "label28";
            this.label28.Text = "Upper Limit";
            // 
            // textBoxUpperLimitTorqueMeter
            // 
            this.textBoxUpperLimitTorqueMeter.Location = new System.Drawing.Point(110, 82);
            this.textBoxUpperLimitTorqueMeter.Name = "textBoxUpperLimitTorqueMeter";
            this.textBoxUpperLimitTorqueMeter.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonSendKeysetsTorqueMeter
            // 
            this.buttonSendKeysetsTorqueMeter.Location = new System.Drawing.Point(5, 125);
            this.buttonSendKeysetsTorqueMeter.Name = "buttonSendKeysetsTorqueMeter";
            this.buttonSendKeysetsTorqueMeter.Size = new System.Drawing.Size(170, 28);
            this.buttonSendKeysetsTorqueMeter.Text = "Send Keysets";
            this.buttonSendKeysetsTorqueMeter.Click += new System.EventHandler(this.buttonSendKeysetsTorqueMeter_Click);
            // 
            // panel23
            // 
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Controls.Add(this.label31);
            this.panel23.Controls.Add(this.radioButtonFirstPeakTorqueMeter);
            this.panel23.Controls.Add(this.radioButtonTrackTorqueMeter);
            this.panel23.Controls.Add(this.radioButtonPeakTorqueMeter);
            this.panel23.Location = new System.Drawing.Point(5, 163);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(345, 50);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(5, 3);
            this.label31.Name = "label31";
            this.label31.Text = "Measuring Mode";
            // 
            // radioButtonFirstPeakTorqueMeter
            // 
            this.radioButtonFirstPeakTorqueMeter.Location = new System.Drawing.Point(5, 22);
            this.radioButtonFirstPeakTorqueMeter.Name = "radioButtonFirstPeakTorqueMeter";
            this.radioButtonFirstPeakTorqueMeter.Size = new System.Drawing.Size(100, 20);
            this.radioButtonFirstPeakTorqueMeter.Text = "First Peak";
            this.radioButtonFirstPeakTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonFirstPeakTorqueMeter_CheckedChanged);
            // 
            // radioButtonTrackTorqueMeter
            // 
            this.radioButtonTrackTorqueMeter.Location = new System.Drawing.Point(105, 22);
            this.radioButtonTrackTorqueMeter.Name = "radioButtonTrackTorqueMeter";
            this.radioButtonTrackTorqueMeter.Size = new System.Drawing.Size(68, 20);
            this.radioButtonTrackTorqueMeter.Text = "Track";
            this.radioButtonTrackTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonTrackTorqueMeter_CheckedChanged);
            // 
            // radioButtonPeakTorqueMeter
            // 
            this.radioButtonPeakTorqueMeter.Location = new System.Drawing.Point(205, 22);
            this.radioButtonPeakTorqueMeter.Name = "radioButtonPeakTorqueMeter";
            this.radioButtonPeakTorqueMeter.Size = new System.Drawing.Size(60, 20);
            this.radioButtonPeakTorqueMeter.Text = "Peak";
            this.radioButtonPeakTorqueMeter.CheckedChanged += new System.EventHandler(this.radioButtonPeakTorqueMeter_CheckedChanged);
            // 
            // panel24
            // 
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.label32);
            this.panel24.Controls.Add(this.textBoxRowTorqueMeter);
            this.panel24.Location = new System.Drawing.Point(5, 223);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(170, 50);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 3);
            this.label32.Name = "label32";
            this.label32.Text = "Row";
            // 
            // textBoxRowTorqueMeter
            // 
            this.textBoxRowTorqueMeter.Location = new System.Drawing.Point(5, 22);
            this.textBoxRowTorqueMeter.Name = "textBoxRowTorqueMeter";
            this.textBoxRowTorqueMeter.Size = new System.Drawing.Size(155, 20);
            this.textBoxRowTorqueMeter.Text = "1";
            // 
            // panel25
            // 
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Controls.Add(this.label33);
            this.panel25.Controls.Add(this.textBoxColumnTorqueMeter);
            this.panel25.Location = new System.Drawing.Point(180, 223);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(170, 50);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(5, 3);
            this.label33.Name = "label33";
            this.label33.Text = "Column";
            // 
            // textBoxColumnTorqueMeter
            // 
            this.textBoxColumnTorqueMeter.Location = new System.Drawing.Point(5, 22);
            this.textBoxColumnTorqueMeter.Name = "textBoxColumnTorqueMeter";
            this.textBoxColumnTorqueMeter.Size = new System.Drawing.Size(155, 20);
            this.textBoxColumnTorqueMeter.Text = "A";
            // 
            // buttonResetCellsTorqueMeter
            // 
            this.buttonResetCellsTorqueMeter.Location = new System.Drawing.Point(5, 281);
            this.buttonResetCellsTorqueMeter.Name = "buttonResetCellsTorqueMeter";
            this.buttonResetCellsTorqueMeter.Size = new System.Drawing.Size(250, 30);
            this.buttonResetCellsTorqueMeter.Text = "Reset to Cells";
            this.buttonResetCellsTorqueMeter.Click += new System.EventHandler(this.buttonResetCellsTorqueMeter_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1000, 715);
            this.Controls.Add(this.panelTorqueMeter);
            this.Controls.Add(this.panelTorqueTester);
            this.Controls.Add(this.panelWrench);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.listBoxData);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commander";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panelWrench.ResumeLayout(false);
            this.panelWrench.PerformLayout();
            this.panelTorqueTester.ResumeLayout(false);
            this.panelTorqueTester.PerformLayout();
            this.panelTorqueMeter.ResumeLayout(false);
            this.panelTorqueMeter.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
