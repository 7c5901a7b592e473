using System.Drawing;
using LyricsModels;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;

namespace LyricsProjector.Tests
{
    // One test a job of JOBS.md, through Form1 as Program joins it.
    public class JobTests
    {
        // Job 1: started as a user starts it, the licence check refuses and the program exits.
        [Fact]
        public void StartWithoutRegistrationSaysUnlicensedAndExits()
        {
            Ui.Run(ui =>
            {
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "This version of Worship Wave is Unlicensed." }, ui.Messages);
            });
        }

        // Job 3
        [Fact]
        public void LanguagesFollowSelectOneAndSelectedSongs()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                var languages = form.Get<ComboBox>("cbxLanguage").Items.Cast<LyricsLanguage>().Select(l => l.LanguageName);
                Assert.Equal(new[] { "Select One", "Selected Songs", "English", "Deutsch", "Latina" }, languages);
            });
        }
    }
}
