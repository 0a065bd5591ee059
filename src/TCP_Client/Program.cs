using System;
using System.Windows.Forms;

namespace MultiClientTcp
{
    static class Program
    {
        // The main entry point of the client: the user shows the menu until it is closed.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new User();
        }
    }
}
