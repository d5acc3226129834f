/*
 * Starts the program with the login window as its main form.
 */
using System;
using System.Windows.Forms;

namespace client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new login());
        }
    }
}
