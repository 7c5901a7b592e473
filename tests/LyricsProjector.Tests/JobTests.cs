/*
 * Drives Form1 by calling its handlers and reading its controls by name, not by clicking. Dialogs
 * and message boxes are answered by the function each test puts in ui.Answer, which gets the form
 * shown and returns its result, and the texts shown are checked in ui.Messages. Work that ends
 * later, such as timer ticks on the extended screen, API calls or the update feed, is awaited with
 * ui.WaitFor rather than asserted at once.
 */
using System.Drawing;
using System.Net.Http;
using LyricsModels;

namespace LyricsProjector.Tests
{
    // One test for each thing the program does, through Form1 as Program joins it.
    public class JobTests
    {
        // Started as a user starts it, the licence check refuses and the program exits: without registration
        // keys, and with them, when the licence server refuses.
        [Theory]
        [InlineData("")]
        [InlineData("church@example.org")]
        public void StartSaysUnlicensedAndExits(string registration)
        {
            // The value goes into all three keys before the entry point runs, because the program
            // reads them at start; Invoke passes no arguments, which fits a Main that takes none.
            Ui.Run(ui =>
            {
                SettingsClass sc = new SettingsClass();
                foreach (string key in new[] { "EmailAddress", "RegisteredName", "Registration" })
                    sc.UpdateXML(key, registration);
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                // Equality with a one-item array means any other message box shown on the way out
                // fails the test too.
                Assert.Equal(new[] { "This version of Worship Wave is Unlicensed." }, ui.Messages);
            });
        }

        // The update check offers a newer version, and says so when the update server cannot be reached.
        [Fact]
        public void UpdateCheckOffersNewVersion()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // The handler is private to Form1, so it is bound by name; it is removed in the
                // finally block because the event is static and would otherwise keep the form and
                // fire in later tests.
                var handler = (AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEventHandler)Delegate.CreateDelegate(
                    typeof(AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEventHandler), form, "AutoUpdaterOnCheckForUpdateEvent");
                AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEvent += handler;
                string feed = Path.GetTempFileName();
                // The feed's version must exceed the running program's for the offer to appear.
                File.WriteAllText(feed, "<item><version>99.1.0.0</version><url>http://127.0.0.1/setup.exe</url></item>");
                // Every dialog in this test is answered with Cancel.
                ui.Answer = f => DialogResult.Cancel;
                try
                {
                    AutoUpdaterDotNET.AutoUpdater.Start(new Uri(feed).AbsoluteUri);
                    // Start returns at once and its result is posted back later, so each message
                    // is awaited before the next step; the missing file makes the feed unreadable,
                    // which the handler reports as an unreachable server.
                    ui.WaitFor(() => ui.Messages.Count == 1);
                    AutoUpdaterDotNET.AutoUpdater.Start(new Uri(feed + ".missing").AbsoluteUri);
                    ui.WaitFor(() => ui.Messages.Count == 2);
                }
                finally
                {
                    AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEvent -= handler;
                }
                // The installed version depends on the build, so only the fixed start of the text
                // is compared.
                Assert.StartsWith("There is new version 99.1.0.0 available. You are using version ", ui.Messages[0]);
                Assert.StartsWith("There is a problem reaching update server", ui.Messages[1]);
            });
        }

        [Fact]
        public void LanguagesFollowSelectOneAndSelectedSongs()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // Cast throws if any item is not a LyricsLanguage, so the two entries ahead of the
                // server's languages must be LyricsLanguage objects as well.
                var languages = form.Get<ComboBox>("cbxLanguage").Items.Cast<LyricsLanguage>().Select(l => l.LanguageName);
                Assert.Equal(new[] { "Select One", "Selected Songs", "English", "Deutsch", "Latina" }, languages);
            });
        }

        // The grid lists the language's songs by name only, leaving out those already in the selected list.
        [Fact]
        public void BrowseListsSongsNotYetSelected()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "Deutsch");
                // Deutsch has one song, and its listed name carries its English name in brackets.
                Assert.Equal(new[] { "Stille Nacht (Silent Night)" }, form.Songs().Select(s => s.CombinedHeader));
                ui.ChooseLanguage(form, "English");
                form.SelectSong("Amazing Grace");
                form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                // English is chosen again so the grid is reloaded after Amazing Grace joined the
                // selected list; the next two checks show it left out and the other song kept.
                ui.ChooseLanguage(form, "English");
                Assert.DoesNotContain("Amazing Grace", form.Songs().Select(s => s.SongHeader));
                Assert.Contains("Blessed Assurance", form.Songs().Select(s => s.SongHeader));
                // The language view shows only the Song column; Selected Songs adds Order, as
                // checked further down.
                Assert.Equal(new[] { "Song" }, form.Grid().Columns.Where(c => c.Visible).Select(c => c.HeaderText));
            });
        }

        // Typed key by key, begun before a language is chosen, "Search within song" lists the songs holding the
        // word; the keys typed in the box project nothing of the song shown.
        [Fact]
        public void SearchFindsSongsByTypedWord()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                TextBox search = form.Get<TextBox>("txtSearch");
                // "g" is typed before any language is chosen, and the later "grace" check shows it
                // kept across the language change and the song click.
                search.Type("g");
                ui.ChooseLanguage(form, "English");
                form.SelectSong("Blessed Assurance");
                form.Get<CheckBox>("chkSearchWithin").Checked = true;
                // The letters include c, the chorus key used further down, so the last two checks
                // show that typing in the box projects no part of Blessed Assurance.
                search.Type("race");
                Assert.Equal("grace", search.Text);
                Assert.Equal(new[] { "Amazing Grace" }, form.Songs().Select(s => s.SongHeader));
                // KeyString is awaited empty first, so whatever the typing posted has been
                // consumed before the preview is checked.
                ui.WaitFor(() => form.Get<string>("KeyString") == "");
                Assert.Equal("", form.Get<Label>("lblDisplay").Text);
            });
        }

        // A click on a song shows its names and a box with a button for its chorus and each stanza.
        [Fact]
        public void SelectedSongShowsChorusAndStanzas()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "Latina");
                LyricsModel song = form.SelectSong("Adeste Fideles");
                Assert.Equal("O Come, All Ye Faithful", form.Get<TextBox>("txtSongNameinEnglish").Text);
                Panel parts = form.Get<Panel>("grpSelectedSong");
                // The expected buttons, C then 1, mean the song has a chorus and one stanza, with
                // the chorus first.
                Assert.Equal(new[] { "C", "1" }, parts.Controls.OfType<Button>().Select(b => b.Text));
                Assert.Equal(song.Chorus, parts.Controls["lblc"].Text);
                // lbl1, despite its name, must be a read-only RichTextBox in this view.
                Assert.True(((RichTextBox)parts.Controls["lbl1"]).ReadOnly);
            });
        }

        // A part's button or key puts it on the preview and the extended screen; Clear Display clears both.
        [Fact]
        public void PartIsProjectedAndCleared()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "English");
                LyricsModel song = form.SelectSong("Blessed Assurance");
                // The extended screen is opened first so there is a second label to check; both
                // are awaited because the screen shows new text only on its next timer tick.
                form.Call("btnExtendedScreen_Click", null, EventArgs.Empty);
                Label preview = form.Get<Label>("lblDisplay");
                Label screen = Steps.Screen().Get<Label>("lblDisplay");
                form.PartButton("1").PerformClick();
                ui.WaitFor(() => preview.Text == song.Stanza1 && screen.Text == song.Stanza1);
                // The C key projects the chorus, as the button above did for stanza 1.
                form.Call("ProcessCmdKey", new Message(), Keys.C);
                ui.WaitFor(() => preview.Text == song.Chorus && screen.Text == song.Chorus);
                form.Call("btnClearDisplay_Click", null, EventArgs.Empty);
                // Clearing shows a single space, not an empty string: the screen ignores an empty
                // KeyString as nothing new, so an empty value would leave the old text in place.
                ui.WaitFor(() => preview.Text == " " && screen.Text == " ");
            });
        }

        [Fact]
        public void ExtendedScreenOpensOnSecondMonitorAndCloses()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                form.Call("btnExtendedScreen_Click", null, EventArgs.Empty);
                // Single throws unless exactly one screen is not primary, so this test needs a
                // machine with exactly two monitors.
                Assert.Equal(System.Windows.Forms.Screen.AllScreens.Single(s => !s.Primary).Bounds, Steps.Screen().Bounds);
                Assert.Equal("Active", form.Get<Label>("lblActive").Text);
                form.Call("btnExtendedScreen_Click", null, EventArgs.Empty);
                // A second click closes the window, so no extended screen remains and the button
                // text is reset.
                Assert.Null(Steps.Screen());
                Assert.Equal("Open Extended Screen", form.Get<Button>("btnExtendedScreen").Text);
            });
        }

        // The font from the font dialog and the colours from the colour dialogs reach the preview and the screen.
        [Fact]
        public void FontAndColoursReachPreviewAndScreen()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                form.Call("btnExtendedScreen_Click", null, EventArgs.Empty);
                Label preview = form.Get<Label>("lblDisplay");
                Label screen = Steps.Screen().Get<Label>("lblDisplay");
                Font chosen = new Font(FontFamily.GenericSerif, 36);
                // The chosen font is preset on the dialog; Font.Equals compares by value, so the
                // screen's copy can match it.
                form.Get<FontDialog>("fontDialog1").Font = chosen;
                form.Call("btnChangeFont_Click", null, EventArgs.Empty);
                ui.WaitFor(() => screen.Font.Equals(chosen));
                // The label joins "Font Name:" and the font name with no space.
                Assert.Equal("Font Name:" + chosen.Name, form.Get<Label>("lblFontName").Text);
                // The answer sets the dialog's Color itself before returning OK, as a user's pick
                // would.
                ui.Answer = f => { form.Get<ColorDialog>("colorDialog1").Color = Color.Navy; return DialogResult.OK; };
                form.Call("btnBackgroundColor_Click", null, EventArgs.Empty);
                // Colours are compared through ToArgb because Color equality also compares names:
                // Color.Navy is a named colour, and a colour built with Color.FromArgb never
                // equals it, even with the same ARGB value.
                ui.WaitFor(() => screen.BackColor.ToArgb() == Color.Navy.ToArgb() && preview.BackColor.ToArgb() == Color.Navy.ToArgb());
                ui.Answer = f => { form.Get<ColorDialog>("colorDialog1").Color = Color.Gold; return DialogResult.OK; };
                form.Call("btnForeColor_Click", null, EventArgs.Empty);
                ui.WaitFor(() => screen.ForeColor.ToArgb() == Color.Gold.ToArgb() && preview.ForeColor.ToArgb() == Color.Gold.ToArgb());
            });
        }

        // A new song, saved, is listed under the language chosen; Edit and Save do nothing with no song shown.
        [Fact]
        public void NewSongIsSavedToServer()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // The GUID makes the name unique, so Single finds only this song even where songs
                // from earlier runs remain.
                string name = "New Song " + Guid.NewGuid();
                // PerformClick goes through the buttons' Click events; the bar's style staying
                // Continuous is the test's sign that nothing was saved.
                form.Get<Button>("btnEdit").PerformClick();
                form.Get<Button>("btnSave").PerformClick();
                Assert.Equal(ProgressBarStyle.Continuous, form.Get<ProgressBar>("progressBar1").Style);
                ui.ChooseLanguage(form, "Latina");
                form.Call("btnAddNew_Click", null, EventArgs.Empty);
                form.Get<TextBox>("txtSongName").Text = name;
                form.Get<Panel>("grpSelectedSong").Controls["lbl1"].Text = "A new stanza";
                form.Call("btnSave_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 1);
                // "Successfull" is spelt as the program shows it, and the check is exact.
                Assert.Equal("Save Successfull.", ui.Messages[0]);
                // Latina is chosen again so the grid is loaded afresh and the new song is read
                // back with its stanza.
                ui.ChooseLanguage(form, "Latina");
                Assert.Equal("A new stanza", form.Songs().Single(s => s.SongHeader == name).Stanza1);
            });
        }

        // Songs added by button and by double click are listed under Selected Songs, in order, each once; Remove
        // takes one out.
        [Fact]
        public void SelectedSongsListAddsShowsAndRemoves()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "English");
                form.SelectSong("Amazing Grace");
                form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                form.SelectSong("Blessed Assurance");
                // The handler gets empty event data, so the song it adds must come from the grid
                // selection made just before.
                form.Call("sfGrid_CellDoubleClick", form.Grid(), new Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs());
                ui.ChooseLanguage(form, "Selected Songs");
                Assert.Equal(new[] { "Amazing Grace", "Blessed Assurance" }, form.Songs().Select(s => s.SongHeader));
                Assert.Equal(new[] { "Order", "Song" }, form.Grid().Columns.Where(c => c.Visible).Select(c => c.HeaderText));
                form.SelectSong("Amazing Grace");
                // Amazing Grace is double-clicked again, now in the Selected Songs view, and the
                // list must still hold two songs, numbered 1 and 2.
                form.Call("sfGrid_CellDoubleClick", form.Grid(), new Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs());
                ui.ChooseLanguage(form, "Selected Songs");
                Assert.Equal(new[] { 1, 2 }, form.Songs().Select(s => s.ListIndex));
                form.SelectSong("Amazing Grace");
                form.Call("btnRemoveFromSelectedList_Click", null, EventArgs.Empty);
                // Removing Amazing Grace leaves Blessed Assurance, whose order number drops from 2
                // to 1, so the list is renumbered.
                Assert.Equal(new[] { 1 }, form.Songs().Select(s => s.ListIndex));
            });
        }

        // The selected list is saved under the name asked, and opened again; with the server out of reach,
        // Open List says so.
        [Fact]
        public void SelectedListIsSavedAndOpened()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                string name = "Sunday " + Guid.NewGuid();
                ui.ChooseLanguage(form, "English");
                form.SelectSong("What a Friend We Have in Jesus");
                form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                // Every dialog gets OK; the list-name dialog is filled first, which works because
                // its txtListName field is public.
                ui.Answer = f => { if (f is SelectionListName dialog) dialog.txtListName.Text = name; return DialogResult.OK; };
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 1);
                Assert.Equal("Save Successfull.", ui.Messages[0]);
                ui.ChooseLanguage(form, "Selected Songs");
                // A new list empties the selected songs, so the song later listed must come from
                // the saved list.
                form.Call("btnNewList_Click", null, EventArgs.Empty);
                Assert.Empty(form.Songs());
                ui.Answer = OpenList(name);
                form.Call("btnOpenList_Click", null, EventArgs.Empty);
                ui.WaitFor(() => form.Songs().Count == 1);
                Assert.Equal("What a Friend We Have in Jesus", form.Songs()[0].SongHeader);
                // List keeps AgendaID at 0 until an agenda is chosen, so a nonzero value shows the
                // form took the chosen agenda's ID.
                Assert.NotEqual(0, form.AgendaID);
                // With the API stopped, the List dialog's load fails with HttpRequestException,
                // and List_Load shows its error text followed by the exception message, hence
                // StartsWith.
                TestApi.Stop();
                DateTime until = DateTime.Now.AddSeconds(10);
                // A count of 1 is the earlier save message; the List dialog is kept open, for up
                // to ten seconds, until the load error adds a second message, and is then
                // cancelled.
                ui.Answer = f => f is List && ui.Messages.Count == 1 && DateTime.Now < until ? DialogResult.None : DialogResult.Cancel;
                form.Call("btnOpenList_Click", null, EventArgs.Empty);
                Assert.StartsWith("An error occured while loading the lists.", ui.Messages.Last());
            });
        }

        // Answers the Open List dialog with the list of that name, once the lists are loaded.
        public static Func<Form, DialogResult> OpenList(string name) => f =>
        {
            ListBox lists = f.Get<ListBox>("lstAgendas");
            Agenda agenda = lists.Items.Cast<Agenda>().FirstOrDefault(a => a.AgendaName == name);
            // List_Load fills the box asynchronously, so None is returned until the named list
            // appears.
            if (agenda == null)
                return DialogResult.None;
            lists.SelectedItem = agenda;
            // btnOK_Click sets DialogResult only when an Agenda is selected, so the form's own
            // result, OK, is passed on.
            f.Get<Button>("btnOK").PerformClick();
            return f.DialogResult;
        };

        // On close, changed display settings are offered for saving, and Yes writes them.
        [Fact]
        public void ClosingOffersToSaveChangedSettings()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                form.Get<ComboBox>("cbxAlignment").SelectedIndex = 2;
                // SelectionChangeCommitted is not raised when SelectedIndex is set in code, so the
                // handler is called by hand.
                form.Call("cbxAlignment_SelectionChangeCommitted", null, EventArgs.Empty);
                ui.Answer = f => DialogResult.Yes;
                form.CloseUnderRun();
                Assert.Equal(new[] { "Your lyrics projection settings have changed. Do you want to save these changes." }, ui.Messages);
                // Index 2 must reach Settings.xml as HAlign "2".
                Assert.Equal("2", new SettingsClass().GetSettings("HAlign"));
            });
        }

        // The links are opened by the shell. Mono's shell runs a URL that it finds as a program on the PATH:
        // the test puts a program there for each link, which notes that it was opened.
        [Fact]
        public void LinksOpenInBrowser()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                string opened = Path.Combine(folder, "opened");
                string[] links = { "https://lyrics-site.example/LyricsView/1", "https://www.quillpad.in/index.html", "https://forms.office.com/Pages/ResponsePage.aspx?id=FEEDBACK_FORM_ID_PLACEHOLDER" };
                foreach (string link in links)
                {
                    string program = Path.Combine(folder, link.Replace("//", "/"));
                    Directory.CreateDirectory(Path.GetDirectoryName(program));
                    // Each script appends its link to one file; the scripts run as separate
                    // processes, so the lines may arrive in any order and are compared sorted.
                    File.WriteAllText(program, "#!/bin/sh\necho " + link + " >> " + opened + "\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
                }
                string path = Environment.GetEnvironmentVariable("PATH");
                // The colon separator fits a Unix PATH; the old value is restored in finally so
                // later tests see the usual PATH.
                Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
                try
                {
                    ui.ChooseLanguage(form, "English");
                    form.SelectSong("Amazing Grace");
                    form.Call("lblLink_LinkClicked", null, null);
                    form.Call("lnkQuillpad_LinkClicked", null, null);
                    form.Call("lnkFeedback_LinkClicked", null, null);
                    // Waits until all three scripts have written, since the links are opened
                    // without waiting for them.
                    ui.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                Assert.Equal(links.OrderBy(l => l), File.ReadAllLines(opened).OrderBy(l => l));
            });
        }
    }
}
