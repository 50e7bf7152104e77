/*
 * Starts the Windows Forms application and shows a UserInterface window until it is closed.
 */
using System;
using System.Windows.Forms;

namespace ZaldeTec.Cis300.TravelingSalesperson
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new UserInterface());
        }
    }
}
