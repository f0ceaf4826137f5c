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
		Settings2 l = new Settings2();

		try
		{
			l.Load();
			l.ApplyCulture();
		}
		catch (Exception ex)
		{
			string sMsg = string.Format(ResourceStrings.GetResourceString("ErrorInitLogger"), ex.ToString());
			l.ShowError(sMsg);
			return;
		}

		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new PlaylistForm(l));
	}
}
