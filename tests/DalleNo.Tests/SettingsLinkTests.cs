/*
 * Drives the settings form against a simulated ESC. LinkedPorts starts socat to make a linked pty
 * pair, gives one end to the form by selecting it in the port list, and keeps the other end as
 * Esc, which the tests write to and read from. After writing on Esc, each test calls Deliver,
 * which invokes the form's DataReceived handler by reflection, before it asserts. Frame builds an
 * incoming settings frame, and the write test decodes an outgoing one with the same pairing.
 * Dispose closes both ports before it kills socat and deletes the link directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    /// <summary>
    /// The program on one end of a socat pty pair, the test as the ESC on the other. The test run
    /// preloads the modem-lines library, so SerialPort opens a pty.
    /// </summary>
    public sealed class LinkedPorts : IDisposable
    {
        readonly Process socat;
        /// <summary>
        /// A fresh directory per instance keeps the app and esc links of separate LinkedPorts
        /// apart; Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dalleno-" + Guid.NewGuid().ToString("N"));
        public readonly string AppPort;
        public readonly SerialPort Esc;
        public readonly Main_Form Form = FormAccess.Loaded();

        public LinkedPorts()
        {
            Directory.CreateDirectory(dir);
            AppPort = Path.Combine(dir, "app");
            string escPort = Path.Combine(dir, "esc");
            socat = Process.Start("socat", $"pty,raw,echo=0,link={AppPort} pty,raw,echo=0,link={escPort}");
            // socat creates the links asynchronously, so this polls up to 100 times at 20 ms,
            // about 2 s, and then goes on regardless.
            for (int i = 0; i < 100 && !(File.Exists(AppPort) && File.Exists(escPort)); i++)
                Thread.Sleep(20);
            // ReadTimeout makes the tests' ReadChar and Read throw TimeoutException after 3 s
            // instead of hanging when the program sends nothing.
            Esc = new SerialPort(escPort, 38400) { ReadTimeout = 3000 };
            Esc.Open();
            _ = Form.Handle; // the form's Invoke needs its window
            var ports = Form.Get<ComboBox>("cmbComPort");
            ports.Items.Add(AppPort);
            // Selecting the item is what opens the program's port, as the first test checks
            // through IsOpen; adding it first puts it in the list the selection comes from.
            ports.SelectedItem = AppPort;
        }

        public SerialPort App => Form.Get<SerialPort>("SerialPort1");

        /// <summary>Raises the program's DataReceived while bytes from the ESC wait, as the start does under Mono.</summary>
        public void Deliver()
        {
            // The first sleep gives socat time to carry the ESC's bytes across. The loop then
            // calls the handler up to 20 times and stops as soon as nothing waits, so a frame
            // split over several reads is still consumed.
            Thread.Sleep(100);
            for (int i = 0; i < 20 && App.BytesToRead > 0; i++)
            {
                Form.Call("SerialPort1_DataReceived", App, null);
                Thread.Sleep(20);
            }
        }

        public byte[] ReadFromApp(int count)
        {
            var got = new byte[count];
            // Read may return fewer bytes than asked, so this loops until count bytes are in; each
            // Read throws after the 3 s ReadTimeout if the program stops sending.
            for (int n = 0; n < count; )
                n += Esc.Read(got, n, count - n);
            return got;
        }

        /// <summary>The ESC's settings frame: 64 pairs (r, d^r) and the sum of those 128 bytes.</summary>
        public static byte[] Frame(byte[] data)
        {
            // A fixed seed makes every frame, and so its checksum, the same from run to run.
            var random = new Random(7);
            var frame = new byte[129];
            for (int i = 0; i < 64; i++)
            {
                frame[2 * i] = (byte)random.Next(256);
                // The receiver recovers each data byte as the second byte XOR the first; for
                // example, r=0x5A and d=0x04 send 0x5A, 0x5E.
                frame[2 * i + 1] = (byte)(data[i] ^ frame[2 * i]);
            }
            // Sum returns an int, and the cast keeps its low 8 bits, so a total of 300 gives 44.
            frame[128] = (byte)frame.Take(128).Sum(b => b);
            return frame;
        }

        public static byte[] CarSettings()
        {
            // Bytes past index 34 stay 0xFF; the readback test expects lblHide to list bytes 4 to
            // 9 from these arrays as 4, 255, 255, 255, 4, 3.
            var data = Enumerable.Repeat((byte)0xFF, 64).ToArray();
            new byte[] { 0, 0, 0x12, 0, 4, 0xFF, 0xFF, 0xFF, 4 }.CopyTo(data, 0);
            new byte[] { 3, 2, 2, 2, 5, 16, 2, 4, 3, 3, 6, 10, 2, 2, 3, 2, 2, 4, 2, 3, 4, 2, 3, 3, 4, 6 }.CopyTo(data, 9);
            return data;
        }

        public void Dispose()
        {
            // The program's port closes before the ESC end. socat is awaited, so the directory
            // holding its links is deleted only after it has exited.
            App.Close();
            Esc.Close();
            Form.Dispose();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    public class SettingsLinkTests
    {
        static string State(Main_Form f) => f.Get<RichTextBox>("rtbState").Text;

        [Fact]
        public void ChoosingAPortOpensItAndOpenCloseToggles()
        {
            using var link = new LinkedPorts();
            Assert.True(link.App.IsOpen);
            Assert.Contains("Your selected " + link.AppPort + " is OK", State(link.Form));
            Assert.True(FormAccess.Shown(link.Form.Get<PictureBox>("pbLEDon")));
            // Each click flips the port between open and closed, and the button reads Open after
            // closing.
            link.Form.Call("bnOpenClose_Click", null, null);
            Assert.False(link.App.IsOpen);
            Assert.Equal("Open", link.Form.Get<Button>("bnOpenClose").Text);
            link.Form.Call("bnOpenClose_Click", null, null);
            Assert.True(link.App.IsOpen);

            // Closing first and then deleting the link makes the next click's reopen fail, which
            // shows the Write Failed! box and leaves the button on Open.
            link.Form.Call("bnOpenClose_Click", null, null);
            File.Delete(link.AppPort); // the linker is pulled out
            Assert.StartsWith("Write Failed!", FormAccess.Boxes(() => link.Form.Call("bnOpenClose_Click", null, null)));
            Assert.Equal("Open", link.Form.Get<Button>("bnOpenClose").Text);

            var ports = link.Form.Get<ComboBox>("cmbComPort");
            ports.Items.Add("/dev/no-such-port");
            // Picking a path that does not exist fails the same way and turns the LED picture off.
            string said = FormAccess.Boxes(() => ports.SelectedItem = "/dev/no-such-port");
            Assert.StartsWith("Write Failed!", said);
            Assert.False(FormAccess.Shown(link.Form.Get<PictureBox>("pbLEDon")));
        }

        [Fact]
        public void RefillingTheFormKeepsOneOfEachItemAndTheOpenPortsTypeChoice()
        {
            using var link = new LinkedPorts();
            var f = link.Form;
            // Disconnect refills the combo boxes; the exact counts catch items added twice, and
            // the type group stays enabled while the port is open.
            f.Call("btnDisconnect_Click", null, null);
            Assert.Equal(16, f.Get<ComboBox>("cmbESCVersion").Items.Count);
            Assert.Equal(9, f.Get<ComboBox>("cmbBaudRate").Items.Count);
            Assert.True(f.Get<GroupBox>("grpESCtype").Enabled);
        }

        [Fact]
        public void ReadingTheEscShowsItsTypeVersionAndOptions()
        {
            using var link = new LinkedPorts();
            // The ESC's '=' must be answered with '?'.
            link.Esc.Write("=");
            link.Deliver();
            Assert.Equal('?', (char)link.Esc.ReadChar());

            link.Esc.Write("@");
            link.Deliver();
            // The 129-byte frame follows '@'; the asserts below are what the program makes of
            // CarSettings.
            link.Esc.Write(LinkedPorts.Frame(LinkedPorts.CarSettings()), 0, 129);
            link.Deliver();
            var f = link.Form;
            Assert.Contains("Your ESC type is Car 3-16S", State(f));
            Assert.Contains("Ver1.2", State(f));
            Assert.Equal("Car 3-16S", f.Get<ComboBox>("cmbESCVersion").SelectedItem);
            Assert.True(f.Radio("rbnTiming15").Checked);
            Assert.True(f.Radio("rbnLiFe").Checked);
            Assert.Equal("6S", f.Get<ComboBox>("cmbCellCount").Text);
            Assert.Equal("2.7", f.Get<ComboBox>("cmbCutOffFe").SelectedItem);
            Assert.StartsWith("4=4 5=255 6=255 7=255 8=4 9=3 ", f.Get<Label>("lblHide").Text);
        }

        [Fact]
        public void BadChecksumAsksForTheFrameAgainAndUnknownTypesAreSaid()
        {
            using var link = new LinkedPorts();
            var data = LinkedPorts.CarSettings();
            // Byte 8 is 4 in CarSettings; 9 gives a type the program does not recognize, as the
            // last assertion checks.
            data[8] = 9;
            var frame = LinkedPorts.Frame(data);
            // With the checksum one off, the program answers '!' and waits for the frame again;
            // the same frame with the checksum restored is then accepted.
            frame[128]++;
            link.Esc.Write("@");
            link.Deliver();
            link.Esc.Write(frame, 0, 129);
            link.Deliver();
            Assert.Equal('!', (char)link.Esc.ReadChar());

            frame[128]--;
            link.Esc.Write(frame, 0, 129);
            link.Deliver();
            Assert.Equal("Unrecognizable ESC or ESC Disconnection error", State(link.Form));
        }

        [Fact]
        public void WritingSendsTheOptionsAsPairsAndTheEscsAnswerIsShown()
        {
            using var link = new LinkedPorts();
            var f = link.Form;
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Car 3-16S";
            f.Radio("rbnLiFe").Checked = true;
            f.Get<ComboBox>("cmbCutOffFe").SelectedIndex = 2;
            f.Radio("rbnExponential").Checked = true;
            f.Call("btnWriteToESC_Click", null, null);

            // The program sends '@', then 64 pairs, then a checksum: 1 + 128 + 1 = 130 bytes.
            var sent = link.ReadFromApp(130);
            Assert.Equal((byte)'@', sent[0]);
            var data = Enumerable.Range(0, 64).Select(i => (byte)(sent[1 + 2 * i] ^ sent[2 + 2 * i])).ToArray();
            Assert.Equal(new byte[] { 4, 0xFF, 0xFF, 0xFF, 4 }, data.Skip(4).Take(5));
            Assert.Equal(3, data[0x11]);
            Assert.Equal(2, data[0x18]);
            Assert.Equal(3, data[0x22]);
            // The outgoing checksum is checked as the data bytes plus the first byte of each pair,
            // truncated to a byte.
            int sum = data.Sum(b => b) + Enumerable.Range(0, 64).Sum(i => sent[1 + 2 * i]);
            Assert.Equal((byte)sum, sent[129]);

            // After '#' the program reads what else waits; Mono's Read of 0 bytes blocks until a
            // byte comes, so the ESC's next power-up '>' is already there.
            link.Esc.Write("#>");
            link.Deliver();
            Assert.StartsWith("\nThe configuration was written into the ESC.", State(f));
            var countdown = f.Get<System.Windows.Forms.Timer>("timerOnTime");
            Assert.True(countdown.Enabled);
            // Nine manual ticks run the countdown to its end, which reports the disconnection and
            // stops the timer.
            for (int tick = 0; tick < 9; tick++)
                f.Call("timerOnTime_Tick", null, null);
            Assert.Equal("\nYour ESC is disconnected!", State(f));
            Assert.False(countdown.Enabled);
        }
    }
}
