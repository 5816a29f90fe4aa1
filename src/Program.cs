/*
 * Starts the app with one Main_Form. Under Mono it also runs a thread that polls the form's
 * SerialPort1 every 5 ms and, while bytes wait unread, invokes SerialPort's non-public
 * OnDataReceived so the form's DataReceived handlers still run. The thread ends once the form is
 * disposed.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DalleNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Main_Form form = new Main_Form();
            // Mono's SerialPort never raises DataReceived: raise it, through its own OnDataReceived,
            // whenever the open port holds bytes.
            if (Type.GetType("Mono.Runtime") != null)
            {
                MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
                // The event arguments' constructor is non-public, so they are made once by
                // reflection and reused for every raise.
                object[] args = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null) };
                Thread pump = new Thread(delegate ()
                {
                    while (!form.IsDisposed)
                    {
                        bool waiting;
                        try { waiting = form.SerialPort1.IsOpen && form.SerialPort1.BytesToRead > 0; }
                        catch (IOException) { waiting = false; } // the linker was pulled out
                        if (waiting)
                            raise.Invoke(form.SerialPort1, args);
                        Thread.Sleep(5);
                    }
                });
                // A background thread does not keep the process alive after Application.Run
                // returns.
                pump.IsBackground = true;
                pump.Start();
            }
            Application.Run(form);
        }
    }
}
