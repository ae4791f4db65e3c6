using System;
using System.Windows.Forms;

namespace LDTeditor
{
    static class Program
    {
        /// <summary>
        /// Starts the editor. An .ldt file given on the command line is opened by Form1_Load.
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
