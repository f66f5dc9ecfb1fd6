using System;
using System.Windows.Forms;

namespace KCF600
{
    static class Program
    {
        /// <summary>
        /// The main entry point: MainForm shows the login window itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
