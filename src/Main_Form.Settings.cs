/*
 * Configures a motor speed controller (ESC) through a serial port from a Windows form. On load,
 * LoadForms fills byteData with 0xFF, fills the drop-down lists, lists the COM ports, opens the
 * first one, and applies default choices. Choosing a product writes family and model codes into
 * byteData and enables or shows the groups that apply to it. The battery radio buttons and the
 * product name together rebuild the cell-count list. btnWriteToESC_Click sends byteData as 64
 * masked bytes plus a checksum. SetReadValues turns the values held in byteData into control
 * selections, mostly stored as choice plus one.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Drawing;
using Microsoft.Win32;

namespace DalleNo
{
   public partial class Main_Form : System.Windows.Forms.Form
   {
      #region References to components used
      private System.ComponentModel.IContainer components = null;
      #endregion

      #region Global Variable
      StringBuilder builder = new StringBuilder();
      /// <summary>
      /// btnWriteToESC_Click sets this back to 1 after each transmission.
      /// </summary>
      Byte iWaitChar = 1;
      Byte ESCconnectTime = 0;
      #endregion

      /// <summary>
      /// Settings image exchanged with the ESC. Bytes 0 to 63 are setting slots, sent in order by
      /// btnWriteToESC_Click, and byte 64 holds the checksum of the last transmission. Slots 0x04
      /// to 0x08 carry product codes, and 0x09 to 0x22 carry the option values that SetReadValues
      /// decodes.
      /// </summary>
      Byte[] byteData = new byte[65];

      #region Constructor
      public Main_Form()
      {
         InitializeComponent();
         // The receive handler is attached before Load runs, because InitPortNames can already
         // open a port during load.
         SerialPort1.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
         Load += new EventHandler(Main_Form_Load);
      }


      private void Main_Form_Load(object sender, EventArgs e)
      {
         LoadForms();
         LoadFirmwareList(Application.StartupPath + "/updatefile.ini");
         EncryptFG = false;       
      }

      /// <summary>
      /// Resets the form to its start state. btnDisconnect_Click calls this again, so each step
      /// must tolerate a second run; the lists are cleared before they are refilled.
      /// </summary>
      private void LoadForms()
      {
         // Every slot holds 0xFF until a product type or a read value overwrites it.
         for (Int16 i = 0; i < byteData.Length; i++)
         {
            byteData[i] = 0xFF;
         }

         rtbState.Text = " Welcome to GARMENIX ESC Computer Linking Software\n\n Please choose COM port. ";

         // The lists must be filled before SetDefaultValues, which selects indexes (such as 12 in
         // cmbCutOffLi) that exist only once the items are added.
         PopulateListBoxes();
         InitPortNames();
         grpSetting.Enabled = false;
         SetDefaultValues();
         // InitPortNames may have opened a port through the selection event, so IsOpen is read
         // only after it.
         grpESCtype.Enabled = SerialPort1.IsOpen;
         grpSetting.Enabled = false;
      }

      /// <summary>
      /// Lists ports when the registry key HKLM\Hardware\DeviceMap\SerialComm exists. When the key
      /// is missing, it enables the driver download link instead.
      /// </summary>
      private void InitPortNames()
      {
         RegistryKey serialCommKey = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");

         if (serialCommKey != null)
         {//有安装USB的COM驱动
            lnkDownloadDrivers.Enabled = false;

            string[] InstalledCOMPorts = SerialPort.GetPortNames();

            // Array.Sort orders the names as strings, so COM10 comes before COM2.
            Array.Sort(InstalledCOMPorts);
            cmbComPort.Items.Clear();
            cmbComPort.Items.AddRange(InstalledCOMPorts);


            // Selecting index 0 fires cmbComPort_SelectedIndexChanged, which opens that port
            // straight away.
            if (cmbComPort.Items.Count > 0)
               cmbComPort.SelectedIndex = 0;
            else
            {
               // Reached when the key exists but no port names are returned, for example when the
               // USB linker is unplugged.
               rtbState.Text = " No USB liker is detected!\n\n Please exit this software.\n Run the software again after pluged the USB linker";
            }
         }
         else
         {//未安装USB的COM驱动
            lnkDownloadDrivers.Enabled = true;
            rtbState.Text += "No COM port is found in your computer,please install the USB to serial COM driver at first.\n";
         }

      }

      //---------------------------------------------------
      private void PopulateListBoxes()
      {
         // Clearing every list first keeps repeated LoadForms calls from duplicating entries.
         // cmbComPort is not in this set because InitPortNames clears and refills it.
         foreach (ComboBox list in new ComboBox[] { cmbESCVersion, cmbPowerLimitFor, cmbPowerLimitRev, cmbForPoint, cmbRevPoint, cmbIniPoint,
                                                    cmbEndPoint, cmbDelay, cmbStartPower, cmbCutOffFe, cmbCutOffLi, cmbCutOffNi, cmbCellCount, cmbBaudRate })
            list.Items.Clear();

         // SetCellCounts parses these names (digits before and after '-'), and
         // cmbESCVersion_SelectedIndexChanged matches them by family word and range text. Renaming
         // an entry therefore changes both the cell list and the codes written.
         cmbESCVersion.Items.Add("Air 2-8S");
         cmbESCVersion.Items.Add("Air 3-16S");
         cmbESCVersion.Items.Add("Air 3-24S");

         cmbESCVersion.Items.Add("Heli 2-8S");
         cmbESCVersion.Items.Add("Heli 3-16S");
         cmbESCVersion.Items.Add("Heli 3-24S");

         cmbESCVersion.Items.Add("Boat 2-6S");
         cmbESCVersion.Items.Add("Boat 2-8S");
         cmbESCVersion.Items.Add("Boat 3-16S");
         cmbESCVersion.Items.Add("Boat 3-24S");

         cmbESCVersion.Items.Add("Car 2-6S");
         cmbESCVersion.Items.Add("Car 2-8S");
         cmbESCVersion.Items.Add("Car 3-16S");
         cmbESCVersion.Items.Add("Car 3-24S");

         cmbESCVersion.Items.Add("eBike 6-24S");
         cmbESCVersion.Items.Add("eBike sensored");

         // For every list, SetReadValues selects index stored-byte minus one. Inserting or
         // reordering items shifts how device values map to choices.
         cmbPowerLimitFor.Items.Add("OFF");
         cmbPowerLimitFor.Items.Add("75%");
         cmbPowerLimitFor.Items.Add("50%");
         cmbPowerLimitFor.Items.Add("25%");
         cmbPowerLimitFor.SelectedIndex = 0;

         cmbPowerLimitRev.Items.Add("OFF");
         cmbPowerLimitRev.Items.Add("75%");
         cmbPowerLimitRev.Items.Add("50%");
         cmbPowerLimitRev.Items.Add("25%");
         cmbPowerLimitRev.SelectedIndex = 0;

         cmbForPoint.Items.Add("Automatic");
         cmbForPoint.Items.Add("Fixed 1.7mS");
         cmbForPoint.Items.Add("Fixed 1.8mS");
         cmbForPoint.Items.Add("Fixed 1.9mS");
         cmbForPoint.Items.Add("Fixed 2.0mS");
         cmbForPoint.SelectedIndex = 0;

         cmbRevPoint.Items.Add("Automatic");
         cmbRevPoint.Items.Add("Fixed 1.0mS");
         cmbRevPoint.Items.Add("Fixed 1.1mS");
         cmbRevPoint.Items.Add("Fixed 1.2mS");
         cmbRevPoint.Items.Add("Fixed 1.3mS");
         cmbRevPoint.SelectedIndex = 0;

         cmbIniPoint.Items.Add("Automatic");
         cmbIniPoint.Items.Add("Fixed 1.0mS");
         cmbIniPoint.Items.Add("Fixed 1.1mS");
         cmbIniPoint.Items.Add("Fixed 1.2mS");
         cmbIniPoint.Items.Add("Fixed 1.3mS");
         cmbIniPoint.Items.Add("Fixed 1.4mS");
         cmbIniPoint.Items.Add("Fixed 1.5mS");
         cmbIniPoint.SelectedIndex = 0;

         cmbEndPoint.Items.Add("Automatic");
         cmbEndPoint.Items.Add("Fixed 1.7mS");
         cmbEndPoint.Items.Add("Fixed 1.8mS");
         cmbEndPoint.Items.Add("Fixed 1.9mS");
         cmbEndPoint.Items.Add("Fixed 2.0mS");
         cmbEndPoint.SelectedIndex = 0;

         cmbDelay.Items.Add("0.25 S");
         cmbDelay.Items.Add("0.50 S");
         cmbDelay.Items.Add("0.75 S");
         cmbDelay.Items.Add("1.00 S");
         cmbDelay.Items.Add("1.50 S");
         cmbDelay.Items.Add("2.00 S");
         cmbDelay.Items.Add("3.00 S");
         cmbDelay.Items.Add("5.00 S");
         cmbDelay.SelectedIndex = 0;

         cmbStartPower.Items.Add("Auto");
         cmbStartPower.Items.Add("5%");
         cmbStartPower.Items.Add("10%");
         cmbStartPower.Items.Add("15%");
         cmbStartPower.Items.Add("20%");
         cmbStartPower.Items.Add("25%");
         cmbStartPower.Items.Add("30%");
         cmbStartPower.Items.Add("35%");
         cmbStartPower.Items.Add("40%");
         cmbStartPower.Items.Add("45%");
         cmbStartPower.Items.Add("50%");
         cmbStartPower.Items.Add("55%");
         cmbStartPower.Items.Add("60%");
         cmbStartPower.Items.Add("65%");
         cmbStartPower.Items.Add("70%");
         cmbStartPower.Items.Add("75%");
         cmbStartPower.Items.Add("80%");
         cmbStartPower.Items.Add("85%");
         cmbStartPower.Items.Add("90%");
         cmbStartPower.Items.Add("95%");
         cmbStartPower.Items.Add("100%");
         cmbStartPower.SelectedIndex = 0;

         //0x12. Cut-Off Voltage
         //Li-Fe Cutoff : 2.2 ~ 2.8
         cmbCutOffFe.Items.Add("2.2");
         cmbCutOffFe.Items.Add("2.3");
         cmbCutOffFe.Items.Add("2.4");
         cmbCutOffFe.Items.Add("2.5");
         cmbCutOffFe.Items.Add("2.6");
         cmbCutOffFe.Items.Add("2.7");
         cmbCutOffFe.Items.Add("2.8");
         // Index 3 is "2.5".
         cmbCutOffFe.SelectedIndex = 3;

         //(1.2)Li-Po Cutoff : 2.0~3.6
         cmbCutOffLi.Items.Add("2.0");
         cmbCutOffLi.Items.Add("2.1");
         cmbCutOffLi.Items.Add("2.2");
         cmbCutOffLi.Items.Add("2.3");
         cmbCutOffLi.Items.Add("2.4");
         cmbCutOffLi.Items.Add("2.5");
         cmbCutOffLi.Items.Add("2.6");
         cmbCutOffLi.Items.Add("2.7");
         cmbCutOffLi.Items.Add("2.8");
         cmbCutOffLi.Items.Add("2.9");
         cmbCutOffLi.Items.Add("3.0");
         cmbCutOffLi.Items.Add("3.1");
         cmbCutOffLi.Items.Add("3.2");
         cmbCutOffLi.Items.Add("3.3");
         cmbCutOffLi.Items.Add("3.4");
         cmbCutOffLi.Items.Add("3.5");
         cmbCutOffLi.Items.Add("3.6");
         // Index 7 is "2.7" here, but SetDefaultValues later picks index 12, "3.2".
         cmbCutOffLi.SelectedIndex = 7;

         //(1.1)Ni-Cd/Ni-mh Cutoff :MIn～1.0v
         cmbCutOffNi.Items.Add("MIN");
         cmbCutOffNi.Items.Add("0.4V");
         cmbCutOffNi.Items.Add("0.5V");
         cmbCutOffNi.Items.Add("0.6V");
         cmbCutOffNi.Items.Add("0.7V");
         cmbCutOffNi.Items.Add("0.8V");
         cmbCutOffNi.Items.Add("0.9V");
         cmbCutOffNi.Items.Add("1.0V");
         // Index 4 is "0.7V".
         cmbCutOffNi.SelectedIndex = 4;

         //0x13. (with fixed voltage cutoff only) : 2...8 Cells
         cmbCellCount.Items.Add("Auto");
         // Holds only Auto until SetCellCounts rebuilds the list for a chosen product.
         cmbCellCount.SelectedIndex = 0;

         cmbBaudRate.Items.Add("300");
         cmbBaudRate.Items.Add("600");
         cmbBaudRate.Items.Add("1200");
         cmbBaudRate.Items.Add("2400");
         cmbBaudRate.Items.Add("4800");
         cmbBaudRate.Items.Add("9600");
         cmbBaudRate.Items.Add("19200");
         cmbBaudRate.Items.Add("38400");
         cmbBaudRate.Items.Add("57600");
         // Index 7 selects 38400. SetDefaultValues does not touch this list, so it keeps this
         // choice.
         cmbBaudRate.SelectedIndex = 7;

      }
      #endregion

      /// <summary>
      /// Runs on every selection change, including when code sets SelectedIndex in InitPortNames or
      /// btnDisconnect_Click, so a port is opened without a user click.
      /// </summary>
      public void cmbComPort_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            // The port is closed first because SerialPort rejects a PortName change while it is
            // open. Close on an already closed port does nothing.
            SerialPort1.Close();
            pbLEDoff.Visible = true;
            pbLEDon.Visible = false;

            SerialPort1.PortName = cmbComPort.SelectedItem.ToString();

            if (SerialPort1.IsOpen)
            {
               rtbState.Text = cmbComPort.SelectedItem + " is already used by other software, please select other COM port.\n";
               grpSetting.Enabled = false;
            }
            else
            {
               // Open throws if the port cannot be opened, for example when another program holds
               // it; that case lands in the catch block.
               SerialPort1.Open();
               pbLEDon.Visible = true;
               pbLEDoff.Visible = false;
               bnOpenClose.Visible = true;
               bnOpenClose.Text = "Close";

               grpESCtype.Enabled = true;
               rtbState.Text = "Your selected " + cmbComPort.SelectedItem + " is OK.\n\n";
               rtbState.Text += "Please connect your ESC 4 pin connector to the USB linker,\n" +
                                "observing proper color code.";
            }

         }
         catch (Exception ee)
         {//message : Access to the port is denied
            // On failure the LED shows off and the open/close button is hidden, leaving the user
            // to pick another port.
            pbLEDon.Visible = false;
            pbLEDoff.Visible = true;
            bnOpenClose.Visible = false;
            MessageBox.Show("Write Failed!  " + ee.Message);
         }

      }

      /// <summary>
      /// Rebuilds cmbCellCount as Auto plus one "nS" entry for each count between the bounds read
      /// from the product name. CellType 1 and 3 rescale the bounds; any other code keeps them (2
      /// is passed for LiPo).
      /// </summary>
      private void SetCellCounts(byte CellType)
      {
         if (cmbESCVersion.SelectedItem == null) return;

         string sSelectedText = cmbESCVersion.SelectedItem.ToString();
         int i = 0;
         string PackMinCell = null;
         string PackMaxCell = null;

         // Names without '-', such as "eBike sensored", offer only Auto.
         if (sSelectedText.IndexOf('-') < 0)
         {
            cmbCellCount.Items.Clear();
            cmbCellCount.Items.Add("Auto");
            cmbCellCount.SelectedIndex = 0;
            return;
         }

         // The test reads index i and then advances it, so the digit check looks at the next
         // character. For "Air 2-8S" this collects '2' at index 4 and leaves i at 6, just past the
         // '-'.
         while ((sSelectedText[i++] != '-'))
         {
            if ((sSelectedText[i] >= '0') && (sSelectedText[i] <= '9'))
            {
               PackMinCell += sSelectedText[i];
            }
         }

         // Stops before the last character, the trailing 'S'. So "Air 2-8S" yields "8" and "eBike
         // 6-24S" yields "24".
         while (i < sSelectedText.Length - 1)
         {
            if ((sSelectedText[i] >= '0') && (sSelectedText[i] <= '9'))
            {
               PackMaxCell += sSelectedText[i];
            }
            i++;
         }

         cmbCellCount.Items.Clear();
         cmbCellCount.Items.Add("Auto");

         // NiMH scales each bound by 4.2/1.6 = 2.625, so 2 to 8 becomes 5 to 21 (5.25 truncated to
         // 5). LiFe scales by 4.2/3.0 = 1.4, so 2 to 8 becomes 2 to 11.
         decimal NiHV_Ratio = 1.6m;
         decimal LiBatteryRatio = 4.2m;
         decimal LiFeRatio = 3.0m;
         Int16 iMinCell = Convert.ToInt16(PackMinCell);
         Int16 iMaxCell = Convert.ToInt16(PackMaxCell);
         switch (CellType)
         {
            case 1:
               iMaxCell = (Int16)Math.Truncate(LiBatteryRatio / NiHV_Ratio * iMaxCell);
               iMinCell = (Int16)Math.Truncate(LiBatteryRatio / NiHV_Ratio * iMinCell);
               break;

            case 3:
               iMaxCell = (Int16)Math.Truncate(LiBatteryRatio / LiFeRatio * iMaxCell);
               iMinCell = (Int16)Math.Truncate(LiBatteryRatio / LiFeRatio * iMinCell);
               break;

            default:
               break;
         }

         // For LiPo with "Car 2-6S", this adds 2S through 6S after Auto. Index 0 therefore remains
         // Auto.
         for (Int16 NumOfCell = iMinCell; NumOfCell <= iMaxCell; NumOfCell++)
         {
            cmbCellCount.Items.Add(NumOfCell.ToString() + "S");
         }

         cmbCellCount.SelectedIndex = 0;
      }

      /// <summary>
      /// Maps the chosen product to byteData and the UI. Slot 0x04 gets a family code, that
      /// family's own slot among 0x05 to 0x08 gets the model code, and the other product slots go
      /// back to 0xFF. The groups are then enabled, disabled, shown or hidden to fit the family.
      /// </summary>
      private void cmbESCVersion_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A cleared or empty selection gives -1, where SelectedItem would be null, so there is
         // nothing to map.
         if (cmbESCVersion.SelectedIndex == -1)
            return;

         btnWriteToESC.Enabled = true;

         // Codes 1, 2 and 3 match those passed by the three battery radio handlers.
         if (rbnNimh.Checked)
            SetCellCounts(1);
         else if (rbnLipo.Checked)
            SetCellCounts(2);
         else
            SetCellCounts(3);

         if (cmbESCVersion.SelectedItem.ToString().Contains("Air"))
         {
            // Air uses family 0x01 with its model code in slot 0x05. The other families' slots
            // return to 0xFF, the same fill LoadForms starts with.
            byteData[0x04] = 0x01;

            byteData[0x06] = 0xFF;
            byteData[0x07] = 0xFF;
            byteData[0x08] = 0xFF;

            grpDragBrake.Enabled = true;
            grpDragBrake.Visible = true;
            grpReverse.Enabled = false;
            grpMotorPole.Enabled = false;
            grpHeliMode.Enabled = false;
            grpStartPower.Enabled = true;
            grpLVC.Enabled = true;
            grpIniEnd.Visible = true;
            grpRotation.Enabled = true;
            grpABSBraking.Visible = false;
            grpPowerLimiting.Enabled = false;
            grpDelayTime.Enabled = false;
            grpForwardRev.Visible = false;

            if (cmbESCVersion.SelectedItem.ToString().Contains("2-6S"))
            {
               byteData[0x05] = 0x03;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("2-8S"))
            {
               byteData[0x05] = 0x06;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-16S"))
            {
               byteData[0x05] = 0x0A;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-24S"))
            {
               byteData[0x05] = 0x0E;
            }
         }
         else if (cmbESCVersion.SelectedItem.ToString().Contains("Heli"))
         {
            // Heli uses family 0x02 with its model code in slot 0x06.
            byteData[0x04] = 0x02;

            byteData[0x05] = 0xFF;
            byteData[0x07] = 0xFF;
            byteData[0x08] = 0xFF;

            grpDragBrake.Visible = true;
            grpDragBrake.Enabled = false;
            grpReverse.Enabled = false;
            grpMotorPole.Enabled = true;
            grpHeliMode.Enabled = true;
            grpStartPower.Enabled = true;
            grpLVC.Enabled = false;
            grpIniEnd.Visible = true;
            grpRotation.Enabled = true;
            grpABSBraking.Visible = false;
            grpPowerLimiting.Enabled = false;
            grpDelayTime.Enabled = false;
            grpForwardRev.Visible = false;

            if (cmbESCVersion.SelectedItem.ToString().Contains("2-6S"))
            {
               byteData[0x06] = 0x01;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("2-8S"))
            {
               byteData[0x06] = 0x04;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-16S"))
            {
               byteData[0x06] = 0x06;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-24S"))
            {
               byteData[0x06] = 0x07;
            }
         }
         else if (cmbESCVersion.SelectedItem.ToString().Contains("Boat"))
         {
            // Boat uses family 0x03 with its model code in slot 0x07. "2-6S" and "2-8S" write the
            // same code.
            byteData[0x04] = 0x03;

            byteData[0x05] = 0xFF;
            byteData[0x06] = 0xFF;
            byteData[0x08] = 0xFF;

            grpDragBrake.Visible = true;
            grpDragBrake.Enabled = false;
            grpReverse.Enabled = true;
            grpMotorPole.Enabled = false;
            grpHeliMode.Enabled = false;
            grpStartPower.Enabled = true;
            grpLVC.Enabled = true;
            grpIniEnd.Visible = false;
            grpRotation.Enabled = true;
            grpABSBraking.Visible = false;
            grpPowerLimiting.Enabled = true;
            grpDelayTime.Enabled = true;
            grpForwardRev.Visible = true;

            if (cmbESCVersion.SelectedItem.ToString().Contains("2-6S"))
            {
               byteData[0x07] = 0x03;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("2-8S"))
            {
               byteData[0x07] = 0x03;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-16S"))
            {
               byteData[0x07] = 0x05;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-24S"))
            {
               byteData[0x07] = 0x06;
            }
         }
         else if (cmbESCVersion.SelectedItem.ToString().Contains("Car"))
         {
            // Car uses family 0x04 with its model code in slot 0x08. "2-6S" and "2-8S" write the
            // same code.
            byteData[0x04] = 0x04;

            byteData[0x05] = 0xFF;
            byteData[0x06] = 0xFF;
            byteData[0x07] = 0xFF;

            grpDragBrake.Visible = false;
            grpReverse.Enabled = true;
            grpMotorPole.Enabled = false;
            grpHeliMode.Enabled = false;
            grpStartPower.Enabled = true;
            grpLVC.Enabled = true;
            grpIniEnd.Visible = false;
            grpRotation.Enabled = true;
            grpABSBraking.Visible = true;
            grpPowerLimiting.Enabled = true;
            grpDelayTime.Enabled = true;
            grpForwardRev.Visible = true;

            if (cmbESCVersion.SelectedItem.ToString().Contains("2-6S"))
            {
               byteData[0x08] = 0x01;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("2-8S"))
            {
               byteData[0x08] = 0x01;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-16S"))
            {
               byteData[0x08] = 0x04;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("3-24S"))
            {
               byteData[0x08] = 0x05;
            }
         }
         else if (cmbESCVersion.SelectedItem.ToString().Contains("eBike"))
         {
            // eBike reuses Air's family code 0x01 and slot 0x05, told apart by model codes 0x21
            // and 0x22.
            byteData[0x04] = 0x01;

            byteData[0x06] = 0xFF;
            byteData[0x07] = 0xFF;
            byteData[0x08] = 0xFF;

            grpDragBrake.Enabled = true;
            grpDragBrake.Visible = true;
            grpReverse.Enabled = false;
            grpMotorPole.Enabled = false;
            grpHeliMode.Enabled = false;
            grpStartPower.Enabled = true;
            grpLVC.Enabled = true;
            grpIniEnd.Visible = true;
            grpRotation.Enabled = true;
            grpABSBraking.Visible = false;
            grpPowerLimiting.Enabled = false;
            grpDelayTime.Enabled = false;
            grpForwardRev.Visible = false;

            // "eBike 6-24S" matches "24S"; "eBike sensored" does not and falls to the next test.
            if (cmbESCVersion.SelectedItem.ToString().Contains("24S"))
            {
               byteData[0x05] = 0x21;
            }
            else if (cmbESCVersion.SelectedItem.ToString().Contains("sensored"))
            {
               byteData[0x05] = 0x22;
            }
         }
         else
         {
            // Any other name gets family code 0x05 and leaves slots 0x05 to 0x08 as they were.
            byteData[0x04] = 0x05;
         }

         // Settings become usable only once a product is chosen. LoadForms and btnDisconnect_Click
         // disable them again.
         grpSetting.Enabled = true;
      }

      #region private void rbnNimh_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Shows only the Ni cutoff list and rebuilds the cell counts with the NiMH scaling (type 1).
      /// </summary>
      private void rbnNimh_CheckedChanged(object sender, EventArgs e)
      {
         cmbCutOffLi.Visible = false;
         cmbCutOffFe.Visible = false;
         cmbCutOffNi.Visible = true;
         SetCellCounts(1);
      }
      #endregion
      #region private void rbnLipo_CheckedChanged(object sender, EventArgs e)

      /// <summary>
      /// Shows only the LiPo cutoff list and rebuilds the cell counts unscaled (type 2).
      /// </summary>
      private void rbnLipo_CheckedChanged(object sender, EventArgs e)
      {
         cmbCutOffLi.Visible = true;
         cmbCutOffNi.Visible = false;
         cmbCutOffFe.Visible = false;
         SetCellCounts(2);
      }
      #endregion



      /// <summary>
      /// Shows only the LiFe cutoff list and rebuilds the cell counts with the LiFe scaling (type
      /// 3).
      /// </summary>
      private void rbnLiFe_CheckedChanged(object sender, EventArgs e)
      {
         cmbCutOffLi.Visible = false;
         cmbCutOffNi.Visible = false;
         cmbCutOffFe.Visible = true;
         SetCellCounts(3);
      }

      /// <summary>
      /// Resets the whole form but returns to the port that was selected before.
      /// </summary>
      private void btnDisconnect_Click(object sender, EventArgs e)
      {
         grpSetting.Enabled = false;

         //save the port number before LoadForm() changed to none
         Int16 iPortNumber = (Int16)cmbComPort.SelectedIndex;

				 // LoadForms refills cmbComPort and selects index 0, which is why the index is
				 // saved just above.
				 LoadForms();
         try
         {
            // A different index fires cmbComPort_SelectedIndexChanged, which reopens that port. If
            // the saved index no longer exists, the exception is ignored and the first port stays
            // selected.
            cmbComPort.SelectedIndex = iPortNumber;
         }
         catch
         { }

         cmbESCVersion.Enabled = true;
      }

      /// <summary>
      /// Only re-enables the product list; it does not test the port.
      /// </summary>
      void CheckPortConnection()
      {
         cmbESCVersion.Enabled = true;
      }

      /// <summary>
      /// Sends '@', then for each of the 64 setting bytes a random mask byte followed by the data
      /// byte XORed with that mask, and finally a one-byte checksum.
      /// </summary>
      private void btnWriteToESC_Click(object sender, EventArgs e)
      {
         int RandomNumber;
         Int16 i;
         Random random = new Random();
         Byte[] writedata = new byte[1];

         rtbState.ForeColor = Color.Red;
         rtbState.Text = "\nNow writing the ESC ......\n\nAbsolutely don't disconnect the ESC";

         // ValuesToData runs before the checksum is reset and the bytes are sent.
         ValuesToData();
         // Slot 64 serves as the running checksum, so it must start at zero.
         byteData[64] = 0;

         SerialPort1.Write("@");

         for (i = 0; i < 64; i++)
         {
            // Next(0, 255) excludes 255, so each mask is between 0 and 254.
            RandomNumber = random.Next(0, 255);
            // The checksum adds both the data byte and the mask, wrapping at 256 because += on a
            // byte truncates. For example, data 0x01 with mask 0x10 adds 0x11.
            byteData[64] += byteData[i];
            byteData[64] += (Byte)RandomNumber;

            writedata[0] = (Byte)RandomNumber;

            // Each mask byte goes out before its data byte. The two 10 ms pauses per slot block
            // the UI thread for at least 1.28 s in total.
            SerialPort1.Write(writedata, 0, 1);
            Thread.Sleep(10);

            //xor the data byte with the random number
            writedata[0] = (Byte)(byteData[i] ^ RandomNumber);

            // Data 0x01 with mask 0x10 is sent as 0x11. XOR with the preceding mask byte restores
            // 0x01.
            SerialPort1.Write(writedata, 0, 1);
            Thread.Sleep(10);
         }

         // The checksum closes the packet. It covers the 64 data bytes and 64 masks, but not the
         // '@'.
         writedata[0] = byteData[64];
         SerialPort1.Write(writedata, 0, 1);

         iWaitChar = 1;

         rtbState.ForeColor = Color.Maroon;
      }

      private void lnkAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {

      }

      private void lnkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
      }

      /// <summary>
      /// Resets the controls only. byteData changes when the next write runs ValuesToData.
      /// </summary>
      private void lnkDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         SetDefaultValues();
      }

      /// <summary>
      /// Sets every setting control to its start choice. It relies on PopulateListBoxes having run,
      /// since an index such as 12 on cmbCutOffLi throws on a list that is not yet filled.
      /// </summary>
      private void SetDefaultValues()
      {
         rbnPFBrakeOFF.Checked = true;
         rbn2to4.Checked = true;
         rbnHeliNormal.Checked = true;
         rbnReverseOn.Checked = true;

         cmbStartPower.SelectedIndex = 0;
         rbnTiming0.Checked = true;
         nmTimingDegree.Value = 0;
         rbn8khz.Checked = true;
         rbnMedium.Checked = true;

         // Checking rbnLipo can fire rbnLipo_CheckedChanged, which rebuilds cmbCellCount before
         // the line below selects Auto.
         rbnLipo.Checked = true;
         cmbCutOffNi.SelectedIndex = 4;
         cmbCellCount.SelectedIndex = 0;
         // Index 12 is "3.2", which overrides the "2.7" chosen in PopulateListBoxes.
         cmbCutOffLi.SelectedIndex = 12;

         rbnSlowCutOff.Checked = true;
         cmbIniPoint.SelectedIndex = 0;
         cmbEndPoint.SelectedIndex = 0;

         rbnLinear.Checked = true;
         rbnRotationLeft.Checked = true;
         rbnABS0.Checked = true;

         cmbPowerLimitFor.SelectedIndex = 0;
         cmbPowerLimitRev.SelectedIndex = 0;
         cmbDelay.SelectedIndex = 0;
         cmbForPoint.SelectedIndex = 0;
         cmbRevPoint.SelectedIndex = 0;
         rbnMonitorOn.Checked = true;
      }

      /// <summary>
      /// Decodes byteData into the controls. Defaults are applied first, so any field whose stored
      /// value is out of range (such as the 0xFF fill) keeps its default. Radio groups check the
      /// button whose TabIndex equals the byte minus 1, and lists select index byte minus 1.
      /// </summary>
      private void SetReadValues()
      {
         SetDefaultValues();

         //0x09.Drag Brake (D8) 紀錄目前選取關閉或開啟
         foreach (Control c in grpDragBrake.Controls)
         {
            if (c is RadioButton)
            {
               // For example, byteData[0x09] = 2 checks the radio with TabIndex 1. A value of 0xFF
               // gives 254, which matches none, so the default stays.
               if (((RadioButton)c).TabIndex == byteData[0x09] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x0A.Motor Pole (D1) 紀錄目前選取2-4或八極
         foreach (Control c in grpMotorPole.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x0A] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x0B.Heli Start Mode (E1) 紀錄直昇機啟動的選項
         foreach (Control c in grpHeliMode.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x0B] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x0C.Reverse ON/OFF (D9)
         foreach (Control c in grpReverse.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x0C] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //(D2)0x0D. Start Power
         if (byteData[0x0D] - 1 < cmbStartPower.Items.Count)
            cmbStartPower.SelectedIndex = byteData[0x0D] - 1;
         else
            cmbStartPower.SelectedIndex = 0;


         //0x0E.Timing Degree 0-30
         if (byteData[0x0E] <= 31)
         {
            // The stored value minus 1 is the degree, from 0 to 30. Multiples of 5 pick a preset
            // button; any other value, such as 13 meaning 12 degrees, picks the Other button and
            // loads the numeric field.
            if (byteData[0x0E] - 1 == 0)
               rbnTiming0.Checked = true;
            else if (byteData[0x0E] - 1 == 5)
               rbnTiming5.Checked = true;
            else if (byteData[0x0E] - 1 == 10)
               rbnTiming10.Checked = true;
            else if (byteData[0x0E] - 1 == 15)
               rbnTiming15.Checked = true;
            else if (byteData[0x0E] - 1 == 20)
               rbnTiming20.Checked = true;
            else if (byteData[0x0E] - 1 == 25)
               rbnTiming25.Checked = true;
            else if (byteData[0x0E] - 1 == 30)
               rbnTiming30.Checked = true;
            else
            {
               rbnTimingOther.Checked = true;
               nmTimingDegree.Value = byteData[0x0E] - 1;
            }
         }

         //0x0F.Frequency
         foreach (Control c in grpFrequency.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x0F] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x10.Acceleration
         foreach (Control c in grpAcceleration.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x10] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x11.Battery Type
         foreach (Control c in grpBatteryConfiguration.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x11] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x12. Cut-Off Voltage
         //(1.1)Ni-Cd/Ni-mh Cutoff :MIn～1.0v
         if (byteData[0x12] - 1 < cmbCutOffNi.Items.Count)
            cmbCutOffNi.SelectedIndex = byteData[0x12] - 1;

         //0x13. (with fixed voltage cutoff only) : 2...8 Cells
         if (byteData[0x13] - 1 < cmbCellCount.Items.Count)
            cmbCellCount.Text = byteData[0x13].ToString() + "S";

         // Value 1 first sets "1S" above and is replaced here with Auto. A value such as 7 keeps
         // "7S", which matches only if SetCellCounts listed that count.
         if (byteData[0x13] == 1)
            cmbCellCount.Text = "Auto";

         //(1.2)Li-Po Cutoff : 2.0~3.6
         if (byteData[0x14] - 1 < cmbCutOffLi.Items.Count)
            cmbCutOffLi.SelectedIndex = byteData[0x14] - 1;

         //0x15. Cut-Off Type
         foreach (Control c in grpLVC.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x15] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //Initial Point /////////////////////////////////////////////////
         if (byteData[0x16] - 1 < cmbIniPoint.Items.Count)
            cmbIniPoint.SelectedIndex = byteData[0x16] - 1;

         //Final End Point
         if (byteData[0x17] - 1 < cmbEndPoint.Items.Count)
            cmbEndPoint.SelectedIndex = byteData[0x17] - 1;

         //Throttle Curve ////////////////////////////////////////////////
         foreach (Control c in grpThrottleCurve.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x18] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         // Slot 0x19 picks the rotation radio, and slot 0x1A below picks the ABS braking radio, by
         // the same TabIndex rule.
         foreach (Control c in grpRotation.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x19] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }


         foreach (Control c in grpABSBraking.Controls)
         {
            if (c is RadioButton)
            {
               if (((RadioButton)c).TabIndex == byteData[0x1A] - 1)
               {
                  ((RadioButton)c).Checked = true;
                  break;
               }
            }
         }

         //0x1B. Power Limiting (forwrard)
         if (byteData[0x1B] - 1 < cmbPowerLimitFor.Items.Count)
            cmbPowerLimitFor.SelectedIndex = byteData[0x1B] - 1;

         //0x1C. Power Limiting (reverse)
         if (byteData[0x1C] - 1 < cmbPowerLimitRev.Items.Count)
            cmbPowerLimitRev.SelectedIndex = byteData[0x1C] - 1;

         //0x1D. Change Delay Time
         if (byteData[0x1D] - 1 < cmbDelay.Items.Count)
            cmbDelay.SelectedIndex = byteData[0x1D] - 1;

         //0x1E .Point Start P/W Forward
         if (byteData[0x1E] - 1 < cmbForPoint.Items.Count)
            cmbForPoint.SelectedIndex = byteData[0x1E] - 1;

         //0x1F.Point Start P/W Reverse
         if (byteData[0x1F] - 1 < cmbRevPoint.Items.Count)
            cmbRevPoint.SelectedIndex = byteData[0x1F] - 1;

         //0x21.Timing Monitor / Test
         foreach (Control c in grpTimingMonitor.Controls)
         {
            // Slot 0x21 packs two flags into its value minus 1: bit 0 clear means monitor on, and
            // bit 1 clear means test on. For example, 3 gives 2, so monitor is on and test is off.
            if ((byteData[0x21] - 1) % 2 == 0)
               rbnMonitorOn.Checked = true;
            else
               rbnMonitorOff.Checked = true;

            if ((byteData[0x21] - 1) / 2 % 2 == 0)
               rbnTestOn.Checked = true;
            else
               rbnTestOff.Checked = true;
         }

         //Li-Fe Cutoff
         if (byteData[0x22] - 1 < cmbCutOffFe.Items.Count)
            cmbCutOffFe.SelectedIndex = byteData[0x22] - 1;
      }
   }
}
