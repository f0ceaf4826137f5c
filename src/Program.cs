/*
 * Loads the settings and applies their culture, then runs PlaylistForm with them; if either step
 * throws, it shows the error and exits without opening a window.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// Der Haupteinstiegspunkt für die Anwendung.
	/// </summary>
	[STAThread]
	static void Main()
	{
		Settings2 settings = new Settings2();

		try
		{
			settings.Load();
			settings.ApplyCulture();
		}
		catch (Exception ex)
		{
			string sMsg = string.Format(ResourceStrings.GetResourceString("ErrorInitLogger"), ex.ToString());
			settings.ShowError(sMsg);
			return;
		}

		Application.EnableVisualStyles();
		// This must run before the first window is created, or WinForms throws.
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new PlaylistForm(settings));
	}
}
