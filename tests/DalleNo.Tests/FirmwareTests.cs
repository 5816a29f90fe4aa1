/*
 * Exercises Main_Form's firmware update paths through reflection. The tests load a local Intel HEX
 * file into FlashBuf, fetch the firmware list and a firmware file from a local python3
 * http.server, and send the image page by page to a bootloader over linked serial ports. HexFile
 * builds the test files from Record, and each test reads the form's messages in txtFile through
 * Said.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Builds one Intel HEX data record: byte count, big-endian address, type 00, the data,
        /// then the low byte of the negated sum, with checksumError added to spoil it. Record(16,
        /// Second) sums 10+0+16+0+2055 = 2081, so its checksum is 0xDF and the line starts
        /// :0A001000.
        /// </summary>
        static string Record(int address, byte[] data, int checksumError = 0)
        {
            var record = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, 0 }.Concat(data).ToArray();
            int checksum = (-record.Sum(b => b) + checksumError) & 0xFF;
            return ":" + BitConverter.ToString(record).Replace("-", "") + checksum.ToString("X2") + "\n";
        }

        static readonly byte[] First = Enumerable.Range(1, 16).Select(i => (byte)(i * 7)).ToArray();
        static readonly byte[] Second = Enumerable.Range(1, 10).Select(i => (byte)(200 + i)).ToArray();

        /// <summary>A HEX file of a full line and a short one; secondChecksumError spoils the second line.</summary>
        static string HexFile(int secondChecksumError = 0)
        {
            string path = Path.GetTempFileName();
            // :00000001FF is the end-of-file record.
            File.WriteAllText(path, Record(0, First) + Record(16, Second, secondChecksumError) + ":00000001FF\n");
            return path;
        }

        static string Said(Main_Form f) => f.Get<RichTextBox>("txtFile").Text;

        [Fact]
        public void LocalHexFileFillsTheFlashBufferAndNamesBadLines()
        {
            var f = FormAccess.Loaded();
            string path = HexFile();
            f.Call("LoadHexFile", path);
            // The 26 data bytes are followed by six 0xFF, so the buffer must hold exactly 32
            // bytes.
            Assert.Equal(First.Concat(Second).Concat(Enumerable.Repeat((byte)0xFF, 6)), f.Get<byte[]>("FlashBuf"));
            Assert.Equal((int)new FileInfo(path).Length, f.Get<int>("lFile"));
            Assert.Contains("The length of this file is " + new FileInfo(path).Length + " bytes!\nUpdate Step 2", Said(f));
            Assert.Equal(File.ReadAllText(path), f.Get<RichTextBox>("Hextxt").Text);

            string said = FormAccess.Boxes(() => f.Call("LoadHexFile", HexFile(secondChecksumError: 1)));
            Assert.Equal("Hex file error in line 1\n", said);
        }

        static bool Listening(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void ListAndFirmwareComeFromTheUpdateServer()
        {
            // Binding to port 0 yields a free port number, which is released again for the python
            // server to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("URLMON_CONNECT_TO", $"www.modelmaker.example:80:127.0.0.1:{port}");
            string ini = Path.Combine(Application.StartupPath, "updatefile.ini");
            string site = Path.Combine(Path.GetTempPath(), "dalleno-www-" + port);
            Directory.CreateDirectory(Path.Combine(site, "UpdateHardware", "ESC"));
            File.WriteAllText(Path.Combine(site, "UpdateHardware", "ESC", "updatefile.txt"), "Car-V1\nCar-V2\n");
            File.Copy(HexFile(), Path.Combine(site, "UpdateHardware", "ESC", "Car-V2.txt"));
            var server = Process.Start("python3", $"-m http.server --bind 127.0.0.1 {port} --directory {site}");
            // Waits up to 100 × 50 ms, five seconds in all, for the server to accept connections.
            for (int i = 0; i < 100 && !Listening(port); i++)
                Thread.Sleep(50);
            try
            {
                var f = FormAccess.Loaded();
                f.Call("cmdFlash_Click", null, null);
                f.Call("cmdFlash_Click", null, null);
                Assert.EndsWith("Flashed the list of ESC firmware OK!", Said(f));
                Assert.Equal(new object[] { "Car-V1", "Car-V2" }, f.Get<ComboBox>("cmbFile").Items.Cast<object>());
                // The list is also saved as updatefile.ini next to the executable, text for text;
                // the finally block removes it.
                Assert.Equal("Car-V1\nCar-V2\n", File.ReadAllText(ini));

                f.Call("bnOpenNetFile_Click", null, null);
                Assert.Contains("Load Car-V2 firmware!", Said(f));
                // Car-V2.txt is a copy of a HexFile, so its first 16 image bytes are First.
                Assert.Equal(First, f.Get<byte[]>("FlashBuf").Take(16));

                // The site holds no Car-V9.txt, so this download fails.
                f.Get<ComboBox>("cmbFile").Text = "Car-V9";
                f.Call("bnOpenNetFile_Click", null, null);
                Assert.Contains("Can not download the website file!", Said(f));

                // With the server gone, fetching the list fails with a connection error.
                server.Kill();
                server.WaitForExit();
                f.Call("cmdFlash_Click", null, null);
                Assert.EndsWith("Internet Connection Error!", Said(f));
            }
            finally
            {
                if (!server.HasExited)
                    server.Kill();
                File.Delete(ini);
                Directory.Delete(site, true);
            }
        }

        [Fact]
        public void BootloaderTakesTheFirmwarePageByPage()
        {
            using var link = new LinkedPorts();
            var f = link.Form;
            f.Get<TabControl>("tabControl0").SelectedIndex = 1;
            f.Call("tabControl0_SelectedIndexChanged", null, null); // a hidden tab control raises no event
            link.Esc.Write(">");
            link.Deliver();
            Assert.StartsWith("Error! No firmware is loaded!", Said(f));

            f.Call("LoadHexFile", HexFile());
            link.Esc.Write(">");
            link.Deliver();
            // With firmware loaded, '>' is answered with '<', and the reply 01f then reports
            // bootloader version 1.1 and enables bnWrite.
            Assert.Equal('<', (char)link.Esc.ReadChar());
            link.Esc.Write("01f");
            link.Deliver();
            Assert.StartsWith("Connected to ESC OK\nThe ESC's bootloader version is 1.1", Said(f));
            Assert.True(f.Get<Button>("bnWrite").Enabled);

            f.Call("bnWrite_Click", null, null);
            Assert.Equal('W', (char)link.Esc.ReadChar());
            // One 64-byte page: the 26 image bytes, then 38 bytes of 0xFF.
            var image = First.Concat(Second).Concat(Enumerable.Repeat((byte)0xFF, 38)).ToArray();
            // Both '!' and '@' are answered with the page at address 0: two address bytes, 64 data
            // bytes and the low byte of their sum. Here 952 + 2055 + 38 × 255 = 12697 gives 153.
            foreach (char ask in "!@")
            {
                link.Esc.Write(ask.ToString());
                link.Deliver();
                var page = link.ReadFromApp(67);
                Assert.Equal(new byte[] { 0, 0 }, page.Take(2));
                Assert.Equal(image, page.Skip(2).Take(64));
                Assert.Equal((byte)image.Sum(b => b), page[66]);
            }
            // The 26 bytes of the image fill one page, however long the HEX text is.
            link.Esc.Write("!");
            link.Deliver();
            // Two 0xFF bytes end the transfer, and the progress bar reaches 100.
            Assert.Equal(new byte[] { 0xFF, 0xFF }, link.ReadFromApp(2));
            Assert.Equal(100, f.Get<ProgressBar>("progressBar1").Value);

            // A second write runs the same exchange and ends with the success message.
            f.Call("bnWrite_Click", null, null);
            Assert.Equal('W', (char)link.Esc.ReadChar());
            link.Esc.Write("!");
            link.Deliver();
            link.ReadFromApp(67);
            link.Esc.Write("!");
            link.Deliver();
            Assert.Equal(new byte[] { 0xFF, 0xFF }, link.ReadFromApp(2));
            Assert.Contains("Congratulations! Your ESC is updated OK!", Said(f));
        }
    }
}
