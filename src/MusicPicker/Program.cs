/*
 * Starts the application: builds a Core, loads its options and applies its language, and only then
 * opens the main window with that same Core. Any exception from either step is shown as an error,
 * and the program exits.
 */
using System;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;

namespace MusicPicker
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Core core = new Core();
            try
            {
                // load and apply options
                core.LoadOptions();
                core.ApplyLanguage();
            }
            catch (Exception ex)
            {
                // configuration error
                string message = string.Format(Localization.GetString("ErrorExceptionOccurred"), 
                    ex.ToString());
                core.ShowError(message);
                // Returning here ends Main before the message loop starts, so no window opens.
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(core));
        }
    }
}
