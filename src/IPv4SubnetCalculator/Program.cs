using System;
using System.Windows.Forms;

namespace IPv4SubnetCalculator {
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormIPv4SubnetCalculator());
        }
    }
}
