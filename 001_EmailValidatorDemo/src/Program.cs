/*
 * Starts the program: runs the Windows Forms message loop with a new Main form until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace EmailValidatorDemo
{
    /// <summary>
    /// Starts the program.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Main());
        }
    }
}
