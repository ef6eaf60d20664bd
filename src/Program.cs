using System;
using System.Windows.Forms;

namespace LORLANO
{
    static class Program
    {
        /// <summary>
        /// Entry point: runs the main window until it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
