using System;
using System.Windows.Forms;

namespace DalleNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main_Form());
        }
    }
}
