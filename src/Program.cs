/*
 * Runs the main form inside a handler, so any exception that escapes the message loop ends the
 * application with an error dialog showing its message.
 */
using System;
using System.Windows.Forms;

namespace Velnodex.Mivimex.ImageResizer
{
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

            // Visual styles and text rendering are set before this point because they must come
            // before the first form is created.
            try
            {
                Application.Run(new frmMain());
            }
            catch (Exception e)
            {
                MessageBox.Show("An error occured and the application will be closed. We apologize for the " +
                                "inconvenience.\n" +
                                "\n" +
                                "Technical details: " + e.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
