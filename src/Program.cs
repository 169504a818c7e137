/*
 * Runs the P2PTerminator form's message loop until the form closes.
 */
using System;
using System.Windows.Forms;

namespace P2P_Terminator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new P2PTerminator());
        }
    }
}
