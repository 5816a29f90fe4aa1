namespace DalleNo
{
	partial class Main_Form
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl0 = new System.Windows.Forms.TabControl();
			this.lnkInstructions = new System.Windows.Forms.LinkLabel();
			this.lnkDownloadDrivers = new System.Windows.Forms.LinkLabel();
			this.lnkAbout = new System.Windows.Forms.LinkLabel();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.lblComPort = new System.Windows.Forms.Label();
			this.cmbComPort = new System.Windows.Forms.ComboBox();
			this.pbLEDoff = new System.Windows.Forms.PictureBox();
			this.pbLEDon = new System.Windows.Forms.PictureBox();
			this.cmbBaudRate = new System.Windows.Forms.ComboBox();
			this.bnOpenClose = new System.Windows.Forms.Button();
			this.rtbState = new System.Windows.Forms.RichTextBox();
			this.grpESCtype = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.cmbESCVersion = new System.Windows.Forms.ComboBox();
			this.btnWriteToESC = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.lnkDefault = new System.Windows.Forms.LinkLabel();
			this.btnData = new System.Windows.Forms.Button();
			this.lblHide = new System.Windows.Forms.Label();
			this.grpSetting = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grpTiming = new System.Windows.Forms.GroupBox();
			this.rbnTiming0 = new System.Windows.Forms.RadioButton();
			this.rbnTiming5 = new System.Windows.Forms.RadioButton();
			this.rbnTiming10 = new System.Windows.Forms.RadioButton();
			this.rbnTiming15 = new System.Windows.Forms.RadioButton();
			this.rbnTiming20 = new System.Windows.Forms.RadioButton();
			this.rbnTiming25 = new System.Windows.Forms.RadioButton();
			this.rbnTiming30 = new System.Windows.Forms.RadioButton();
			this.rbnTimingOther = new System.Windows.Forms.RadioButton();
			this.nmTimingDegree = new System.Windows.Forms.NumericUpDown();
			this.grpDragBrake = new System.Windows.Forms.GroupBox();
			this.rbnPFBrakeOFF = new System.Windows.Forms.RadioButton();
			this.rbnPFBrakeExtraSoft = new System.Windows.Forms.RadioButton();
			this.rbnPFBrakeSoft = new System.Windows.Forms.RadioButton();
			this.rbnPFBrakeMedium = new System.Windows.Forms.RadioButton();
			this.rbnPFBrakeHard = new System.Windows.Forms.RadioButton();
			this.rbnPFBrakeExtraHard = new System.Windows.Forms.RadioButton();
			this.grpABSBraking = new System.Windows.Forms.GroupBox();
			this.rbnABS0 = new System.Windows.Forms.RadioButton();
			this.rbnABS10 = new System.Windows.Forms.RadioButton();
			this.rbnABS20 = new System.Windows.Forms.RadioButton();
			this.rbnABS30 = new System.Windows.Forms.RadioButton();
			this.rbnABS40 = new System.Windows.Forms.RadioButton();
			this.rbnABS50 = new System.Windows.Forms.RadioButton();
			this.rbnABS60 = new System.Windows.Forms.RadioButton();
			this.rbnABS70 = new System.Windows.Forms.RadioButton();
			this.rbnABS80 = new System.Windows.Forms.RadioButton();
			this.rbnABS90 = new System.Windows.Forms.RadioButton();
			this.rbnABS100 = new System.Windows.Forms.RadioButton();
			this.rbnABSother = new System.Windows.Forms.RadioButton();
			this.lblBrake1 = new System.Windows.Forms.Label();
			this.nmBrake = new System.Windows.Forms.NumericUpDown();
			this.lblBrake2 = new System.Windows.Forms.Label();
			this.grpMotorPole = new System.Windows.Forms.GroupBox();
			this.rbn2to4 = new System.Windows.Forms.RadioButton();
			this.rbn6to10 = new System.Windows.Forms.RadioButton();
			this.rbn12to14 = new System.Windows.Forms.RadioButton();
			this.grpHeliMode = new System.Windows.Forms.GroupBox();
			this.rbnHeliNormal = new System.Windows.Forms.RadioButton();
			this.rbnHeliConRPM = new System.Windows.Forms.RadioButton();
			this.grpReverse = new System.Windows.Forms.GroupBox();
			this.rbnReverseOn = new System.Windows.Forms.RadioButton();
			this.rbnReverseOff = new System.Windows.Forms.RadioButton();
			this.grpFrequency = new System.Windows.Forms.GroupBox();
			this.rbn8khz = new System.Windows.Forms.RadioButton();
			this.rbn16khz = new System.Windows.Forms.RadioButton();
			this.rbn32khz = new System.Windows.Forms.RadioButton();
			this.grpAcceleration = new System.Windows.Forms.GroupBox();
			this.rbnExtraSoft = new System.Windows.Forms.RadioButton();
			this.rbnSoft = new System.Windows.Forms.RadioButton();
			this.rbnMedium = new System.Windows.Forms.RadioButton();
			this.rbnHard = new System.Windows.Forms.RadioButton();
			this.rbnExtraHard = new System.Windows.Forms.RadioButton();
			this.grpStartPower = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbStartPower = new System.Windows.Forms.ComboBox();
			this.grpRotation = new System.Windows.Forms.GroupBox();
			this.rbnRotationLeft = new System.Windows.Forms.RadioButton();
			this.rbnRotationRight = new System.Windows.Forms.RadioButton();
			this.grpTimingMonitor = new System.Windows.Forms.GroupBox();
			this.rbnMonitorOn = new System.Windows.Forms.RadioButton();
			this.rbnMonitorOff = new System.Windows.Forms.RadioButton();
			this.grpMotorTest = new System.Windows.Forms.GroupBox();
			this.rbnTestOn = new System.Windows.Forms.RadioButton();
			this.rbnTestOff = new System.Windows.Forms.RadioButton();
			this.grpBatteryConfiguration = new System.Windows.Forms.GroupBox();
			this.rbnNimh = new System.Windows.Forms.RadioButton();
			this.rbnLipo = new System.Windows.Forms.RadioButton();
			this.rbnLiFe = new System.Windows.Forms.RadioButton();
			this.lblCutOffVoltage = new System.Windows.Forms.Label();
			this.cmbCutOffLi = new System.Windows.Forms.ComboBox();
			this.cmbCutOffNi = new System.Windows.Forms.ComboBox();
			this.cmbCutOffFe = new System.Windows.Forms.ComboBox();
			this.lblCellCount = new System.Windows.Forms.Label();
			this.cmbCellCount = new System.Windows.Forms.ComboBox();
			this.grpLVC = new System.Windows.Forms.GroupBox();
			this.rbnSlowCutOff = new System.Windows.Forms.RadioButton();
			this.rbnHardCutOff = new System.Windows.Forms.RadioButton();
			this.grpThrottleCurve = new System.Windows.Forms.GroupBox();
			this.rbnLinear = new System.Windows.Forms.RadioButton();
			this.rbnExponential = new System.Windows.Forms.RadioButton();
			this.rbnLogarithmical = new System.Windows.Forms.RadioButton();
			this.grpIniEnd = new System.Windows.Forms.GroupBox();
			this.lblIniPoint = new System.Windows.Forms.Label();
			this.cmbIniPoint = new System.Windows.Forms.ComboBox();
			this.lblEndPoint = new System.Windows.Forms.Label();
			this.cmbEndPoint = new System.Windows.Forms.ComboBox();
			this.grpForwardRev = new System.Windows.Forms.GroupBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.cmbForPoint = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.cmbRevPoint = new System.Windows.Forms.ComboBox();
			this.grpPowerLimiting = new System.Windows.Forms.GroupBox();
			this.lblForward = new System.Windows.Forms.Label();
			this.cmbPowerLimitFor = new System.Windows.Forms.ComboBox();
			this.lblReverse = new System.Windows.Forms.Label();
			this.cmbPowerLimitRev = new System.Windows.Forms.ComboBox();
			this.grpDelayTime = new System.Windows.Forms.GroupBox();
			this.lblDelayTime = new System.Windows.Forms.Label();
			this.cmbDelay = new System.Windows.Forms.ComboBox();
			this.bnOpenLocalFile = new System.Windows.Forms.Button();
			this.cmdFlash = new System.Windows.Forms.Button();
			this.cmbFile = new System.Windows.Forms.ComboBox();
			this.bnOpenNetFile = new System.Windows.Forms.Button();
			this.bnWrite = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblBar = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.RichTextBox();
			this.Hextxt = new System.Windows.Forms.RichTextBox();
			this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timerOnTime = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// tabControl0
			// 
			this.tabControl0.Controls.Add(this.tabPage10);
			this.tabControl0.Controls.Add(this.tabPage11);
			this.tabControl0.Location = new System.Drawing.Point(0, 0);
			this.tabControl0.Size = new System.Drawing.Size(699, 565);
			this.tabControl0.TabIndex = 0;
			this.tabControl0.SelectedIndexChanged += new System.EventHandler(this.tabControl0_SelectedIndexChanged);
			// 
			// lnkInstructions
			// 
			this.lnkInstructions.Location = new System.Drawing.Point(10, 570);
			this.lnkInstructions.Size = new System.Drawing.Size(110, 17);
			this.lnkInstructions.TabIndex = 1;
			this.lnkInstructions.Text = "Instructions";
			this.lnkInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInstructions_LinkClicked);
			// 
			// lnkDownloadDrivers
			// 
			this.lnkDownloadDrivers.Location = new System.Drawing.Point(130, 570);
			this.lnkDownloadDrivers.Size = new System.Drawing.Size(130, 17);
			this.lnkDownloadDrivers.TabIndex = 2;
			this.lnkDownloadDrivers.Text = "Download drivers";
			this.lnkDownloadDrivers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownloadDrivers_LinkClicked);
			// 
			// lnkAbout
			// 
			this.lnkAbout.Location = new System.Drawing.Point(270, 570);
			this.lnkAbout.Size = new System.Drawing.Size(80, 17);
			this.lnkAbout.TabIndex = 3;
			this.lnkAbout.Text = "About";
			this.lnkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAbout_LinkClicked_1);
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.lblComPort);
			this.tabPage10.Controls.Add(this.cmbComPort);
			this.tabPage10.Controls.Add(this.pbLEDoff);
			this.tabPage10.Controls.Add(this.pbLEDon);
			this.tabPage10.Controls.Add(this.cmbBaudRate);
			this.tabPage10.Controls.Add(this.bnOpenClose);
			this.tabPage10.Controls.Add(this.rtbState);
			this.tabPage10.Controls.Add(this.grpESCtype);
			this.tabPage10.Controls.Add(this.btnWriteToESC);
			this.tabPage10.Controls.Add(this.button7);
			this.tabPage10.Controls.Add(this.lnkDefault);
			this.tabPage10.Controls.Add(this.btnData);
			this.tabPage10.Controls.Add(this.lblHide);
			this.tabPage10.Controls.Add(this.grpSetting);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Size = new System.Drawing.Size(691, 539);
			this.tabPage10.TabIndex = 0;
			this.tabPage10.Text = "ESC settings";
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.bnOpenLocalFile);
			this.tabPage11.Controls.Add(this.cmdFlash);
			this.tabPage11.Controls.Add(this.cmbFile);
			this.tabPage11.Controls.Add(this.bnOpenNetFile);
			this.tabPage11.Controls.Add(this.bnWrite);
			this.tabPage11.Controls.Add(this.progressBar1);
			this.tabPage11.Controls.Add(this.lblBar);
			this.tabPage11.Controls.Add(this.txtFile);
			this.tabPage11.Controls.Add(this.Hextxt);
			this.tabPage11.Location = new System.Drawing.Point(4, 22);
			this.tabPage11.Size = new System.Drawing.Size(691, 539);
			this.tabPage11.TabIndex = 1;
			this.tabPage11.Text = "Firmware update";
			// 
			// lblComPort
			// 
			this.lblComPort.Location = new System.Drawing.Point(6, 11);
			this.lblComPort.Size = new System.Drawing.Size(60, 17);
			this.lblComPort.TabIndex = 0;
			this.lblComPort.Text = "COM port:";
			// 
			// cmbComPort
			// 
			this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbComPort.Location = new System.Drawing.Point(70, 8);
			this.cmbComPort.Size = new System.Drawing.Size(110, 21);
			this.cmbComPort.TabIndex = 1;
			this.cmbComPort.SelectedIndexChanged += new System.EventHandler(this.cmbComPort_SelectedIndexChanged);
			// 
			// pbLEDoff
			// 
			this.pbLEDoff.BackColor = System.Drawing.Color.Red;
			this.pbLEDoff.Location = new System.Drawing.Point(186, 10);
			this.pbLEDoff.Size = new System.Drawing.Size(16, 16);
			this.pbLEDoff.TabIndex = 2;
			// 
			// pbLEDon
			// 
			this.pbLEDon.BackColor = System.Drawing.Color.Lime;
			this.pbLEDon.Location = new System.Drawing.Point(186, 10);
			this.pbLEDon.Size = new System.Drawing.Size(16, 16);
			this.pbLEDon.TabIndex = 3;
			this.pbLEDon.Visible = false;
			// 
			// cmbBaudRate
			// 
			this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBaudRate.Location = new System.Drawing.Point(70, 35);
			this.cmbBaudRate.Size = new System.Drawing.Size(110, 21);
			this.cmbBaudRate.TabIndex = 4;
			// 
			// bnOpenClose
			// 
			this.bnOpenClose.Location = new System.Drawing.Point(186, 34);
			this.bnOpenClose.Size = new System.Drawing.Size(56, 23);
			this.bnOpenClose.TabIndex = 5;
			this.bnOpenClose.Text = "Close";
			this.bnOpenClose.Visible = false;
			this.bnOpenClose.Click += new System.EventHandler(this.bnOpenClose_Click);
			// 
			// rtbState
			// 
			this.rtbState.Location = new System.Drawing.Point(6, 62);
			this.rtbState.Size = new System.Drawing.Size(236, 150);
			this.rtbState.TabIndex = 6;
			this.rtbState.Text = "";
			// 
			// grpESCtype
			// 
			this.grpESCtype.Controls.Add(this.Label2);
			this.grpESCtype.Controls.Add(this.cmbESCVersion);
			this.grpESCtype.Location = new System.Drawing.Point(6, 216);
			this.grpESCtype.Size = new System.Drawing.Size(236, 50);
			this.grpESCtype.TabIndex = 7;
			this.grpESCtype.Text = "ESC type";
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(8, 22);
			this.Label2.Size = new System.Drawing.Size(60, 17);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Type:";
			// 
			// cmbESCVersion
			// 
			this.cmbESCVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbESCVersion.Location = new System.Drawing.Point(70, 19);
			this.cmbESCVersion.Size = new System.Drawing.Size(156, 21);
			this.cmbESCVersion.TabIndex = 1;
			this.cmbESCVersion.SelectedIndexChanged += new System.EventHandler(this.cmbESCVersion_SelectedIndexChanged);
			// 
			// btnWriteToESC
			// 
			this.btnWriteToESC.Enabled = false;
			this.btnWriteToESC.Location = new System.Drawing.Point(6, 274);
			this.btnWriteToESC.Size = new System.Drawing.Size(236, 30);
			this.btnWriteToESC.TabIndex = 8;
			this.btnWriteToESC.Text = "Write to ESC";
			this.btnWriteToESC.Click += new System.EventHandler(this.btnWriteToESC_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(6, 310);
			this.button7.Size = new System.Drawing.Size(236, 25);
			this.button7.TabIndex = 9;
			this.button7.Text = "Load default values";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// lnkDefault
			// 
			this.lnkDefault.Location = new System.Drawing.Point(6, 342);
			this.lnkDefault.Size = new System.Drawing.Size(110, 17);
			this.lnkDefault.TabIndex = 10;
			this.lnkDefault.Text = "Default values";
			this.lnkDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDefault_LinkClicked);
			// 
			// btnData
			// 
			this.btnData.Location = new System.Drawing.Point(142, 338);
			this.btnData.Size = new System.Drawing.Size(100, 23);
			this.btnData.TabIndex = 11;
			this.btnData.Text = "Data";
			this.btnData.Click += new System.EventHandler(this.btnData_Click);
			// 
			// lblHide
			// 
			this.lblHide.Location = new System.Drawing.Point(6, 368);
			this.lblHide.Size = new System.Drawing.Size(236, 165);
			this.lblHide.TabIndex = 12;
			this.lblHide.Text = "";
			this.lblHide.Visible = false;
			// 
			// grpSetting
			// 
			this.grpSetting.Controls.Add(this.tabControl1);
			this.grpSetting.Location = new System.Drawing.Point(248, 4);
			this.grpSetting.Size = new System.Drawing.Size(437, 530);
			this.grpSetting.TabIndex = 13;
			this.grpSetting.Text = "Settings";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(6, 18);
			this.tabControl1.Size = new System.Drawing.Size(425, 506);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.grpTiming);
			this.tabPage1.Controls.Add(this.grpDragBrake);
			this.tabPage1.Controls.Add(this.grpABSBraking);
			this.tabPage1.Controls.Add(this.grpMotorPole);
			this.tabPage1.Controls.Add(this.grpHeliMode);
			this.tabPage1.Controls.Add(this.grpReverse);
			this.tabPage1.Controls.Add(this.grpFrequency);
			this.tabPage1.Controls.Add(this.grpAcceleration);
			this.tabPage1.Controls.Add(this.grpStartPower);
			this.tabPage1.Controls.Add(this.grpRotation);
			this.tabPage1.Controls.Add(this.grpTimingMonitor);
			this.tabPage1.Controls.Add(this.grpMotorTest);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Size = new System.Drawing.Size(417, 480);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Motor";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.grpBatteryConfiguration);
			this.tabPage2.Controls.Add(this.grpLVC);
			this.tabPage2.Controls.Add(this.grpThrottleCurve);
			this.tabPage2.Controls.Add(this.grpIniEnd);
			this.tabPage2.Controls.Add(this.grpForwardRev);
			this.tabPage2.Controls.Add(this.grpPowerLimiting);
			this.tabPage2.Controls.Add(this.grpDelayTime);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Size = new System.Drawing.Size(417, 480);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Battery and throttle";
			// 
			// grpTiming
			// 
			this.grpTiming.Controls.Add(this.rbnTiming0);
			this.grpTiming.Controls.Add(this.rbnTiming5);
			this.grpTiming.Controls.Add(this.rbnTiming10);
			this.grpTiming.Controls.Add(this.rbnTiming15);
			this.grpTiming.Controls.Add(this.rbnTiming20);
			this.grpTiming.Controls.Add(this.rbnTiming25);
			this.grpTiming.Controls.Add(this.rbnTiming30);
			this.grpTiming.Controls.Add(this.rbnTimingOther);
			this.grpTiming.Controls.Add(this.nmTimingDegree);
			this.grpTiming.Location = new System.Drawing.Point(3, 3);
			this.grpTiming.Size = new System.Drawing.Size(200, 150);
			this.grpTiming.TabIndex = 0;
			this.grpTiming.Text = "Motor timing";
			// 
			// rbnTiming0
			// 
			this.rbnTiming0.Location = new System.Drawing.Point(8, 18);
			this.rbnTiming0.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming0.TabIndex = 0;
			this.rbnTiming0.Text = "0°";
			// 
			// rbnTiming5
			// 
			this.rbnTiming5.Location = new System.Drawing.Point(8, 40);
			this.rbnTiming5.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming5.TabIndex = 1;
			this.rbnTiming5.Text = "5°";
			// 
			// rbnTiming10
			// 
			this.rbnTiming10.Location = new System.Drawing.Point(8, 62);
			this.rbnTiming10.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming10.TabIndex = 2;
			this.rbnTiming10.Text = "10°";
			// 
			// rbnTiming15
			// 
			this.rbnTiming15.Location = new System.Drawing.Point(8, 84);
			this.rbnTiming15.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming15.TabIndex = 3;
			this.rbnTiming15.Text = "15°";
			// 
			// rbnTiming20
			// 
			this.rbnTiming20.Location = new System.Drawing.Point(100, 18);
			this.rbnTiming20.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming20.TabIndex = 4;
			this.rbnTiming20.Text = "20°";
			// 
			// rbnTiming25
			// 
			this.rbnTiming25.Location = new System.Drawing.Point(100, 40);
			this.rbnTiming25.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming25.TabIndex = 5;
			this.rbnTiming25.Text = "25°";
			// 
			// rbnTiming30
			// 
			this.rbnTiming30.Location = new System.Drawing.Point(100, 62);
			this.rbnTiming30.Size = new System.Drawing.Size(90, 17);
			this.rbnTiming30.TabIndex = 6;
			this.rbnTiming30.Text = "30°";
			// 
			// rbnTimingOther
			// 
			this.rbnTimingOther.Location = new System.Drawing.Point(100, 84);
			this.rbnTimingOther.Size = new System.Drawing.Size(90, 17);
			this.rbnTimingOther.TabIndex = 7;
			this.rbnTimingOther.Text = "Other";
			this.rbnTimingOther.CheckedChanged += new System.EventHandler(this.rbnTimingOther_CheckedChanged);
			// 
			// nmTimingDegree
			// 
			this.nmTimingDegree.Enabled = false;
			this.nmTimingDegree.Location = new System.Drawing.Point(100, 112);
			this.nmTimingDegree.Maximum = new decimal(new int[] {30, 0, 0, 0});
			this.nmTimingDegree.Size = new System.Drawing.Size(60, 20);
			this.nmTimingDegree.TabIndex = 8;
			// 
			// grpDragBrake
			// 
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeOFF);
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeExtraSoft);
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeSoft);
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeMedium);
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeHard);
			this.grpDragBrake.Controls.Add(this.rbnPFBrakeExtraHard);
			this.grpDragBrake.Location = new System.Drawing.Point(209, 3);
			this.grpDragBrake.Size = new System.Drawing.Size(205, 150);
			this.grpDragBrake.TabIndex = 1;
			this.grpDragBrake.Text = "Drag brake";
			// 
			// rbnPFBrakeOFF
			// 
			this.rbnPFBrakeOFF.Location = new System.Drawing.Point(8, 18);
			this.rbnPFBrakeOFF.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeOFF.TabIndex = 0;
			this.rbnPFBrakeOFF.Text = "Off";
			// 
			// rbnPFBrakeExtraSoft
			// 
			this.rbnPFBrakeExtraSoft.Location = new System.Drawing.Point(8, 40);
			this.rbnPFBrakeExtraSoft.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeExtraSoft.TabIndex = 1;
			this.rbnPFBrakeExtraSoft.Text = "Extra soft";
			// 
			// rbnPFBrakeSoft
			// 
			this.rbnPFBrakeSoft.Location = new System.Drawing.Point(8, 62);
			this.rbnPFBrakeSoft.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeSoft.TabIndex = 2;
			this.rbnPFBrakeSoft.Text = "Soft";
			// 
			// rbnPFBrakeMedium
			// 
			this.rbnPFBrakeMedium.Location = new System.Drawing.Point(104, 18);
			this.rbnPFBrakeMedium.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeMedium.TabIndex = 3;
			this.rbnPFBrakeMedium.Text = "Medium";
			// 
			// rbnPFBrakeHard
			// 
			this.rbnPFBrakeHard.Location = new System.Drawing.Point(104, 40);
			this.rbnPFBrakeHard.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeHard.TabIndex = 4;
			this.rbnPFBrakeHard.Text = "Hard";
			// 
			// rbnPFBrakeExtraHard
			// 
			this.rbnPFBrakeExtraHard.Location = new System.Drawing.Point(104, 62);
			this.rbnPFBrakeExtraHard.Size = new System.Drawing.Size(90, 17);
			this.rbnPFBrakeExtraHard.TabIndex = 5;
			this.rbnPFBrakeExtraHard.Text = "Extra hard";
			// 
			// grpABSBraking
			// 
			this.grpABSBraking.Controls.Add(this.rbnABS0);
			this.grpABSBraking.Controls.Add(this.rbnABS10);
			this.grpABSBraking.Controls.Add(this.rbnABS20);
			this.grpABSBraking.Controls.Add(this.rbnABS30);
			this.grpABSBraking.Controls.Add(this.rbnABS40);
			this.grpABSBraking.Controls.Add(this.rbnABS50);
			this.grpABSBraking.Controls.Add(this.rbnABS60);
			this.grpABSBraking.Controls.Add(this.rbnABS70);
			this.grpABSBraking.Controls.Add(this.rbnABS80);
			this.grpABSBraking.Controls.Add(this.rbnABS90);
			this.grpABSBraking.Controls.Add(this.rbnABS100);
			this.grpABSBraking.Controls.Add(this.rbnABSother);
			this.grpABSBraking.Controls.Add(this.lblBrake1);
			this.grpABSBraking.Controls.Add(this.nmBrake);
			this.grpABSBraking.Controls.Add(this.lblBrake2);
			this.grpABSBraking.Location = new System.Drawing.Point(209, 3);
			this.grpABSBraking.Size = new System.Drawing.Size(205, 150);
			this.grpABSBraking.TabIndex = 2;
			this.grpABSBraking.Text = "ABS braking";
			// 
			// rbnABS0
			// 
			this.rbnABS0.Location = new System.Drawing.Point(8, 18);
			this.rbnABS0.Size = new System.Drawing.Size(60, 17);
			this.rbnABS0.TabIndex = 0;
			this.rbnABS0.Text = "0%";
			this.rbnABS0.CheckedChanged += new System.EventHandler(this.rbnABS0_CheckedChanged);
			// 
			// rbnABS10
			// 
			this.rbnABS10.Location = new System.Drawing.Point(8, 40);
			this.rbnABS10.Size = new System.Drawing.Size(60, 17);
			this.rbnABS10.TabIndex = 1;
			this.rbnABS10.Text = "10%";
			this.rbnABS10.CheckedChanged += new System.EventHandler(this.rbnABS10_CheckedChanged);
			// 
			// rbnABS20
			// 
			this.rbnABS20.Location = new System.Drawing.Point(8, 62);
			this.rbnABS20.Size = new System.Drawing.Size(60, 17);
			this.rbnABS20.TabIndex = 2;
			this.rbnABS20.Text = "20%";
			this.rbnABS20.CheckedChanged += new System.EventHandler(this.rbnABS20_CheckedChanged);
			// 
			// rbnABS30
			// 
			this.rbnABS30.Location = new System.Drawing.Point(8, 84);
			this.rbnABS30.Size = new System.Drawing.Size(60, 17);
			this.rbnABS30.TabIndex = 3;
			this.rbnABS30.Text = "30%";
			this.rbnABS30.CheckedChanged += new System.EventHandler(this.rbnABS30_CheckedChanged);
			// 
			// rbnABS40
			// 
			this.rbnABS40.Location = new System.Drawing.Point(72, 18);
			this.rbnABS40.Size = new System.Drawing.Size(60, 17);
			this.rbnABS40.TabIndex = 4;
			this.rbnABS40.Text = "40%";
			this.rbnABS40.CheckedChanged += new System.EventHandler(this.rbnABS40_CheckedChanged);
			// 
			// rbnABS50
			// 
			this.rbnABS50.Location = new System.Drawing.Point(72, 40);
			this.rbnABS50.Size = new System.Drawing.Size(60, 17);
			this.rbnABS50.TabIndex = 5;
			this.rbnABS50.Text = "50%";
			this.rbnABS50.CheckedChanged += new System.EventHandler(this.rbnABS50_CheckedChanged);
			// 
			// rbnABS60
			// 
			this.rbnABS60.Location = new System.Drawing.Point(72, 62);
			this.rbnABS60.Size = new System.Drawing.Size(60, 17);
			this.rbnABS60.TabIndex = 6;
			this.rbnABS60.Text = "60%";
			this.rbnABS60.CheckedChanged += new System.EventHandler(this.rbnABS60_CheckedChanged);
			// 
			// rbnABS70
			// 
			this.rbnABS70.Location = new System.Drawing.Point(72, 84);
			this.rbnABS70.Size = new System.Drawing.Size(60, 17);
			this.rbnABS70.TabIndex = 7;
			this.rbnABS70.Text = "70%";
			this.rbnABS70.CheckedChanged += new System.EventHandler(this.rbnABS70_CheckedChanged);
			// 
			// rbnABS80
			// 
			this.rbnABS80.Location = new System.Drawing.Point(136, 18);
			this.rbnABS80.Size = new System.Drawing.Size(60, 17);
			this.rbnABS80.TabIndex = 8;
			this.rbnABS80.Text = "80%";
			this.rbnABS80.CheckedChanged += new System.EventHandler(this.rbnABS80_CheckedChanged);
			// 
			// rbnABS90
			// 
			this.rbnABS90.Location = new System.Drawing.Point(136, 40);
			this.rbnABS90.Size = new System.Drawing.Size(60, 17);
			this.rbnABS90.TabIndex = 9;
			this.rbnABS90.Text = "90%";
			this.rbnABS90.CheckedChanged += new System.EventHandler(this.rbnABS90_CheckedChanged);
			// 
			// rbnABS100
			// 
			this.rbnABS100.Location = new System.Drawing.Point(136, 62);
			this.rbnABS100.Size = new System.Drawing.Size(60, 17);
			this.rbnABS100.TabIndex = 10;
			this.rbnABS100.Text = "100%";
			this.rbnABS100.CheckedChanged += new System.EventHandler(this.rbnABS100_CheckedChanged);
			// 
			// rbnABSother
			// 
			this.rbnABSother.Location = new System.Drawing.Point(136, 84);
			this.rbnABSother.Size = new System.Drawing.Size(60, 17);
			this.rbnABSother.TabIndex = 11;
			this.rbnABSother.Text = "Other";
			this.rbnABSother.CheckedChanged += new System.EventHandler(this.rbnABSother_CheckedChanged);
			// 
			// lblBrake1
			// 
			this.lblBrake1.Location = new System.Drawing.Point(8, 115);
			this.lblBrake1.Size = new System.Drawing.Size(44, 17);
			this.lblBrake1.TabIndex = 12;
			this.lblBrake1.Text = "Brake:";
			// 
			// nmBrake
			// 
			this.nmBrake.Enabled = false;
			this.nmBrake.Location = new System.Drawing.Point(56, 112);
			this.nmBrake.Size = new System.Drawing.Size(60, 20);
			this.nmBrake.TabIndex = 13;
			// 
			// lblBrake2
			// 
			this.lblBrake2.Location = new System.Drawing.Point(120, 115);
			this.lblBrake2.Size = new System.Drawing.Size(20, 17);
			this.lblBrake2.TabIndex = 14;
			this.lblBrake2.Text = "%";
			// 
			// grpMotorPole
			// 
			this.grpMotorPole.Controls.Add(this.rbn2to4);
			this.grpMotorPole.Controls.Add(this.rbn6to10);
			this.grpMotorPole.Controls.Add(this.rbn12to14);
			this.grpMotorPole.Location = new System.Drawing.Point(3, 156);
			this.grpMotorPole.Size = new System.Drawing.Size(200, 74);
			this.grpMotorPole.TabIndex = 3;
			this.grpMotorPole.Text = "Motor poles";
			// 
			// rbn2to4
			// 
			this.rbn2to4.Location = new System.Drawing.Point(8, 16);
			this.rbn2to4.Size = new System.Drawing.Size(120, 17);
			this.rbn2to4.TabIndex = 0;
			this.rbn2to4.Text = "2-4 poles";
			// 
			// rbn6to10
			// 
			this.rbn6to10.Location = new System.Drawing.Point(8, 34);
			this.rbn6to10.Size = new System.Drawing.Size(120, 17);
			this.rbn6to10.TabIndex = 1;
			this.rbn6to10.Text = "6-10 poles";
			// 
			// rbn12to14
			// 
			this.rbn12to14.Location = new System.Drawing.Point(8, 52);
			this.rbn12to14.Size = new System.Drawing.Size(120, 17);
			this.rbn12to14.TabIndex = 2;
			this.rbn12to14.Text = "12-14 poles";
			// 
			// grpHeliMode
			// 
			this.grpHeliMode.Controls.Add(this.rbnHeliNormal);
			this.grpHeliMode.Controls.Add(this.rbnHeliConRPM);
			this.grpHeliMode.Location = new System.Drawing.Point(209, 156);
			this.grpHeliMode.Size = new System.Drawing.Size(205, 74);
			this.grpHeliMode.TabIndex = 4;
			this.grpHeliMode.Text = "Heli mode";
			// 
			// rbnHeliNormal
			// 
			this.rbnHeliNormal.Location = new System.Drawing.Point(8, 18);
			this.rbnHeliNormal.Size = new System.Drawing.Size(150, 17);
			this.rbnHeliNormal.TabIndex = 0;
			this.rbnHeliNormal.Text = "Normal";
			// 
			// rbnHeliConRPM
			// 
			this.rbnHeliConRPM.Location = new System.Drawing.Point(8, 40);
			this.rbnHeliConRPM.Size = new System.Drawing.Size(150, 17);
			this.rbnHeliConRPM.TabIndex = 1;
			this.rbnHeliConRPM.Text = "Constant RPM";
			// 
			// grpReverse
			// 
			this.grpReverse.Controls.Add(this.rbnReverseOn);
			this.grpReverse.Controls.Add(this.rbnReverseOff);
			this.grpReverse.Location = new System.Drawing.Point(3, 233);
			this.grpReverse.Size = new System.Drawing.Size(200, 50);
			this.grpReverse.TabIndex = 5;
			this.grpReverse.Text = "Reverse";
			// 
			// rbnReverseOn
			// 
			this.rbnReverseOn.Location = new System.Drawing.Point(8, 20);
			this.rbnReverseOn.Size = new System.Drawing.Size(90, 17);
			this.rbnReverseOn.TabIndex = 0;
			this.rbnReverseOn.Text = "On";
			// 
			// rbnReverseOff
			// 
			this.rbnReverseOff.Location = new System.Drawing.Point(100, 20);
			this.rbnReverseOff.Size = new System.Drawing.Size(90, 17);
			this.rbnReverseOff.TabIndex = 1;
			this.rbnReverseOff.Text = "Off";
			// 
			// grpFrequency
			// 
			this.grpFrequency.Controls.Add(this.rbn8khz);
			this.grpFrequency.Controls.Add(this.rbn16khz);
			this.grpFrequency.Controls.Add(this.rbn32khz);
			this.grpFrequency.Location = new System.Drawing.Point(209, 233);
			this.grpFrequency.Size = new System.Drawing.Size(205, 50);
			this.grpFrequency.TabIndex = 6;
			this.grpFrequency.Text = "PWM frequency";
			// 
			// rbn8khz
			// 
			this.rbn8khz.Location = new System.Drawing.Point(8, 20);
			this.rbn8khz.Size = new System.Drawing.Size(62, 17);
			this.rbn8khz.TabIndex = 0;
			this.rbn8khz.Text = "8 kHz";
			// 
			// rbn16khz
			// 
			this.rbn16khz.Location = new System.Drawing.Point(72, 20);
			this.rbn16khz.Size = new System.Drawing.Size(62, 17);
			this.rbn16khz.TabIndex = 1;
			this.rbn16khz.Text = "16 kHz";
			// 
			// rbn32khz
			// 
			this.rbn32khz.Location = new System.Drawing.Point(136, 20);
			this.rbn32khz.Size = new System.Drawing.Size(62, 17);
			this.rbn32khz.TabIndex = 2;
			this.rbn32khz.Text = "32 kHz";
			// 
			// grpAcceleration
			// 
			this.grpAcceleration.Controls.Add(this.rbnExtraSoft);
			this.grpAcceleration.Controls.Add(this.rbnSoft);
			this.grpAcceleration.Controls.Add(this.rbnMedium);
			this.grpAcceleration.Controls.Add(this.rbnHard);
			this.grpAcceleration.Controls.Add(this.rbnExtraHard);
			this.grpAcceleration.Location = new System.Drawing.Point(3, 286);
			this.grpAcceleration.Size = new System.Drawing.Size(200, 112);
			this.grpAcceleration.TabIndex = 7;
			this.grpAcceleration.Text = "Acceleration";
			// 
			// rbnExtraSoft
			// 
			this.rbnExtraSoft.Location = new System.Drawing.Point(8, 16);
			this.rbnExtraSoft.Size = new System.Drawing.Size(120, 17);
			this.rbnExtraSoft.TabIndex = 0;
			this.rbnExtraSoft.Text = "Extra soft";
			// 
			// rbnSoft
			// 
			this.rbnSoft.Location = new System.Drawing.Point(8, 34);
			this.rbnSoft.Size = new System.Drawing.Size(120, 17);
			this.rbnSoft.TabIndex = 1;
			this.rbnSoft.Text = "Soft";
			// 
			// rbnMedium
			// 
			this.rbnMedium.Location = new System.Drawing.Point(8, 52);
			this.rbnMedium.Size = new System.Drawing.Size(120, 17);
			this.rbnMedium.TabIndex = 2;
			this.rbnMedium.Text = "Medium";
			// 
			// rbnHard
			// 
			this.rbnHard.Location = new System.Drawing.Point(8, 70);
			this.rbnHard.Size = new System.Drawing.Size(120, 17);
			this.rbnHard.TabIndex = 3;
			this.rbnHard.Text = "Hard";
			// 
			// rbnExtraHard
			// 
			this.rbnExtraHard.Location = new System.Drawing.Point(8, 88);
			this.rbnExtraHard.Size = new System.Drawing.Size(120, 17);
			this.rbnExtraHard.TabIndex = 4;
			this.rbnExtraHard.Text = "Extra hard";
			// 
			// grpStartPower
			// 
			this.grpStartPower.Controls.Add(this.label5);
			this.grpStartPower.Controls.Add(this.cmbStartPower);
			this.grpStartPower.Location = new System.Drawing.Point(209, 286);
			this.grpStartPower.Size = new System.Drawing.Size(205, 50);
			this.grpStartPower.TabIndex = 8;
			this.grpStartPower.Text = "Start power";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 22);
			this.label5.Size = new System.Drawing.Size(80, 17);
			this.label5.TabIndex = 0;
			this.label5.Text = "Power:";
			// 
			// cmbStartPower
			// 
			this.cmbStartPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStartPower.Location = new System.Drawing.Point(90, 19);
			this.cmbStartPower.Size = new System.Drawing.Size(100, 21);
			this.cmbStartPower.TabIndex = 1;
			// 
			// grpRotation
			// 
			this.grpRotation.Controls.Add(this.rbnRotationLeft);
			this.grpRotation.Controls.Add(this.rbnRotationRight);
			this.grpRotation.Location = new System.Drawing.Point(209, 339);
			this.grpRotation.Size = new System.Drawing.Size(205, 50);
			this.grpRotation.TabIndex = 9;
			this.grpRotation.Text = "Rotation";
			// 
			// rbnRotationLeft
			// 
			this.rbnRotationLeft.Location = new System.Drawing.Point(8, 20);
			this.rbnRotationLeft.Size = new System.Drawing.Size(90, 17);
			this.rbnRotationLeft.TabIndex = 0;
			this.rbnRotationLeft.Text = "Left";
			// 
			// rbnRotationRight
			// 
			this.rbnRotationRight.Location = new System.Drawing.Point(100, 20);
			this.rbnRotationRight.Size = new System.Drawing.Size(90, 17);
			this.rbnRotationRight.TabIndex = 1;
			this.rbnRotationRight.Text = "Right";
			// 
			// grpTimingMonitor
			// 
			this.grpTimingMonitor.Controls.Add(this.rbnMonitorOn);
			this.grpTimingMonitor.Controls.Add(this.rbnMonitorOff);
			this.grpTimingMonitor.Location = new System.Drawing.Point(3, 401);
			this.grpTimingMonitor.Size = new System.Drawing.Size(200, 50);
			this.grpTimingMonitor.TabIndex = 10;
			this.grpTimingMonitor.Text = "Timing monitor";
			// 
			// rbnMonitorOn
			// 
			this.rbnMonitorOn.Location = new System.Drawing.Point(8, 20);
			this.rbnMonitorOn.Size = new System.Drawing.Size(90, 17);
			this.rbnMonitorOn.TabIndex = 0;
			this.rbnMonitorOn.Text = "On";
			// 
			// rbnMonitorOff
			// 
			this.rbnMonitorOff.Location = new System.Drawing.Point(100, 20);
			this.rbnMonitorOff.Size = new System.Drawing.Size(90, 17);
			this.rbnMonitorOff.TabIndex = 1;
			this.rbnMonitorOff.Text = "Off";
			// 
			// grpMotorTest
			// 
			this.grpMotorTest.Controls.Add(this.rbnTestOn);
			this.grpMotorTest.Controls.Add(this.rbnTestOff);
			this.grpMotorTest.Location = new System.Drawing.Point(209, 401);
			this.grpMotorTest.Size = new System.Drawing.Size(205, 50);
			this.grpMotorTest.TabIndex = 11;
			this.grpMotorTest.Text = "Motor test";
			// 
			// rbnTestOn
			// 
			this.rbnTestOn.Location = new System.Drawing.Point(8, 20);
			this.rbnTestOn.Size = new System.Drawing.Size(90, 17);
			this.rbnTestOn.TabIndex = 0;
			this.rbnTestOn.Text = "On";
			// 
			// rbnTestOff
			// 
			this.rbnTestOff.Location = new System.Drawing.Point(100, 20);
			this.rbnTestOff.Size = new System.Drawing.Size(90, 17);
			this.rbnTestOff.TabIndex = 1;
			this.rbnTestOff.Text = "Off";
			// 
			// grpBatteryConfiguration
			// 
			this.grpBatteryConfiguration.Controls.Add(this.rbnNimh);
			this.grpBatteryConfiguration.Controls.Add(this.rbnLipo);
			this.grpBatteryConfiguration.Controls.Add(this.rbnLiFe);
			this.grpBatteryConfiguration.Controls.Add(this.lblCutOffVoltage);
			this.grpBatteryConfiguration.Controls.Add(this.cmbCutOffLi);
			this.grpBatteryConfiguration.Controls.Add(this.cmbCutOffNi);
			this.grpBatteryConfiguration.Controls.Add(this.cmbCutOffFe);
			this.grpBatteryConfiguration.Controls.Add(this.lblCellCount);
			this.grpBatteryConfiguration.Controls.Add(this.cmbCellCount);
			this.grpBatteryConfiguration.Location = new System.Drawing.Point(3, 3);
			this.grpBatteryConfiguration.Size = new System.Drawing.Size(411, 105);
			this.grpBatteryConfiguration.TabIndex = 0;
			this.grpBatteryConfiguration.Text = "Battery";
			// 
			// rbnNimh
			// 
			this.rbnNimh.Location = new System.Drawing.Point(8, 18);
			this.rbnNimh.Size = new System.Drawing.Size(80, 17);
			this.rbnNimh.TabIndex = 0;
			this.rbnNimh.Text = "Ni-MH";
			this.rbnNimh.CheckedChanged += new System.EventHandler(this.rbnNimh_CheckedChanged);
			// 
			// rbnLipo
			// 
			this.rbnLipo.Location = new System.Drawing.Point(96, 18);
			this.rbnLipo.Size = new System.Drawing.Size(80, 17);
			this.rbnLipo.TabIndex = 1;
			this.rbnLipo.Text = "Li-Po";
			this.rbnLipo.CheckedChanged += new System.EventHandler(this.rbnLipo_CheckedChanged);
			// 
			// rbnLiFe
			// 
			this.rbnLiFe.Location = new System.Drawing.Point(184, 18);
			this.rbnLiFe.Size = new System.Drawing.Size(80, 17);
			this.rbnLiFe.TabIndex = 2;
			this.rbnLiFe.Text = "Li-Fe";
			this.rbnLiFe.CheckedChanged += new System.EventHandler(this.rbnLiFe_CheckedChanged);
			// 
			// lblCutOffVoltage
			// 
			this.lblCutOffVoltage.Location = new System.Drawing.Point(8, 47);
			this.lblCutOffVoltage.Size = new System.Drawing.Size(160, 17);
			this.lblCutOffVoltage.TabIndex = 3;
			this.lblCutOffVoltage.Text = "Cut-off voltage per cell:";
			// 
			// cmbCutOffLi
			// 
			this.cmbCutOffLi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCutOffLi.Location = new System.Drawing.Point(176, 44);
			this.cmbCutOffLi.Size = new System.Drawing.Size(90, 21);
			this.cmbCutOffLi.TabIndex = 4;
			// 
			// cmbCutOffNi
			// 
			this.cmbCutOffNi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCutOffNi.Location = new System.Drawing.Point(176, 44);
			this.cmbCutOffNi.Size = new System.Drawing.Size(90, 21);
			this.cmbCutOffNi.TabIndex = 5;
			this.cmbCutOffNi.Visible = false;
			// 
			// cmbCutOffFe
			// 
			this.cmbCutOffFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCutOffFe.Location = new System.Drawing.Point(176, 44);
			this.cmbCutOffFe.Size = new System.Drawing.Size(90, 21);
			this.cmbCutOffFe.TabIndex = 6;
			this.cmbCutOffFe.Visible = false;
			// 
			// lblCellCount
			// 
			this.lblCellCount.Location = new System.Drawing.Point(8, 75);
			this.lblCellCount.Size = new System.Drawing.Size(160, 17);
			this.lblCellCount.TabIndex = 7;
			this.lblCellCount.Text = "Cell count:";
			// 
			// cmbCellCount
			// 
			this.cmbCellCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCellCount.Location = new System.Drawing.Point(176, 72);
			this.cmbCellCount.Size = new System.Drawing.Size(90, 21);
			this.cmbCellCount.TabIndex = 8;
			// 
			// grpLVC
			// 
			this.grpLVC.Controls.Add(this.rbnSlowCutOff);
			this.grpLVC.Controls.Add(this.rbnHardCutOff);
			this.grpLVC.Location = new System.Drawing.Point(3, 112);
			this.grpLVC.Size = new System.Drawing.Size(205, 50);
			this.grpLVC.TabIndex = 1;
			this.grpLVC.Text = "Cut-off type";
			// 
			// rbnSlowCutOff
			// 
			this.rbnSlowCutOff.Location = new System.Drawing.Point(8, 20);
			this.rbnSlowCutOff.Size = new System.Drawing.Size(90, 17);
			this.rbnSlowCutOff.TabIndex = 0;
			this.rbnSlowCutOff.Text = "Soft cut-off";
			// 
			// rbnHardCutOff
			// 
			this.rbnHardCutOff.Location = new System.Drawing.Point(100, 20);
			this.rbnHardCutOff.Size = new System.Drawing.Size(100, 17);
			this.rbnHardCutOff.TabIndex = 1;
			this.rbnHardCutOff.Text = "Hard cut-off";
			// 
			// grpThrottleCurve
			// 
			this.grpThrottleCurve.Controls.Add(this.rbnLinear);
			this.grpThrottleCurve.Controls.Add(this.rbnExponential);
			this.grpThrottleCurve.Controls.Add(this.rbnLogarithmical);
			this.grpThrottleCurve.Location = new System.Drawing.Point(212, 112);
			this.grpThrottleCurve.Size = new System.Drawing.Size(202, 90);
			this.grpThrottleCurve.TabIndex = 2;
			this.grpThrottleCurve.Text = "Throttle curve";
			// 
			// rbnLinear
			// 
			this.rbnLinear.Location = new System.Drawing.Point(8, 18);
			this.rbnLinear.Size = new System.Drawing.Size(150, 17);
			this.rbnLinear.TabIndex = 0;
			this.rbnLinear.Text = "Linear";
			// 
			// rbnExponential
			// 
			this.rbnExponential.Location = new System.Drawing.Point(8, 40);
			this.rbnExponential.Size = new System.Drawing.Size(150, 17);
			this.rbnExponential.TabIndex = 1;
			this.rbnExponential.Text = "Exponential";
			// 
			// rbnLogarithmical
			// 
			this.rbnLogarithmical.Location = new System.Drawing.Point(8, 62);
			this.rbnLogarithmical.Size = new System.Drawing.Size(150, 17);
			this.rbnLogarithmical.TabIndex = 2;
			this.rbnLogarithmical.Text = "Logarithmic";
			// 
			// grpIniEnd
			// 
			this.grpIniEnd.Controls.Add(this.lblIniPoint);
			this.grpIniEnd.Controls.Add(this.cmbIniPoint);
			this.grpIniEnd.Controls.Add(this.lblEndPoint);
			this.grpIniEnd.Controls.Add(this.cmbEndPoint);
			this.grpIniEnd.Location = new System.Drawing.Point(3, 166);
			this.grpIniEnd.Size = new System.Drawing.Size(205, 80);
			this.grpIniEnd.TabIndex = 3;
			this.grpIniEnd.Text = "Throttle points";
			// 
			// lblIniPoint
			// 
			this.lblIniPoint.Location = new System.Drawing.Point(8, 22);
			this.lblIniPoint.Size = new System.Drawing.Size(80, 17);
			this.lblIniPoint.TabIndex = 0;
			this.lblIniPoint.Text = "Initial point:";
			// 
			// cmbIniPoint
			// 
			this.cmbIniPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIniPoint.Location = new System.Drawing.Point(90, 19);
			this.cmbIniPoint.Size = new System.Drawing.Size(105, 21);
			this.cmbIniPoint.TabIndex = 1;
			// 
			// lblEndPoint
			// 
			this.lblEndPoint.Location = new System.Drawing.Point(8, 50);
			this.lblEndPoint.Size = new System.Drawing.Size(80, 17);
			this.lblEndPoint.TabIndex = 2;
			this.lblEndPoint.Text = "End point:";
			// 
			// cmbEndPoint
			// 
			this.cmbEndPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEndPoint.Location = new System.Drawing.Point(90, 47);
			this.cmbEndPoint.Size = new System.Drawing.Size(105, 21);
			this.cmbEndPoint.TabIndex = 3;
			// 
			// grpForwardRev
			// 
			this.grpForwardRev.Controls.Add(this.Label1);
			this.grpForwardRev.Controls.Add(this.cmbForPoint);
			this.grpForwardRev.Controls.Add(this.Label3);
			this.grpForwardRev.Controls.Add(this.cmbRevPoint);
			this.grpForwardRev.Location = new System.Drawing.Point(3, 166);
			this.grpForwardRev.Size = new System.Drawing.Size(205, 80);
			this.grpForwardRev.TabIndex = 4;
			this.grpForwardRev.Text = "Start points";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 22);
			this.Label1.Size = new System.Drawing.Size(80, 17);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Forward:";
			// 
			// cmbForPoint
			// 
			this.cmbForPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbForPoint.Location = new System.Drawing.Point(90, 19);
			this.cmbForPoint.Size = new System.Drawing.Size(105, 21);
			this.cmbForPoint.TabIndex = 1;
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(8, 50);
			this.Label3.Size = new System.Drawing.Size(80, 17);
			this.Label3.TabIndex = 2;
			this.Label3.Text = "Reverse:";
			// 
			// cmbRevPoint
			// 
			this.cmbRevPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRevPoint.Location = new System.Drawing.Point(90, 47);
			this.cmbRevPoint.Size = new System.Drawing.Size(105, 21);
			this.cmbRevPoint.TabIndex = 3;
			// 
			// grpPowerLimiting
			// 
			this.grpPowerLimiting.Controls.Add(this.lblForward);
			this.grpPowerLimiting.Controls.Add(this.cmbPowerLimitFor);
			this.grpPowerLimiting.Controls.Add(this.lblReverse);
			this.grpPowerLimiting.Controls.Add(this.cmbPowerLimitRev);
			this.grpPowerLimiting.Location = new System.Drawing.Point(212, 206);
			this.grpPowerLimiting.Size = new System.Drawing.Size(202, 80);
			this.grpPowerLimiting.TabIndex = 5;
			this.grpPowerLimiting.Text = "Power limiting";
			// 
			// lblForward
			// 
			this.lblForward.Location = new System.Drawing.Point(8, 22);
			this.lblForward.Size = new System.Drawing.Size(80, 17);
			this.lblForward.TabIndex = 0;
			this.lblForward.Text = "Forward:";
			// 
			// cmbPowerLimitFor
			// 
			this.cmbPowerLimitFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPowerLimitFor.Location = new System.Drawing.Point(90, 19);
			this.cmbPowerLimitFor.Size = new System.Drawing.Size(100, 21);
			this.cmbPowerLimitFor.TabIndex = 1;
			// 
			// lblReverse
			// 
			this.lblReverse.Location = new System.Drawing.Point(8, 50);
			this.lblReverse.Size = new System.Drawing.Size(80, 17);
			this.lblReverse.TabIndex = 2;
			this.lblReverse.Text = "Reverse:";
			// 
			// cmbPowerLimitRev
			// 
			this.cmbPowerLimitRev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPowerLimitRev.Location = new System.Drawing.Point(90, 47);
			this.cmbPowerLimitRev.Size = new System.Drawing.Size(100, 21);
			this.cmbPowerLimitRev.TabIndex = 3;
			// 
			// grpDelayTime
			// 
			this.grpDelayTime.Controls.Add(this.lblDelayTime);
			this.grpDelayTime.Controls.Add(this.cmbDelay);
			this.grpDelayTime.Location = new System.Drawing.Point(3, 250);
			this.grpDelayTime.Size = new System.Drawing.Size(205, 50);
			this.grpDelayTime.TabIndex = 6;
			this.grpDelayTime.Text = "Change delay";
			// 
			// lblDelayTime
			// 
			this.lblDelayTime.Location = new System.Drawing.Point(8, 22);
			this.lblDelayTime.Size = new System.Drawing.Size(80, 17);
			this.lblDelayTime.TabIndex = 0;
			this.lblDelayTime.Text = "Delay:";
			// 
			// cmbDelay
			// 
			this.cmbDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDelay.Location = new System.Drawing.Point(90, 19);
			this.cmbDelay.Size = new System.Drawing.Size(105, 21);
			this.cmbDelay.TabIndex = 1;
			// 
			// bnOpenLocalFile
			// 
			this.bnOpenLocalFile.Location = new System.Drawing.Point(8, 8);
			this.bnOpenLocalFile.Size = new System.Drawing.Size(160, 25);
			this.bnOpenLocalFile.TabIndex = 0;
			this.bnOpenLocalFile.Text = "Open local file";
			this.bnOpenLocalFile.Click += new System.EventHandler(this.bnOpenLocalFile_Click);
			// 
			// cmdFlash
			// 
			this.cmdFlash.Location = new System.Drawing.Point(8, 40);
			this.cmdFlash.Size = new System.Drawing.Size(160, 25);
			this.cmdFlash.TabIndex = 1;
			this.cmdFlash.Text = "Flash list";
			this.cmdFlash.Click += new System.EventHandler(this.cmdFlash_Click);
			// 
			// cmbFile
			// 
			this.cmbFile.Location = new System.Drawing.Point(8, 72);
			this.cmbFile.Size = new System.Drawing.Size(160, 21);
			this.cmbFile.TabIndex = 2;
			// 
			// bnOpenNetFile
			// 
			this.bnOpenNetFile.Location = new System.Drawing.Point(8, 100);
			this.bnOpenNetFile.Size = new System.Drawing.Size(160, 25);
			this.bnOpenNetFile.TabIndex = 3;
			this.bnOpenNetFile.Text = "Load firmware from list";
			this.bnOpenNetFile.Click += new System.EventHandler(this.bnOpenNetFile_Click);
			// 
			// bnWrite
			// 
			this.bnWrite.Enabled = false;
			this.bnWrite.Location = new System.Drawing.Point(8, 140);
			this.bnWrite.Size = new System.Drawing.Size(160, 30);
			this.bnWrite.TabIndex = 4;
			this.bnWrite.Text = "Update ESC";
			this.bnWrite.Click += new System.EventHandler(this.bnWrite_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 180);
			this.progressBar1.Size = new System.Drawing.Size(120, 20);
			this.progressBar1.TabIndex = 5;
			// 
			// lblBar
			// 
			this.lblBar.Location = new System.Drawing.Point(134, 182);
			this.lblBar.Size = new System.Drawing.Size(40, 17);
			this.lblBar.TabIndex = 6;
			this.lblBar.Text = "0%";
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(176, 8);
			this.txtFile.Size = new System.Drawing.Size(507, 200);
			this.txtFile.TabIndex = 7;
			this.txtFile.Text = "";
			// 
			// Hextxt
			// 
			this.Hextxt.Location = new System.Drawing.Point(8, 214);
			this.Hextxt.Size = new System.Drawing.Size(675, 318);
			this.Hextxt.TabIndex = 8;
			this.Hextxt.Text = "";
			// 
			// SerialPort1
			// 
			this.SerialPort1.BaudRate = 38400;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timerOnTime
			// 
			this.timerOnTime.Interval = 1000;
			this.timerOnTime.Tick += new System.EventHandler(this.timerOnTime_Tick);
			// 
			// Main_Form
			// 
			this.ClientSize = new System.Drawing.Size(699, 591);
			this.Controls.Add(this.tabControl0);
			this.Controls.Add(this.lnkInstructions);
			this.Controls.Add(this.lnkDownloadDrivers);
			this.Controls.Add(this.lnkAbout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Text = "DalleNo ESC Linker";
			this.ResumeLayout(false);
		}
	}
}
