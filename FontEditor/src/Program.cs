using System;
using System.Windows.Forms;

namespace FontEditor
{
    /// <summary>
    /// Entry class that starts the Windows Forms message loop with the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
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
