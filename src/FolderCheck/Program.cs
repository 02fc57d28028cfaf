/*
 * Starts the app by turning on visual styles, then runs MainForm's message loop on an STA thread
 * until the form closes.
 */
using System;
using System.Windows.Forms;

namespace FolderCheck
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
