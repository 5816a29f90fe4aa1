/*
 * Declares the main form's state: its controls, a set of ToolTip components, three WinForms
 * timers, a serial port and some counters for a byte buffer. It also imports the native
 * URLDownloadToFile function and overrides Dispose. Every field here starts at its language
 * default (null, zero, false or '\0') until something assigns it. Nothing in these declarations
 * fixes an order of use, so any code that reads a counter or the buffer must first check that it
 * has been set.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DalleNo
{
  public partial class Main_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each ToolTip component keeps its own text for every control registered on it through
		/// SetToolTip, and its own timing settings, so each of these separate instances can be
		/// configured on its own.
		/// </summary>
		private System.Windows.Forms.ToolTip toolStepThree;

#region Global Values

        /// <summary>
        /// Until it is assigned, this holds the default '\0', which cannot be told apart from a
        /// real received NUL character.
        /// </summary>
        private char receivedChar;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the UI message loop, so its handler
        /// runs on the UI thread and can touch controls directly, but it stalls whenever that
        /// thread is busy.
        /// </summary>
        private System.Windows.Forms.Timer timerOnTime;
        private System.Windows.Forms.Timer timerFlash;

		/// <summary>
		/// This stays null until an array is assigned, so code that reads it before then gets a
		/// NullReferenceException.
		/// </summary>
		private byte[] FlashBuf;
		/// <summary>
		/// All of these int counters start at 0, and nothing in these declarations bounds them.
		/// </summary>
		private int lFile;
        private int TabValue;

		/// <summary>
		/// Four page-related integers share the default of 0, so iPageMax is 0 until it is set, and
		/// any arithmetic that divides by it must wait for that.
		/// </summary>
		private int iPage;
		private int iErr;
		private int iPageByte;
		private int iPageMax;
        /// <summary>
        /// A double field that starts at 0.0.
        /// </summary>
        private double dTime;
		/// <summary>
		/// A flag that starts false until it is assigned.
		/// </summary>
		private bool EncryptFG;

#endregion


		private System.Windows.Forms.ToolTip toolStepOne;

		private System.Windows.Forms.ToolTip toolStepTwo;
		private System.Windows.Forms.Button btnWriteToESC;
		private System.Windows.Forms.PictureBox pbLEDon;

		private System.Windows.Forms.LinkLabel lnkAbout;
        private System.Windows.Forms.LinkLabel lnkInstructions;
		private System.Windows.Forms.ToolTip toolBattery;
		/// <summary>
		/// An internal field is reachable from any type in the same assembly, not only from this
		/// form, so writes to it may come from outside this class.
		/// </summary>
		internal System.Windows.Forms.RichTextBox rtbState;
		private System.Windows.Forms.Label lblComPort;

		private System.Windows.Forms.PictureBox imgLogo;
		internal System.Windows.Forms.PictureBox picLEDoff;
		internal System.Windows.Forms.PictureBox picLEDon;

		private System.Windows.Forms.LinkLabel lnkDownloadDrivers;
		/// <summary>
		/// The items are whatever strings are added to the list; the control itself does not check
		/// that a selected name is a port that exists.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.GroupBox grpESCtype;
        private System.Windows.Forms.Label lblConnectTime;
		private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbESCVersion;
		internal System.Windows.Forms.Label Label2;
        private System.Windows.Forms.GroupBox grpSetting;
		private System.Windows.Forms.GroupBox grpForwardRev;
        private System.Windows.Forms.ComboBox cmbRevPoint;
        private System.Windows.Forms.ComboBox cmbForPoint;
        private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.GroupBox grpIniEnd;
		private System.Windows.Forms.ComboBox cmbEndPoint;
        private System.Windows.Forms.ComboBox cmbIniPoint;
        private System.Windows.Forms.Label lblEndPoint;
		private System.Windows.Forms.Label lblIniPoint;
		private System.Windows.Forms.GroupBox grpABSBraking;
		/// <summary>
		/// Radio buttons with AutoCheck enabled clear their siblings in the same parent container,
		/// so each GroupBox gives one exclusive choice among its buttons.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnABS60;
		private System.Windows.Forms.RadioButton rbnABS40;
		private System.Windows.Forms.RadioButton rbnABS20;
		private System.Windows.Forms.RadioButton rbnABS50;
		private System.Windows.Forms.RadioButton rbnABS30;
		private System.Windows.Forms.RadioButton rbnABS10;
		private System.Windows.Forms.GroupBox grpDragBrake;
		private System.Windows.Forms.RadioButton rbnPFBrakeExtraHard;
		private System.Windows.Forms.RadioButton rbnPFBrakeHard;
		private System.Windows.Forms.RadioButton rbnPFBrakeMedium;
		private System.Windows.Forms.RadioButton rbnPFBrakeSoft;
		private System.Windows.Forms.RadioButton rbnPFBrakeExtraSoft;
		private System.Windows.Forms.RadioButton rbnPFBrakeOFF;
		private System.Windows.Forms.GroupBox grpHeliMode;
		private System.Windows.Forms.RadioButton rbnHeliNormal;
		private System.Windows.Forms.RadioButton rbnHeliConRPM;
		private System.Windows.Forms.GroupBox grpMotorPole;
		private System.Windows.Forms.RadioButton rbn12to14;
		private System.Windows.Forms.RadioButton rbn6to10;
		private System.Windows.Forms.RadioButton rbn2to4;
		private System.Windows.Forms.LinkLabel lnkDefault;
		private System.Windows.Forms.GroupBox grpBatteryConfiguration;
		private System.Windows.Forms.Label lblCutOffVoltage;
		private System.Windows.Forms.ComboBox cmbCutOffLi;
		private System.Windows.Forms.Label lblCellCount;
		private System.Windows.Forms.ComboBox cmbCellCount;
		private System.Windows.Forms.RadioButton rbnLiFe;
		private System.Windows.Forms.RadioButton rbnNimh;
		private System.Windows.Forms.RadioButton rbnLipo;
		private System.Windows.Forms.ComboBox cmbCutOffNi;
		private System.Windows.Forms.GroupBox grpFrequency;
		private System.Windows.Forms.RadioButton rbn32khz;
		private System.Windows.Forms.RadioButton rbn16khz;
		private System.Windows.Forms.RadioButton rbn8khz;
		private System.Windows.Forms.GroupBox grpLVC;
		private System.Windows.Forms.RadioButton rbnHardCutOff;
		private System.Windows.Forms.RadioButton rbnSlowCutOff;
		private System.Windows.Forms.GroupBox grpPowerLimiting;
		private System.Windows.Forms.ComboBox cmbPowerLimitRev;
		private System.Windows.Forms.Label lblReverse;
		private System.Windows.Forms.ComboBox cmbPowerLimitFor;
		private System.Windows.Forms.Label lblForward;
		private System.Windows.Forms.GroupBox grpCurrntLimit;
		private System.Windows.Forms.Label lblCurrentLimit;
		private System.Windows.Forms.ComboBox cmbCurrentLimit;
		private System.Windows.Forms.GroupBox grpThrottleCurve;
		private System.Windows.Forms.RadioButton rbnExponential;
		private System.Windows.Forms.RadioButton rbnLinear;
		private System.Windows.Forms.RadioButton rbnLogarithmical;
		private System.Windows.Forms.GroupBox grpRotation;
		private System.Windows.Forms.RadioButton rbnRotationRight;
		private System.Windows.Forms.RadioButton rbnRotationLeft;
		private System.Windows.Forms.GroupBox grpAcceleration;
		private System.Windows.Forms.RadioButton rbnHard;
		private System.Windows.Forms.RadioButton rbnMedium;
		private System.Windows.Forms.RadioButton rbnSoft;
		private System.Windows.Forms.GroupBox grpTiming;
		private System.Windows.Forms.RadioButton rbnTiming20;
		private System.Windows.Forms.RadioButton rbnTiming30;
		private System.Windows.Forms.RadioButton rbnTiming10;
		private System.Windows.Forms.RadioButton rbnTimingOther;
		private System.Windows.Forms.RadioButton rbnTiming25;
		private System.Windows.Forms.RadioButton rbnTiming15;
		private System.Windows.Forms.RadioButton rbnTiming5;
		/// <summary>
		/// These eight buttons share grpTiming, so checking any one of them unchecks the others.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnTiming0;
		/// <summary>
		/// Supplies the timing value used when the "other" timing option is selected.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nmTimingDegree;
        private System.Windows.Forms.GroupBox grpDelayTime;
		private System.Windows.Forms.Label lblDelayTime;
        private System.Windows.Forms.ComboBox cmbDelay;
        private System.Windows.Forms.GroupBox grpTimingMonitor;
		private System.Windows.Forms.RadioButton rbnMonitorOff;
		private System.Windows.Forms.RadioButton rbnMonitorOn;
		private System.Windows.Forms.GroupBox grpReverse;
		private System.Windows.Forms.RadioButton rbnReverseOff;
		private System.Windows.Forms.RadioButton rbnReverseOn;
		/// <summary>
		/// An internal ComboBox for the baud rate; its text still has to be parsed to an int before
		/// it can be given to SerialPort.BaudRate.
		/// </summary>
		internal System.Windows.Forms.ComboBox cmbBaudRate;
		private System.Windows.Forms.ToolTip toolLVC;
		private System.Windows.Forms.ToolTip toolPWM;
		private System.Windows.Forms.ToolTip toolPowerLimiting;
		private System.Windows.Forms.ToolTip toolThrottleCurve;
		private System.Windows.Forms.ToolTip toolAcceleration;
		private System.Windows.Forms.ToolTip toolSetPoints;
		private System.Windows.Forms.ToolTip toolReverse;
		private System.Windows.Forms.ToolTip toolTimingMonitor;
		private System.Windows.Forms.ToolTip toolMotorTiming;
		private System.Windows.Forms.ToolTip toolCurrentLimit;
		private System.Windows.Forms.ToolTip toolABS;
		private System.Windows.Forms.ToolTip toolPropFanBraking;
		private System.Windows.Forms.ToolTip toolRotation;
        private System.Windows.Forms.ToolTip toolDelayTime;

        /// <summary>
        /// SerialPort raises DataReceived on a thread-pool thread rather than the UI thread, so a
        /// handler that updates controls has to marshal through Invoke or BeginInvoke. Opening a
        /// port that is already open, or opening a name that does not exist, throws.
        /// </summary>
        internal System.IO.Ports.SerialPort SerialPort1;
		/// <summary>
		/// Like the other form timers, this one ticks on the UI thread and only while it is
		/// enabled.
		/// </summary>
		private System.Windows.Forms.Timer timerConnect;
		private System.Windows.Forms.ComboBox cmbCutOffFe;
        private System.Windows.Forms.Label lblHide;
        private System.Windows.Forms.Button btnData;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl0;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button bnOpenClose;
		private System.Windows.Forms.PictureBox pbLEDoff;
		private System.Windows.Forms.ComboBox cmbFile;
		private System.Windows.Forms.Button cmdFlash;
		private System.Windows.Forms.Button bnOpenNetFile;
		private System.Windows.Forms.RichTextBox txtFile;
		private System.Windows.Forms.Button bnOpenLocalFile;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button bnWrite;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RichTextBox Hextxt;
        private System.Windows.Forms.Label lblBrake2;
        private System.Windows.Forms.Label lblBrake1;
        /// <summary>
        /// A NumericUpDown throws ArgumentOutOfRangeException if its Value is set outside
        /// Minimum..Maximum, so any value from settings should be clamped first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmBrake;
        /// <summary>
        /// These six buttons are further options inside grpABSBraking, so they are exclusive
        /// together with rbnABS10 through rbnABS60.
        /// </summary>
        private System.Windows.Forms.RadioButton rbnABSother;
        private System.Windows.Forms.RadioButton rbnABS0;
        private System.Windows.Forms.RadioButton rbnABS100;
        private System.Windows.Forms.RadioButton rbnABS80;
        private System.Windows.Forms.RadioButton rbnABS90;
        private System.Windows.Forms.RadioButton rbnABS70;
        private System.Windows.Forms.GroupBox grpStartPower;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStartPower;
        /// <summary>
        /// ProgressBar.Value must lie between Minimum and Maximum, so a value computed from a page
        /// count should be clamped before it is assigned.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblBar;
        private System.Windows.Forms.RadioButton rbnExtraSoft;
        private System.Windows.Forms.RadioButton rbnExtraHard;
        private System.Windows.Forms.GroupBox grpMotorBeep;
        private System.Windows.Forms.GroupBox grpMotorTest;
        private System.Windows.Forms.RadioButton rbnTestOff;
        private System.Windows.Forms.RadioButton rbnTestOn;
		/// <summary>
		/// URLDownloadToFile in urlmon.dll fetches szURL and writes it to the local path
		/// szFileName. It returns an HRESULT, where 0 (S_OK) means success and a nonzero value
		/// means failure. pCaller may be null when no COM object is calling; dwReserved must be 0;
		/// lpfnCB is an optional progress callback pointer that can be passed as 0. Both strings
		/// are marshaled as UTF-16, whatever the CharSet setting. Because SetLastError is true,
		/// Marshal.GetLastWin32Error can be read right after the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("urlmon.dll", EntryPoint="URLDownloadToFile", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)] public static extern int URLDownloadToFile( [MarshalAs( UnmanagedType.IUnknown)] object pCaller, [MarshalAs( UnmanagedType.LPWStr)] string szURL, [MarshalAs( UnmanagedType.LPWStr)] string szFileName, int dwReserved, nint lpfnCB );

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call; on the finalizer path it is
			// false, and managed objects must not be touched then because they may already be
			// finalized.
			if( disposing )
			{
				// The check guards the case where no components container was ever created, so
				// disposing never dereferences null.
				if (components != null) 
				{
					// Disposing the container disposes every component added to it, such as timers
					// and tooltips created with it as their owner.
					components.Dispose();
				}
			}
			// This base call always runs, on both paths, so that Form can release its window
			// handle and child controls.
			base.Dispose( disposing );
		}
		#endregion
	}
}
