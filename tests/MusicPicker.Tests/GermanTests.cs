/*
 * Checks, for German and English, that Core.ApplyLanguage sets the language of three things: the
 * File menu of the main form, the Play tab of the options form, and the message shown when OK is
 * pressed with no file extension.
 */
using System.Linq;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.UI;
using Xunit;

public class GermanTests : TempHome
{
    [Theory]
    [InlineData(Languages.German, "&Datei", "Wiedergabe", "Geben Sie mindestens eine Dateiendung ein.")]
    [InlineData(Languages.English, "&File", "Play", "Enter at least one file extension.")]
    public void FormsAndMessagesFollowTheLanguage(Languages language, string file, string play, string message)
    {
        Core core = new Core { Language = language };
        core.ApplyLanguage();
        try
        {
            MainForm main = new MainForm(core);
            Assert.Equal(file, Private.Get<ToolStripMenuItem>(main, "tsmiFile").Text);
            OptionsForm form = new OptionsForm(core, main);
            form.Show();
            Assert.Equal(play, Private.Get<TabPage>(form, "tpPlay").Text);

            using (Dialogs dialogs = new Dialogs())
            {
                // With an empty extension box, OK shows exactly one message, and that message is
                // compared with the expected one.
                Private.Get<TextBox>(form, "tbFileExtensions").Text = "";
                Private.Click(form, "btnOK");
                Assert.Equal(message, dialogs.Messages.Single());
            }
        }
        finally
        {
            // English is restored in finally, so tests that run later see English texts even when
            // an assertion here fails.
            new Core { Language = Languages.English }.ApplyLanguage();
        }
    }
}
