/*
 * Connects the settings form to an ESC over SerialPort1. It packs the chosen options into
 * byteData, runs a byte-level handshake that reads the ESC's 64-byte configuration or writes 40
 * bytes back, and on the second tab loads a HEX image into FlashBuf and streams it to the
 * bootloader page by page. SerialPort1_DataReceived takes in every incoming byte and branches on
 * TabValue, while iWaitChar holds how many bytes the current protocol step expects. The firmware
 * path runs LoadHexFile, then the bootloader greeting and ChipInfo, which set iPageByte, then
 * bnWrite_Click, after which RecvCmd answers each acknowledgement with WriteFlash. Serial events
 * arrive on a worker thread, so control updates go through Invoke, and byteData, iWaitChar, iPage,
 * iPageMax, iErr, lFile and FlashBuf are shared across these handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using Microsoft.Win32;

//Interoperate with Windows subroutine
namespace DalleNo
{
    public partial class Main_Form : Form
    {
        #region// programs & functions

        /// <summary>
        /// Copies the current UI selections into byteData positions 9 to 34, one byte per setting.
        /// Radio groups are encoded as the checked button's TabIndex + 1, so the byte depends on
        /// TabIndex order inside each group. Combo boxes are encoded as SelectedIndex + 1, so an
        /// empty selection (-1) becomes 0. If no button in a group is checked, that group's byte
        /// keeps its previous value.
        /// </summary>
        private void ValuesToData()
        {
            // The break stops at the first checked radio button, so only one value per group is
            // taken.
            foreach (Control controler in grpDragBrake.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {

                        // Example: the checked button has TabIndex 2, so byte 9 becomes 3.
                        byteData[9] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            foreach (Control controler in grpMotorPole.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[10] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            foreach (Control controler in grpHeliMode.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[11] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            foreach (Control controler in grpReverse.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[12] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            // Start power is a combo box rather than a radio group, so its index is stored
            // directly with the same +1 offset.
            byteData[13] = (byte)(cmbStartPower.SelectedIndex + 1);
            foreach (Control controler in grpTiming.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        // TabIndex 7 takes the free value from nmTimingDegree instead of a preset
                        // step. Example: a degree of 12 stores 13.
                        if (controler.TabIndex == 7)
                        {
                            byteData[14] = (byte)(nmTimingDegree.Value + 1);
                        }
                        else
                            byteData[14] = (byte)(controler.TabIndex * 5 + 1);
                        break;
                    }

            }
            foreach (Control controler in grpFrequency.Controls)
            {

                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {

                        byteData[15] = (byte)(controler.TabIndex + 1);
                        break;
                    }

            }
            foreach (Control controler in grpAcceleration.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[16] = (byte)(controler.TabIndex + 1);
                        break;
                    }

            }
            foreach (Control controler in grpBatteryConfiguration.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[17] = (byte)(controler.TabIndex + 1);
                        break;
                    }

            }
            byteData[18] = (byte)(cmbCutOffNi.SelectedIndex + 1);
            // The first cell-count entry is stored as 1. Any other entry is parsed from its text
            // once the trailing 'S' is removed. Example: "6S" becomes "6", which stores 6.
            if (cmbCellCount.SelectedIndex == 0)
                byteData[19] = 1;

            else
            {
                // Convert.ToInt16 throws on text that is not a number once the 'S' is trimmed, so
                // every entry after the first must be digits followed by S.
                byteData[19] = (byte)Convert.ToInt16(cmbCellCount.Text.Trim('S'));
            }
            byteData[20] = (byte)(cmbCutOffLi.SelectedIndex + 1);
            foreach (Control controler in grpLVC.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {

                        byteData[21] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            byteData[22] = (byte)(cmbIniPoint.SelectedIndex + 1);
            byteData[23] = (byte)(cmbEndPoint.SelectedIndex + 1);
            foreach (Control controler in grpThrottleCurve.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {

                        byteData[24] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            foreach (Control controler in grpRotation.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {
                        byteData[25] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            foreach (Control controler in grpABSBraking.Controls)
            {
                if (controler is RadioButton)
                    if (((RadioButton)controler).Checked)
                    {

                        byteData[26] = (byte)(controler.TabIndex + 1);

                        break;
                    }

            }
            byteData[27] = (byte)(cmbPowerLimitFor.SelectedIndex + 1);
            byteData[28] = (byte)(cmbPowerLimitRev.SelectedIndex + 1);
            byteData[29] = (byte)(cmbDelay.SelectedIndex + 1);
            byteData[30] = (byte)(cmbForPoint.SelectedIndex + 1);
            byteData[31] = (byte)(cmbRevPoint.SelectedIndex + 1);
            byteData[32] = (byte)(cmbRevPoint.SelectedIndex + 1);
            // Byte 33 combines two radio buttons into 1 to 4: it starts at 1, adds 1 when
            // monitoring is off and adds 2 when testing is off. Example: both off gives 1 + 1 + 2
            // = 4.
            foreach (Control controler in grpTimingMonitor.Controls)
            {
                byteData[33] = 1;
                if (rbnMonitorOff.Checked)
                    byteData[33]++;
                if (rbnTestOff.Checked)
                    byteData[33] += 2;
            }

            // Byte 34 is the last setting filled here. The write handshake sends byteData bytes 0
            // to 39.
            byteData[34] =  (byte)(cmbCutOffFe.SelectedIndex + 1);


        }

        #endregion

        #region// connections
        /// <summary>
        /// Opens an external driver download page through the shell's default handler.
        /// </summary>
        private void lnkDownloadDrivers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.prolific.com.tw/eng/downloads.asp?ID=31");
        }
        private void imgLogo_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Counts down after a successful write. The post-decrement compares the old value, so
        /// starting from 10 the tick that sees 2 is the ninth. That tick stops the timer, restores
        /// defaults and locks the settings until the ESC is read again.
        /// </summary>
        private void timerOnTime_Tick(object sender, EventArgs e)
        {
            if (ESCconnectTime-- <= 2)
            {
                timerOnTime.Enabled = false;

                rtbState.Text = "\nYour ESC is disconnected!";
                SetDefaultValues();

                grpSetting.Enabled = false;
                grpESCtype.Enabled = false;
                btnWriteToESC.Enabled = false;
            }

        }
        /// <summary>
        /// Records the active tab for SerialPort1_DataReceived, which uses TabValue to choose
        /// between the settings protocol and the firmware protocol.
        /// </summary>
        private void tabControl0_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabValue = tabControl0.SelectedIndex;
            // Drops any unread bytes so that data meant for the other tab's protocol is not read
            // by the newly selected one.
            if (SerialPort1.IsOpen && SerialPort1.BytesToRead > 0)
                SerialPort1.ReadExisting();
            if (TabValue == 1)
            {
                if (txtFile.Text == "")
                {
                    txtFile.Text = "Update Step 1:\nPlease load a firmware file you want to update!";
                }
            }
        }
        /// <summary>
        /// Runs on the serial worker thread. On tab 0 it answers the configuration handshake. On
        /// other tabs it hands bytes to RecvCmd for the firmware update. The iWaitChar field
        /// carries the protocol state between calls: 1 means single command characters, and 129
        /// means a full configuration block is awaited.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int iBytes;
            Byte[] byteBuffer;
            if (TabValue == 0)
            {
                string strESCtype = null;
                string ESCversion = null;
                // While single characters are expected: '=' is answered with "?", '@' announces a
                // 129-byte block, '!' asks for the 40 configuration bytes, and '#' confirms a
                // completed write.
                if (iWaitChar == 1)
                {
                    receivedChar = (char)SerialPort1.ReadChar();
                    if (receivedChar == '=')
                        SerialPort1.Write("?");
                    if (receivedChar == '@')
                        iWaitChar = 129;
                    if (receivedChar == '!')
                    {
                        iWaitChar = 1;
                        // Sends byteData bytes 0 to 39 unchanged, so ValuesToData must have filled
                        // them before the ESC requests them.
                        SerialPort1.Write(byteData, 0, 40);
                    }
                    if (receivedChar == '#')
                    {
                        iWaitChar = 1;
                        // Invoke runs the delegate on the UI thread, which is needed because this
                        // handler runs on the serial thread.
                        this.Invoke(
                            (EventHandler)(
                            delegate
                            {
                                rtbState.Text = "\nThe configuration was written into the ESC.\nThe ESC was programmed OK!\nPlease disconnect the ESC.";
                                timerOnTime.Enabled = true;
                                // Starts the ten-tick countdown in timerOnTime_Tick, which then
                                // reports the ESC as disconnected.
                                ESCconnectTime = 10;

                            }
                            )
                          );
                        // Discards whatever else arrived after '#', so trailing bytes are not read
                        // as new commands.
                        iBytes = SerialPort1.BytesToRead;
                        byteBuffer = new Byte[iBytes];
                        SerialPort1.Read(byteBuffer, 0, iBytes);
                    }

                }
                else
                {
                    iBytes = SerialPort1.BytesToRead;
                    // Returns until the whole block (iWaitChar bytes, 129 after '@') is buffered.
                    // A later DataReceived event will come back here with the rest.
                    if (iBytes < iWaitChar)
                        return;
                    byteBuffer = new Byte[iBytes];
                    SerialPort1.Read(byteBuffer, 0, iBytes);
                    byte checksum;
                    checksum = 0;
                    // The block is 64 pairs followed by one checksum byte. Each configuration byte
                    // is the XOR of its pair, and the checksum is the byte-wrapped sum of all 128
                    // pair bytes. Example: the pair 0x35, 0x17 gives byteData 0x22 and adds 0x4C
                    // to the checksum.
                    for (byte i = 0; i < 64; i++)
                    {
                        checksum += byteBuffer[2 * i];
                        checksum += byteBuffer[2 * i + 1];
                        byteData[i] = (byte)(byteBuffer[2 * i] ^ byteBuffer[2 * i + 1]);
                    }
                    // On a checksum mismatch it replies "!" and keeps iWaitChar at 129, so the
                    // next full block is parsed again. It resets to 1 only on a match.
                    if (checksum != byteBuffer[128])
                    {
                        SerialPort1.Write("!");
                        return;
                    }
                    else
                    {
                        iWaitChar = 1;

                    }
                    // Byte 2 holds the version as two nibbles. Example: 35 gives 35 / 16 = 2 and
                    // 35 % 16 = 3, so "2.3".
                    ESCversion = ((byteData[2]) / 16).ToString() + "." + ((byteData[2]) % 16).ToString();
                    // Byte 4 picks the product family. The family's own subtype byte (5, 6, 7 or
                    // 8) then picks the name. Any other combination leaves strESCtype null, which
                    // the branch below reports as unrecognized.
                    if (byteData[4] == 1)//air
                    {
                        if (byteData[5] == 3)
                            strESCtype = "Air 2-8S";
                        if (byteData[5] == 10)
                            strESCtype = "Air 3-16S";
                        if (byteData[5] == 14)
                            strESCtype = "Air 3-24S";
                        if (byteData[5] == 33)
                            strESCtype = "eBike 6-24S";
                        if (byteData[5] == 34)
                            strESCtype = "eBike sensored";
                    }
                    else if (byteData[4] == 2)//heli
                    {
                        if (byteData[6] == 1)
                            strESCtype = "Heli 2-8S";
                        if (byteData[6] == 6)
                            strESCtype = "Heli 3-16S";
                        if (byteData[6] == 7)
                            strESCtype = "Heli 3-24S";
                    }
                    else if (byteData[4] == 3)//boat
                    {
                        if (byteData[7] == 3)
                            strESCtype = "Boat 2-8S";
                        if (byteData[7] == 5)
                            strESCtype = "Boat 3-16S";
                        if (byteData[7] == 6)
                            strESCtype = "Boat 3-24S";
                    }
                    else if (byteData[4] == 4)//car
                    {
                        if (byteData[8] == 1)
                            strESCtype = "Car 2-8S";
                        if (byteData[8] == 4)
                            strESCtype = "Car 3-16S";
                        if (byteData[8] == 5)
                            strESCtype = "Car 3-24S";
                    }
                    // Only a recognized type enables the settings groups and the write button.
                    // Otherwise the UI stays locked and only the status text changes.
                    if (strESCtype == null)
                        this.Invoke(
                                    (EventHandler)(
                                    delegate
                                    {
                                        rtbState.Text = "Unrecognizable ESC or ESC Disconnection error";
                                    }
                                     )
                                    );
                    else
                        this.Invoke((EventHandler)(
                      delegate
                      {
                          try
                          {
                              // The type string must match a cmbESCVersion item. Any exception
                              // thrown while applying the read values is caught below, and the
                              // user is asked to load defaults.
                              cmbESCVersion.SelectedItem = strESCtype;

                              grpSetting.Enabled = true;
                              grpESCtype.Enabled = true;
                              btnWriteToESC.Enabled = true;
                              rtbState.Text = "Your ESC type is " + strESCtype + "\n";
                              rtbState.Text += "\nThe firmware version is Ver" + ESCversion + "\n";
                              rtbState.Text += "\nYou can change the configuration now \n";
                              // SetReadValues runs after the type is selected, so it sees the new
                              // combo selection together with the freshly decoded byteData.
                              SetReadValues();
                              lblHide.Text = "";
                              // Fills the hidden diagnostic label with "index=value" pairs for
                              // bytes 4 to 34. btnData_Click shows this label.
                              for (byte i = 4; i < 35; i++)
                              {
                                  lblHide.Text += i.ToString() + "=";
                                  lblHide.Text += byteData[i].ToString() + " ";
                              }
                          }
                          catch (Exception ex)
                          {
                              MessageBox.Show("ESC adta error!  " + ex.Message);
                              cmbESCVersion.SelectedIndex = 0;
                              rtbState.Text = "Please Load Factory Default Values,and write value to ESC\nthen read ESC again";
                          }
                      }
                      )
                      );



                }
            }
            else
            {
                // lFile is 0 when no HEX file was loaded or when LoadHexFile rejected it. The user
                // is told, and the pending bytes are discarded.
                if (lFile == 0)
                {
                    this.Invoke((EventHandler)(
                    delegate
                    {
                        txtFile.ForeColor = Color.Red;
                        txtFile.Text = "Error! No firmware is loaded!";
                        txtFile.AppendText("\nUnplug your ESC please! \nLoad a firmware file before plug the ESC!");
                    }
                    )
                    );
                    SerialPort1.ReadExisting();
                }

                // RecvCmd reads only when at least iWaitChar bytes are buffered: 1 for command
                // characters and 3 for chip information.
                if (SerialPort1.BytesToRead >= iWaitChar)
                    RecvCmd();

            }

        }



        #endregion
        /// <summary>
        /// Enables nmTimingDegree only while this button is checked. ValuesToData reads that
        /// control for the TabIndex 7 timing choice.
        /// </summary>
        private void rbnTimingOther_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnTimingOther.Checked)
                nmTimingDegree.Enabled = true;
            else
                nmTimingDegree.Enabled = false;
        }

        #region// menu
        private void lnkInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens help.chm from the application folder with the shell's associated viewer.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\help.chm");
        }
        private void LinkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the website link through the shell's default handler.
            System.Diagnostics.Process.Start("http://www.zento.example");
        }
        
        private void lnkDownloadDrivers_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
             
        }
 
        /// <summary>
        /// Toggles the diagnostic label. Hiding it also returns the form to a fixed 715 x 630
        /// dialog, and showing it makes the form resizable so the label can be seen.
        /// </summary>
        private void btnData_Click(object sender, EventArgs e)
        {
            if (lblHide.Visible)
            {
                lblHide.Visible = false;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.Size = new System.Drawing.Size(715, 630);
            }
            else
            {
                lblHide.Visible = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                btnData.BackColor = Color.Gainsboro;
            }
        }
        private void lnkAbout_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {

            AboutBox1 about = new AboutBox1();
            about.Show();
        }
        /// <summary>
        /// Opens or closes SerialPort1. A failed open shows the exception message and returns
        /// before the LED pictures and button text change, so the UI keeps showing the port as
        /// closed.
        /// </summary>
        private void bnOpenClose_Click(object sender, EventArgs e)
        {
            if (!SerialPort1.IsOpen)
            {
                try
                {
                    SerialPort1.Open();
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Write Failed!  " + ee.Message);
                    return;
                }
                pbLEDon.Visible = true;
                pbLEDoff.Visible = false;
                bnOpenClose.Text = "Close";
                rtbState.Text = "You opened the com port again! the com port is ready!";
            }
            else
            {
                SerialPort1.Close();
                pbLEDoff.Visible = true;
                pbLEDon.Visible = false;
                bnOpenClose.Text = "Open";
                rtbState.Text = "You cloesed the com port! so you can't connect this PC with ESC untill you open it again";
            }
        }
        /// <summary>
        /// Asks for confirmation before SetDefaultValues replaces every current setting.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            string strTemp = "Do you want to load Values?\n If yes,your setting will be overwriten!";
            if (MessageBox.Show(strTemp, "Confirm Load", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                SetDefaultValues();
            }
        }
        #endregion

        #region// update firmware

        /// <summary>
        /// Lets the user pick a local firmware file and parse it with LoadHexFile. Parse exceptions
        /// are shown in a message box, and LoadHexFile clears lFile in that case.
        /// </summary>
        private void bnOpenLocalFile_Click(object sender, EventArgs e)
        {
            string strFileopenName;

            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "*.hex|*.hex|*.bin|*.bin|*.*|*.*";
            fd.RestoreDirectory = true;
            fd.FilterIndex = 1;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                strFileopenName = fd.FileName;
                if (strFileopenName != "")
                {
                    // This message is written before parsing, so a file that then fails only
                    // produces the error box after it.
                    txtFile.Text = "Load firmware " + strFileopenName + "OK!";

                    try
                    {
                        LoadHexFile(strFileopenName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("No firmware file can be load\n" + ex.Message);
                    }

                }

            }
        }

        /// <summary>
        /// Parses an Intel HEX text file. Only type-0 data records are kept. Each record's checksum
        /// is verified, and the data are packed into FlashBuf as 16-byte rows in file order; the
        /// record address is used only in the checksum. Afterwards lFile holds the file's byte
        /// length, or 0 on failure, and bnWrite_Click and SerialPort1_DataReceived test that value.
        /// </summary>
        private void LoadHexFile(String sFile)
        {
            string sLong, sValue;
            Int16 tLoad, i;
            byte type;
            // Fixed tables allow up to 512 data records of up to 16 bytes each. Any record index
            // or byte offset beyond those bounds throws and is reported by the caller.
            Int16[] iAddress = new Int16[512];
            Int16[,] tData = new Int16[512, 16];
            Int16[] cData = new Int16[512];
            Int16 j = 0;
            byte[] iDataLen = new Byte[512];
            Int16 iLine = 0;
            //show the file long
            FileInfo info = new FileInfo(sFile);

            // lFile is the size of the text file, not of the decoded image. bnWrite_Click uses it
            // only to check that a file was loaded.
            lFile = (int)(info.Length);

            if (sFile == " ") return;

            System.IO.StreamReader sr = new System.IO.StreamReader(@sFile);

            try
            {
                while ((sLong = sr.ReadLine()) != null)
                {
                    // Each line is also echoed into Hextxt.
                    Hextxt.AppendText(sLong + "\n");

                    tLoad = 0;

                    // Characters 7 and 8 are the record type. All record types other than 0 are
                    // skipped, though their lines are still counted by j.
                    type = (byte)(Convert.ToInt16(sLong.Substring(7, 2), 16));

                    if (type == 0)
                    {
                        iDataLen[iLine] = (byte)(Convert.ToInt16(sLong.Substring(1, 2), 16));
                        tLoad = iDataLen[iLine];
                        iAddress[iLine] = Convert.ToInt16(sLong.Substring(3, 4), 16);
                        // The checksum adds the length, both address bytes, the type and every
                        // data byte. Example: length 2, address 0x0100, type 0 and data 01 02 sum
                        // to 6, so the expected checksum is 256 - 6 = 250 (0xFA).
                        tLoad += (byte)(iAddress[iLine] / 256 + iAddress[iLine] % 256);
                        tLoad += type;
                        for (i = 0; i < 16; i++)
                        {
                            if (i < iDataLen[iLine])
                            {
                                sValue = sLong.Substring(2 * (i) + 9, 2);
                                tData[iLine, i] = (byte)(Convert.ToInt16(sValue, 16));
                                tLoad += tData[iLine, i];
                            }
                            else
                            {
                                // Slots past the record's length are padded with 0xFF, so every
                                // record fills a full 16-byte row of FlashBuf.
                                tData[iLine, i] = 255;
                            }
                        }

                        // The checksum is always taken from the last two characters of the line.
                        sValue = sLong.Substring(sLong.Length - 2, 2);
                        cData[iLine] = (byte)(Convert.ToInt16(sValue, 16));

                        tLoad = (byte)(256 - tLoad % 256);

                        if (tLoad == 256) tLoad = 0;
                        // A bad checksum stops parsing and clears lFile, which blocks the update.
                        // The message counts data records from 0, not file lines.
                        if (tLoad != cData[iLine])
                        {
                            MessageBox.Show("Hex file error in line " + iLine);
                            lFile = 0;
                            return;
                        }
                        iLine++;
                    }
                    j++;
                }
            }
            catch
            {
                lFile = 0;
                throw;
            }
            finally
            {
                sr.Close();
            }

            // FlashBuf always has a length that is a multiple of 16, so a short final record still
            // takes a full padded row.
            FlashBuf = new byte[iLine * 16];

            for (j = 0; j <= iLine - 1; j++)
                for (i = 0; i <= 15; i++)
                    FlashBuf[16 * j + i] = (byte)(tData[j, i]);
            txtFile.AppendText("\nThe length of this file is " + lFile + " bytes!");
            txtFile.AppendText("\nUpdate Step 2: \nConnect your ESC please");

            // Resets the firmware protocol to expect single command characters, with a 64-byte
            // page until ChipInfo reports the chip's real page size.
            iWaitChar = 1;
            iPageByte = 64;   //temporary data
        }

        /// <summary>
        /// Starts the update. It computes the last page index, resets the counters, sends "W" and
        /// starts timer1, which counts elapsed ticks in dTime. The pages themselves are sent later
        /// from RecvCmd as each acknowledgement arrives.
        /// </summary>
        private void bnWrite_Click(object sender, EventArgs e)
        {

            // A zero page size would divide by zero below, so it falls back to 64.
            if (iPageByte == 0) iPageByte = 64;
            if (!SerialPort1.IsOpen)
                MessageBox.Show("Serial comport error ");
            else
                if ((lFile / iPageByte) == 0) MessageBox.Show("No firmware is loaded! please load a firmware");
                else
                {
                    // iPageMax is the index of the last page, not the page count. Example: 1000
                    // bytes in 64-byte pages gives 15 with a remainder, so iPageMax stays 15
                    // (pages 0 to 15). 1024 bytes gives exactly 16, which is reduced to 15.
                    iPageMax = FlashBuf.Length / iPageByte;
                    if (FlashBuf.Length % iPageByte == 0) iPageMax--;
                    // When EncryptFG is set, one more page index is sent. WriteFlash pads any
                    // bytes beyond FlashBuf with 0xFF.
                    if (EncryptFG)
                        iPageMax++;
                    SerialPort1.Write("W");
                    // iPage starts at -1, so the first "!" acknowledgement moves it to page 0.
                    iPage = -1;
                    iErr = 0;
                    iWaitChar = 1;
                    dTime = 0;
                    timer1.Enabled = true;
                }



        }

        /// <summary>
        /// Downloads the firmware named in cmbFile to a temporary file, parses it with LoadHexFile
        /// and then deletes the file.
        /// </summary>
        private void bnOpenNetFile_Click(object sender, EventArgs e)
        {
     
            txtFile.ForeColor = Color.Black;
            txtFile.Text = "Loading ......";


            try
            {
                string url = "http://www.modelmaker.example/UpdateHardware/ESC/" + cmbFile.Text + ".txt";
                string file = Application.StartupPath + "/temp.ini ";
		        FileInfo LocalInfo = new FileInfo(file);
		        // A leftover file from an earlier run is deleted first, so a failed download
		        // cannot leave old content to be parsed.
		        if (LocalInfo.Exists)
		        {
                    LocalInfo.Delete();
		        }
		        // URLDownloadToFile returns 0 on success. Any other result is reported as a
		        // connection problem and stops here.
		        int result = URLDownloadToFile(null, url, file, 0, 0);
		        if (result!=0)
		        {
			        txtFile.AppendText("\nCan not download the website file!\nCheck your internet connection!");
			        return;
		        }
                txtFile.AppendText("\nLoad " + cmbFile.Text + " firmware!");
		        LoadHexFile(file);
		        LocalInfo.Delete();
            }
            catch(Exception ex)
            {
                MessageBox.Show("No firmware file can be load\n" + ex.Message);
            }


        
            


        }
        
        /// <summary>
        /// Downloads the list of available firmware names to updatefile.ini and loads it into
        /// cmbFile. Unlike the firmware download, this file is kept on disk.
        /// </summary>
        private void cmdFlash_Click(object sender, EventArgs e)
        {
            txtFile.Text = "Flashing ESC firmware list now......";

            string url = "http://www.modelmaker.example/UpdateHardware/ESC/updatefile.txt";
            string file = Application.StartupPath + "/updatefile.ini";
            int result = URLDownloadToFile(null, url, file, 0, 0);
            if(result==0)
            {
                txtFile.AppendText("\nFlashed the list of ESC firmware OK!");
                LoadFirmwareList(file);
                
            }
            else
            {
                txtFile.AppendText("\nInternet Connection Error!");
            }

        }

        /// <summary>
        /// Replaces cmbFile's items with one entry per line of the list file. The combo text ends
        /// up as the last line. Any read failure, such as the list never having been downloaded,
        /// shows an instruction message instead.
        /// </summary>
        private void LoadFirmwareList(string sFile)
        {
            string sLine = "";
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(@sFile);
                cmbFile.Items.Clear();
                while ((sLine = sr.ReadLine()) != null)
                {
                    cmbFile.Items.Add(sLine);
                    this.cmbFile.Text = sLine;
                }
                sr.Close();
            }
            catch
            {
                MessageBox.Show("The first time run the software,must downlowd the ESC type.Keep your PC connecting to the internet and click Flash list buttom,then reboot the software please.");
             }
        }
 
        /// <summary>
        /// Handles firmware-tab traffic. In single-character mode it reads exactly 1 byte;
        /// otherwise it reads everything buffered. The text is then matched: a greeting prompts a
        /// "&lt;" reply and sets iWaitChar to 3 for chip information, "!" acknowledges a page and
        /// sends the next one, "@" resends the current page, and anything unexpected either goes to
        /// ChipInfo or is answered with "E" as a connection error.
        /// </summary>
        private void RecvCmd()
        {
            int i;
            i = SerialPort1.BytesToRead;
            if (iWaitChar == 1) i = 1;

            Byte[] byteBuffer = new Byte[i];
            SerialPort1.Read(byteBuffer, 0, i);

            string sCmd = System.Text.Encoding.ASCII.GetString(byteBuffer);
            switch (sCmd)
            {
                case ">":
                // The greeting may come alone or right after an "E" in the same read.
                case "E>":
                    SerialPort1.Write("<");
                    // The next 3 bytes are expected to be chip information, which the default case
                    // passes to ChipInfo.
                    iWaitChar = 3;
                    this.Invoke((EventHandler)(
                            delegate
                            {

                                txtFile.Text = "Connecting to ESC...";

                            }
                          )
                           );
                    break;

                case "!":
                    iWaitChar = 1;

                    //send a flash && update prevoise page start
                    iPage = iPage + 1;

                    WriteFlash(iPage);
                    this.Invoke((EventHandler)(
                                          delegate
                                          {
                                              txtFile.Text = "";
                                              txtFile.AppendText(" Update to  " + iPage + " Pages OK, \n Total Time:  " + dTime / 10 + " Seconds!");
                                              Byte percent;
                                              // Progress uses iPageMax + 1 pages, capped at 100.
                                              // Example: iPage 8 of iPageMax 15 gives 8 * 100 / 16
                                              // = 50%.
                                              percent = (byte)(iPage * 100 / (iPageMax + 1));
                                              if (percent > 100) percent = 100;
                                              lblBar.Text = percent.ToString() + "%";
                                              progressBar1.Value = percent;
                                              // Success is reported only after the end marker has
                                              // been acknowledged and no page was ever resent.
                                              if ((iPage > iPageMax) && (iErr == 0))
                                              {
                                                  txtFile.AppendText("\n\n Congratulations! Your ESC is updated OK!\n You can disconnect your ESC now!");
                                                  lblBar.Text = "100%";
                                                  progressBar1.Value = 100;
                                              }

                                          }
                                          )
                                          );
                    break;

                case "@":
                    // iErr counts resends across the whole update, not per page. After 50, pages
                    // stop being resent and a failure is shown.
                    iErr = iErr + 1;
                    if (iErr <= 50)
                    {
                        WriteFlash(iPage);
                        this.Invoke((EventHandler)(
                                        delegate
                                        {

                                            txtFile.AppendText("Update to " + iPage + " Pages,Error times:" + iErr);

                                        }
                          )
                           );
                    }
                    else
                    {
                        this.Invoke((EventHandler)(
                                        delegate
                                        {

                                            txtFile.AppendText("Too many error!Firmware update failed,please exit!");


                                        }
                          )
                           );
                    }
                    break;

                case "E":

                    break;

                default:
                    // Only while 3 bytes are awaited does an unmatched reply count as chip
                    // information. Any other unmatched text is treated as a connection error.
                    if (iWaitChar == 3)
                    {
                        ChipInfo(sCmd);
                    }
                    else
                    {
                        SerialPort1.Write("E");
                        this.Invoke((EventHandler)(
                                        delegate
                                        {
                                            txtFile.ForeColor = Color.Red;

                                            txtFile.Text = "";
                                            txtFile.AppendText("Connect to ESC error! " + sCmd);
                                            txtFile.AppendText("\nUnplug the ESC then replug the ESC please. ");
                                            bnWrite.Enabled = false;

                                        }
                          )
                           );
                    }
                    // Every default path returns to single-character mode, including the path
                    // through ChipInfo.
                    iWaitChar = 1;
                    break;
            }

        }

        /// <summary>
        /// Reads the 3-character chip reply. The first character sets the flash page size: 64 for
        /// "0", 128 for "1" and 256 for "2" to "4". Any other first character leaves iPageByte and
        /// the chip name unchanged. The third character gives the bootloader minor version. The
        /// reply must have at least 3 characters, or Substring throws.
        /// </summary>
        private void ChipInfo(string sInfo)
        {
            string c1, c3;
            string sMsg = "";
            c1 = sInfo.Substring(0, 1);
            c3 = sInfo.Substring(2, 1);
            switch (c1)
            {
                case "0":
                    sMsg = "Zento Hardware Chip Ver1";
                    iPageByte = 64;
                    break;

                case "1":
                    sMsg = "Zento Hardware Chip Ver2";
                    iPageByte = 128;
                    break;

                case "2":
                    sMsg = "Zento Hardware Chip Ver3";
                    iPageByte = 256;
                    break;

                case "3":
                    sMsg = "Zento Hardware Chip Ver4";
                    iPageByte = 256;
                    break;

                case "4":
                    sMsg = "Zento Hardware Chip Ver5";
                    iPageByte = 256;
                    break;

            }
            byte[] Btm = System.Text.Encoding.ASCII.GetBytes(c3);
            // The minor version is the third character's ASCII code minus 101. Example: 'g' (103)
            // gives version 1.2.
            sMsg = "Connected to ESC OK\nThe ESC's bootloader version is 1." + (Btm[0] - 101).ToString() + "\n" + sMsg;
            this.Invoke((EventHandler)(
                            delegate
                            {

                                txtFile.Text = sMsg;

                            }
                          )
                           );
            this.Invoke((EventHandler)(
                            delegate
                            {
                                txtFile.ForeColor = Color.Green;

                                txtFile.Text += "\nUpdate Step 3:\nPlease press <Update ESC> buttom to update...";
                                // The update button is enabled only after chip information has
                                // arrived, so bnWrite_Click runs with the chip's page size.
                                bnWrite.Enabled = true;
                                lblBar.Text = "0%";
                                progressBar1.Value = 0;
                            }
                          )
                           );

        }






        /// <summary>
        /// Busy-waits for ms milliseconds while Application.DoEvents processes pending window
        /// messages.
        /// </summary>
        private void Delay(int ms)
        {
            DateTime current = DateTime.Now;
            while (current.AddMilliseconds(ms) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sends one flash page. First come the page index as two bytes, high byte first, then
        /// after a 5 ms pause iPageByte data bytes and a checksum byte. A negative index sends
        /// nothing, and an index past iPageMax sends 0xFF 0xFF as the end marker.
        /// </summary>
        private void WriteFlash(int iPage)
        {
            if (iPage < 0) return;
            byte iCheck, iLoad1;
            Int16 i;
            int j;
            byte[] iLoad = new byte[2];
            if (iPage > iPageMax)
            {
                iLoad[0] = 255;
                iLoad[1] = 255;
                SerialPort1.Write(iLoad, 0, 2);
            }
            else
            {
                // Example: page 300 is sent as 1, 44 (300 / 256 and 300 % 256), and the checksum
                // starts at 45.
                iLoad[0] = (byte)(iPage / 256);
                iLoad[1] = (byte)(iPage % 256);
                SerialPort1.Write(iLoad, 0, 2);
                iCheck = (byte)(iLoad[0] + iLoad[1]);
                Delay(5);
                iLoad = new byte[iPageByte + 1];

                // Pages are cut from FlashBuf at offset iPage * iPageByte. Example: page 3 of a
                // 64-byte layout starts at byte 192.
                j = iPage * iPageByte;

                for (i = 0; i < iPageByte; i++)
                {
                    if (j + i < FlashBuf.Length)
                        iLoad1 = FlashBuf[j + i];
                    else
                        iLoad1 = 255;
                    iLoad[i] = iLoad1;
                    iCheck += iLoad1;
                }
                // After the loop i equals iPageByte, so the checksum goes into the final slot. It
                // is the byte-wrapped sum of both index bytes and all data bytes.
                iLoad[i] = iCheck;//the last checkcode
                SerialPort1.Write(iLoad, 0, iLoad.Length);

            }

        }
        #endregion

        /// <summary>
        /// Counts ticks while an update runs. RecvCmd shows the total as dTime / 10.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            dTime++;
        }

        /// <summary>
        /// Handler with no action.
        /// </summary>
        private void lblHide_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void nmBrake_ValueChanged(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A preset button disables manual entry and writes its fixed value into nmBrake. The same
        /// pattern repeats for each preset from 0 to 100 in steps of 10.
        /// </summary>
        private void rbnABS0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS0.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 0;

            }
        }

        private void rbnABS10_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS10.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 10;

            }
        }

        private void rbnABS20_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS20.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 20;

            }
        }

        private void rbnABS30_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS30.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 30;

            }
        }

        private void rbnABS40_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS40.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 40;

            }
        }

        private void rbnABS50_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS50.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 50;

            }
        }

        private void rbnABS60_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS60.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 60;

            }
        }

        private void rbnABS70_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS70.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 70;

            }
        }

        private void rbnABS80_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS80.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 80;

            }
        }

        private void rbnABS90_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS90.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 90;

            }
        }

        private void rbnABS100_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABS100.Checked)
            {
                nmBrake.Enabled = false;
                lblBrake1.Enabled = false;
                lblBrake2.Enabled = false;
                nmBrake.Value = 100;

            }
        }

        /// <summary>
        /// Only the free-entry button enables nmBrake and its labels. It leaves the current value
        /// in place as the starting point.
        /// </summary>
        private void rbnABSother_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnABSother.Checked)
            {
                nmBrake.Enabled = true;
                lblBrake1.Enabled = true;
                lblBrake2.Enabled = true;

            }
        }

        /// <summary>
        /// Handler with no action.
        /// </summary>
        private void grpFrequency_Enter(object sender, EventArgs e)
        {

        }

    }
}
