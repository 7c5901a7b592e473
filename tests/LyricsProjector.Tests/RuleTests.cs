/*
 * Drives the real Form1 through its own handlers on the shared window thread, against the local
 * API server, and checks what reaches the grid, the preview, the extended screen, the message
 * boxes and the settings file. Each test gets a new Form1 from LicensedForm1, picks a language or
 * list with ChooseLanguage, acts through Call or a simulated click, then uses WaitFor for work
 * that finishes later. Modal forms are answered by ui.Answer, and message box texts collect in
 * ui.Messages, which most tests count or compare.
 */
using System.Drawing;
using LyricsModels;

namespace LyricsProjector.Tests
{
    // The rules, branches and error paths that Form1's work rests on.
    public class RuleTests
    {
        // Title search matches the start of the English name only; "Search within song" looks inside the song's text.
        [Theory]
        [InlineData("friend", false, new string[0])]
        [InlineData("GRIEFS", true, new[] { "What a Friend We Have in Jesus" })]
        public void SearchByTitleStartOrWithinSong(string text, bool within, string[] found)
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "English");
                form.Get<CheckBox>("chkSearchWithin").Checked = within;
                // No wait follows, so the filter is expected to apply as soon as Text is set;
                // "GRIEFS" in upper case is expected to match, so the search within songs ignores
                // case, while "friend" finds nothing by title because no English title starts with
                // it.
                form.Get<TextBox>("txtSearch").Text = text;
                Assert.Equal(found, form.Songs().Select(s => s.SongHeader));
            });
        }

        // The selected list keeps its order through add, up, down, remove, save and open, and an opened list is updated.
        [Fact]
        public void SelectedListKeepsItsOrder()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // A new Guid keeps the name unique, because the server's data file is shared by
                // every test in the run and saved lists stay in it.
                string name = "Order " + Guid.NewGuid();
                ui.ChooseLanguage(form, "English");
                foreach (string song in new[] { "Amazing Grace", "What a Friend We Have in Jesus", "Blessed Assurance" })
                {
                    form.SelectSong(song);
                    // The three adds leave the list as Amazing, What, Blessed, which is where the
                    // first Move starts.
                    form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                }
                // Choosing Selected Songs shows the selected list in the grid, where the moves
                // below act.
                ui.ChooseLanguage(form, "Selected Songs");
                void Move(string song, string button, params string[] order)
                {
                    form.SelectSong(song);
                    form.Call(button, null, EventArgs.Empty);
                    // Only the first word of each title is compared, which keeps the expected
                    // orders short; ListIndex must read 1, 2, 3 after every step, so each move or
                    // removal is expected to renumber the rows.
                    Assert.Equal(order, form.Songs().Select(s => s.SongHeader.Split(' ')[0]));
                    Assert.Equal(Enumerable.Range(1, order.Length), form.Songs().Select(s => s.ListIndex));
                }
                Move("Blessed Assurance", "btnUp_Click", "Amazing", "Blessed", "What");
                Move("Amazing Grace", "btnDown_Click", "Blessed", "Amazing", "What");
                // Up on the first row, and then Down on the last row, both leave the order
                // unchanged.
                Move("Blessed Assurance", "btnUp_Click", "Blessed", "Amazing", "What");
                Move("What a Friend We Have in Jesus", "btnDown_Click", "Blessed", "Amazing", "What");
                // Removing Amazing leaves two rows, numbered 1 and 2.
                Move("Amazing Grace", "btnRemoveFromSelectedList_Click", "Blessed", "What");
                // Only the list-name dialog gets the name typed in; any other modal form, such as
                // the success message, is just answered OK.
                ui.Answer = f => { if (f is SelectionListName dialog) dialog.txtListName.Text = name; return DialogResult.OK; };
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                // Saving finishes later, and its message box shows that it is done.
                ui.WaitFor(() => ui.Messages.Count == 1);
                void Open(params string[] order)
                {
                    // A new list comes first, so the rows seen after opening come from the server
                    // and not from what was already on screen.
                    form.Call("btnNewList_Click", null, EventArgs.Empty);
                    ui.Answer = JobTests.OpenList(name);
                    form.Call("btnOpenList_Click", null, EventArgs.Empty);
                    ui.WaitFor(() => form.Songs().Count == order.Length);
                    Assert.Equal(order, form.Songs().Select(s => s.SongHeader.Split(' ')[0]));
                }
                Open("Blessed", "What");
                // On the opened list What moves up, and this save types no name; the second
                // success message and the reopened order What, Blessed show that the opened list
                // itself was updated.
                Move("What a Friend We Have in Jesus", "btnUp_Click", "What", "Blessed");
                ui.Answer = f => DialogResult.OK;
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 2);
                Open("What", "Blessed");
                Assert.Equal(new[] { "Save Successfull.", "Save Successfull." }, ui.Messages);
            });
        }

        // Font size keys, the background image (from the setting, as the screen opens) and its Clear, and alignment
        // reach Form1's preview and the extended screen.
        [Fact]
        public void DisplayCommandsReachPreviewAndScreen()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                string image = Path.GetTempFileName() + ".png";
                // An 8 by 8 PNG at a temporary path replaces the BackgroundImage setting that
                // LicensedForm1 put in openFileDialog1's FileName, so both labels have an image to
                // show once the screen opens.
                new Bitmap(8, 8).Save(image, System.Drawing.Imaging.ImageFormat.Png);
                form.Get<OpenFileDialog>("openFileDialog1").FileName = image;
                form.Call("btnExtendedScreen_Click", null, EventArgs.Empty);
                Label preview = form.Get<Label>("lblDisplay");
                // Steps.Screen finds the extended screen by form name among the open forms; its
                // label is checked alongside Form1's own preview.
                Label screen = Steps.Screen().Get<Label>("lblDisplay");
                ui.WaitFor(() => screen.BackgroundImage != null && preview.BackgroundImage != null);
                form.Call("btnClearBackgroundImage_Click", null, EventArgs.Empty);
                ui.WaitFor(() => screen.BackgroundImage == null && preview.BackgroundImage == null);

                // For example, at size 30 the Add key must give 31 on the screen and in
                // SecondaryScreen.SongFont, while the preview only has to exceed 10, a third of
                // 30.
                float size = SecondaryScreen.SongFont.Size;
                form.Call("KeyPress", "Add");
                ui.WaitFor(() => screen.Font.Size == size + 1 && SecondaryScreen.SongFont.Size == size + 1 && preview.Font.Size > size / 3);
                Assert.Equal(SecondaryScreen.SongFont.Style, screen.Font.Style);
                form.Call("KeyPress", "Subtract");
                // Subtract brings the screen back to 30 and the preview below 31 / 3, and the size
                // label must read "Font Size:30".
                ui.WaitFor(() => screen.Font.Size == size && preview.Font.Size < (size + 1) / 3);
                Assert.Equal("Font Size:" + size, form.Get<Label>("lblFontSize").Text);

                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so each
                // handler is called by hand; index 2 across and index 0 down must give TopRight.
                form.Get<ComboBox>("cbxAlignment").SelectedIndex = 2;
                form.Call("cbxAlignment_SelectionChangeCommitted", null, EventArgs.Empty);
                form.Get<ComboBox>("cbxVAlignment").SelectedIndex = 0;
                form.Call("cbxVAlignment_SelectionChangeCommitted", null, EventArgs.Empty);
                ui.WaitFor(() => screen.TextAlign == ContentAlignment.TopRight && preview.TextAlign == ContentAlignment.TopRight);
            });
        }

        // A song without a name and a new list without a name are refused, and Form1 shows the server's message; a list
        // whose name is not given, the dialog cancelled, is not saved.
        [Fact]
        public void FailedSavesShowServersMessage()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // Saving straight after Add New sends a song with no name, which the server
                // refuses; the first message is its error.
                form.Call("btnAddNew_Click", null, EventArgs.Empty);
                form.Call("btnSave_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 1);
                ui.ChooseLanguage(form, "Latina");
                form.SelectSong("Adeste Fideles");
                form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                // With the name dialog cancelled, no second message may appear, so the two-second
                // wait is expected to time out.
                ui.Answer = f => DialogResult.Cancel;
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                Assert.Throws<TimeoutException>(() => ui.WaitFor(() => ui.Messages.Count == 2, 2));
                // OK with no name typed sends a list without a name, and the server's refusal
                // becomes the second message.
                ui.Answer = f => DialogResult.OK;
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 2);
                Assert.Equal(new[] { "An error occured while saving.The song needs a name.", "An error occured while saving.The list needs a name." }, ui.Messages);
            });
        }

        // With the server out of reach, saving a song or a list and choosing a language say so, and the wait ends.
        [Fact]
        public void ServerOutOfReachIsReported()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "English");
                form.SelectSong("Amazing Grace");
                form.Call("btnAddtoSelectedSongs_Click", null, EventArgs.Empty);
                // The server stops after the song is in the selected list, so every later request
                // fails; the next Run starts a new server.
                TestApi.Stop();
                // PerformClick goes through the button's Click event instead of calling the
                // handler by name.
                form.Get<Button>("btnSave").PerformClick();
                ui.WaitFor(() => ui.Messages.Count == 1);
                ui.Answer = f => { if (f is SelectionListName dialog) dialog.txtListName.Text = "Out of reach"; return DialogResult.OK; };
                form.Call("btnSaveList_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 2);
                ui.ChooseLanguage(form, "Deutsch");
                Assert.Empty(form.Songs());
                // Only the text before the first full stop is compared, so anything after it in
                // each message goes unchecked.
                Assert.Equal(new[] { "An error occured while saving", "An error occured while saving", "An error occured while loading the songs" }, ui.Messages.Select(m => m.Split('.')[0]));
                // A continuous progress bar shows that the wait started by loading has ended
                // despite the failure.
                Assert.Equal(ProgressBarStyle.Continuous, form.Get<ProgressBar>("progressBar1").Style);
            });
        }

        // Edit then Save replaces the saved song rather than adding another.
        [Fact]
        public void EditedSongReplacesSavedOne()
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                ui.ChooseLanguage(form, "Deutsch");
                form.SelectSong("Stille Nacht");
                form.Call("btnEdit_Click", null, EventArgs.Empty);
                // The second stanza is the RichTextBox named lbl2 in the grpSelectedSong panel,
                // and Edit must make it writable.
                RichTextBox stanza = (RichTextBox)form.Get<Panel>("grpSelectedSong").Controls["lbl2"];
                Assert.False(stanza.ReadOnly);
                stanza.Text = "Stille Nacht, heilige Nacht! Gottes Sohn, o wie lacht";
                form.Call("btnSave_Click", null, EventArgs.Empty);
                ui.WaitFor(() => ui.Messages.Count == 1);
                // Choosing Deutsch again reloads the songs from the server; Single would fail on
                // two songs, so it shows that the edit replaced the song.
                ui.ChooseLanguage(form, "Deutsch");
                Assert.Equal(stanza.Text, form.Songs().Single().Stanza2);
            });
        }

        // Closing asks about the display settings only when they changed; No leaves the settings file as it was.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ClosingKeepsSettingsUnlessYes(bool changed)
        {
            Ui.Run(ui =>
            {
                Form1 form = ui.LicensedForm1();
                // TestApi.Start has just copied Settings.xml from the shipped file, so this text
                // is the baseline that the close must leave unchanged.
                string settings = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"));
                if (changed)
                    form.Get<ComboBox>("cbxVAlignment").SelectedIndex = 2;
                ui.Answer = f => DialogResult.No;
                form.CloseUnderRun();
                // The question is the one message when something changed; otherwise no message
                // appears.
                Assert.Equal(changed ? 1 : 0, ui.Messages.Count);
                Assert.Equal(settings, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml")));
            });
        }
    }
}
