/*
 * Main window of a song-lyrics projector, which works as a single event-driven form. On load it
 * checks the registration against a web API through a shared HttpClient, loads the saved display
 * settings, and fills the language list. The user then picks songs into a grid and projects chorus
 * or stanza text with keys or per-section buttons. Every display command is a string written both
 * to the static SecondaryScreen.KeyString and to this form's own KeyString; FormTimer polls the
 * local copy and mirrors it onto the scaled preview label lblDisplay. Changed settings are offered
 * for saving when the form closes, and song lists can be saved to and loaded from the server.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Web;
using AutoUpdaterDotNET;
using static System.Net.WebRequestMethods;
using LyricsModels;
using System.Management;
using LyricsProjector.Classess.MachineInfo;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.Data.Extensions;

namespace LyricsProjector
{
    public partial class Form1 : Syncfusion.WinForms.Controls.SfForm
    {
        /// <summary>
        /// Song whose sections are shown in grpSelectedSong; the key handlers, Save, Edit, the web
        /// link and list buttons all act on it, and most of them do nothing while it is null.
        /// </summary>
        public LyricsModels.LyricsModel SelectedSong { get; set; }
        public bool IsAdding;
        /// <summary>
        /// Setting this to true starts a new song: SelectedSong is replaced by an empty model
        /// tagged with the current LanguageID, and all eight editable section boxes are built.
        /// Setting it to false only clears the flag.
        /// </summary>
        public bool Add
        {
            get { return IsAdding; }
            set
            {
                IsAdding = value;
                if (IsAdding == true)
                {
                    SelectedSong = new LyricsModels.LyricsModel();
                    SelectedSong.LanguageID = LanguageID;
                    LoadChorusandStanza(true);
                }
            }
        }
        /// <summary>
        /// Pending display command for the preview. FormTimer reads it on each tick, and most
        /// branches reset it to empty once applied. Values are "+", "-", "Color:&lt;argb&gt;",
        /// "ColorFont:&lt;argb&gt;", "BackgroundImage:&lt;path&gt;", "refresh:", "Align:", or plain
        /// lyric text.
        /// </summary>
        private string KeyString = string.Empty;
        /// <summary>
        /// True only after ValidateUser succeeds in Form1_Load; FormClosed uses it to skip the
        /// settings comparison, because the Initial* values are never filled when validation fails.
        /// </summary>
        private bool Validated = false;
        /// <summary>
        /// Preview font, scaled down from SecondaryScreen.SongFont by the timer so the preview
        /// keeps the proportions of the full-size display.
        /// </summary>
        private Font SongFont;
        /// <summary>
        /// Background and font colours are held as ARGB integers, the same form in which they are
        /// read from and written to the settings store.
        /// </summary>
        private int BackgroundColor;
        private int FontColor;
        /// <summary>
        /// Snapshot of the settings as loaded. FormClosed compares these with the current values to
        /// decide whether to offer a save.
        /// </summary>
        private string InitialBackgroundColor;
        private string InitialFontColor;
        private string InitialBackgroundImage;
        private string InitialFontName;
        private string InitialFontSize;
        private string InitialFontStyle;
        private Font InitialFont;
        /// <summary>
        /// Id of the language whose songs are loaded; it is stamped on new songs by Add and
        /// replaced by the combo box value when a real language is chosen.
        /// </summary>
        public string LanguageID { get; set; } = "1";
        public string SelectedLanguage { get; set; } = "English";
        public string SelectedLanguageText { get; set; } = "English Christian Lyrics ";
        public bool DisplayActive = false;
        /// <summary>
        /// Server id of the currently opened song list; 0 means the list has not been saved yet, so
        /// btnSaveList asks for a name.
        /// </summary>
        public int AgendaID = 0;
        private int InitialHAlignment = 0;
        private int InitialVAlignment = 0;
        /// <summary>
        /// Pixel size of the non-primary screen found by ShowOnSecondaryMonitor; both stay 0 until
        /// a secondary display is opened, which the timer checks for.
        /// </summary>
        private int SecondaryDisplayHeight;
        private int SecondaryDisplayWidth;
        private string MacAddress;
        /// <summary>
        /// Settings store used to read the API address, registration fields and display settings,
        /// and to write display settings back on close.
        /// </summary>
        SettingsClass sc = new SettingsClass();
        /// <summary>
        /// Registration returned by the server; its MacAddress, RegistrationID and JWTToken are
        /// reused by later API calls.
        /// </summary>
        LyricsModels.RegistrationModel r = new LyricsModels.RegistrationModel();
        /// <summary>
        /// One static client shared by all requests; its base address and default headers are set
        /// once in Form1_Load and the bearer token is added after validation.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        public Form1()
        {
            InitializeComponent();
        }
        private LyricsModels.SearchModel searchModel { get; set; }
        private List<LyricsModels.LyricsLanguage> lyricsLanguages { get; set; }
        private List<LyricsModels.LyricsModel> LyricsList { get; set; }
        private List<LyricsModels.LyricsModel> SelectedLyricsList { get; set; }
        /// <summary>
        /// Toggles the extended display. The open form is located by its name in
        /// Application.OpenForms, so a second click closes the same window and sets the button text
        /// and status label back to inactive.
        /// </summary>
        private void btnExtendedScreen_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["SecondaryScreen"] == null)
            {
                // On success the button text, DisplayActive and the status label flip to the
                // active state, and focus returns here so key presses keep reaching ProcessCmdKey.
                bool success = ShowOnSecondaryMonitor();
                if (success == true)
                {
                    btnExtendedScreen.Text = "Close Extended Screen";
                    DisplayActive = true;
                    lblActive.BackColor = Color.LightGreen;
                    lblActive.Text = "Active";
                    this.Focus();
                }
                else
                    System.Windows.Forms.MessageBox.Show("Cannot detect Secondary Screen.", "Lyrics Projector", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Application.OpenForms["SecondaryScreen"].Close();
                btnExtendedScreen.Text = "Open Extended Screen";
                DisplayActive = false;
                lblActive.BackColor = Color.Tomato;
                lblActive.Text = "Inactive";
            }
        }
        /// <summary>
        /// Creates the display form with the current colours and places it over every non-primary
        /// screen in turn, so with several extra screens it ends up on the last one. It returns
        /// false when only the primary screen exists, and the form is then never shown.
        /// </summary>
        private bool ShowOnSecondaryMonitor()
        {
            bool bSecondaryScreenfound = false;
            SecondaryScreen form = new SecondaryScreen(BackgroundColor, FontColor);
            lblDisplay.BackColor = Color.FromArgb(BackgroundColor);
            lblDisplay.ForeColor = Color.FromArgb(FontColor);

            foreach (Screen screenValue in Screen.AllScreens)
            {
                if (screenValue.Primary == false)
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Location = screenValue.WorkingArea.Location;
                    Rectangle resolution = screenValue.Bounds;
                    form.SetBounds(resolution.X, resolution.Y, resolution.Width, resolution.Height);
                    SecondaryDisplayWidth = resolution.Width;
                    SecondaryDisplayHeight = resolution.Height;
                    // The preview is sized to one third of the secondary resolution; for example
                    // 1920x1080 gives a 640x360 panel and label, which makes the timer's scale
                    // factor 3.
                    grpPreview.Height = SecondaryDisplayHeight / 3;
                    grpPreview.Width = SecondaryDisplayWidth / 3;
                    lblDisplay.Height = SecondaryDisplayHeight / 3;
                    lblDisplay.Width = SecondaryDisplayWidth / 3;
                    form.Show();
                    // A background image chosen earlier, or loaded from settings, is reapplied to
                    // the new display and to the preview.
                    if (!string.IsNullOrEmpty(openFileDialog1.FileName))
                    {
                        SecondaryScreen.KeyString = string.Concat("BackgroundImage:", openFileDialog1.FileName);
                        KeyString = string.Concat("BackgroundImage:", openFileDialog1.FileName);
                    }
                    bSecondaryScreenfound = true;
                }
            }
            return bSecondaryScreenfound;
        }
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            SecondaryScreen.KeyString = e.ToString();
        }
        /// <summary>
        /// Forwards every key to KeyPress by its Keys name, except when focus is in a text box that
        /// can be edited, so typing lyrics in edit mode does not project anything. The base call
        /// still runs so normal key handling continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!(FromHandle(msg.HWnd) is TextBoxBase textBox) || textBox.ReadOnly)
                KeyPress(keyData.ToString());
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Turns a key name into a display command. "C" sends the chorus, "D1" to "D7" send stanzas
        /// 1 to 7 (the top-row digit keys), and "Add" and "Subtract" (the numeric keypad plus and
        /// minus) step the font size. Any other name leaves the display as it is. Keys with
        /// modifiers, such as "C, Shift", match no case.
        /// </summary>
        private void KeyPress(string keyData)
        {
            // All section boxes lose their highlight first, so only the section just sent stays
            // marked.
            foreach (Control c in grpSelectedSong.Controls)
            {
                if (c.GetType() == typeof(RichTextBox))
                {
                    RichTextBox rt = (RichTextBox)c;
                    rt.BorderStyle = BorderStyle.None;
                    rt.BackColor = Color.White;
                }
            }
            // Only font-size changes make sense without a song; every other key is ignored until a
            // song is selected, which also keeps SelectedSong from being dereferenced while null.
            if (SelectedSong == null && keyData != "Add" && keyData != "Subtract")
                return;
            switch (keyData)
            {
                case "C":
                    SecondaryScreen.KeyString = SelectedSong.Chorus;
                    KeyString = SelectedSong.Chorus;
                    // Section boxes are found by the names LoadChorusandStanza gives them; a
                    // section that was not built because its text is empty is simply not
                    // highlighted.
                    Control[] c1 = grpSelectedSong.Controls.Find("lblc", false);
                    if (c1 != null && c1.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c1[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D1":
                    SecondaryScreen.KeyString = SelectedSong.Stanza1;
                    KeyString = SelectedSong.Stanza1;
                    Control[] c2 = grpSelectedSong.Controls.Find("lbl1", false);
                    if (c2 != null && c2.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c2[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D2":
                    SecondaryScreen.KeyString = SelectedSong.Stanza2;
                    KeyString = SelectedSong.Stanza2;
                    Control[] c3 = grpSelectedSong.Controls.Find("lbl2", false);
                    if (c3 != null && c3.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c3[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D3":
                    SecondaryScreen.KeyString = SelectedSong.Stanza3;
                    KeyString = SelectedSong.Stanza3;
                    Control[] c4 = grpSelectedSong.Controls.Find("lbl3", false);
                    if (c4 != null && c4.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c4[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D4":
                    SecondaryScreen.KeyString = SelectedSong.Stanza4;
                    KeyString = SelectedSong.Stanza4;
                    Control[] c5 = grpSelectedSong.Controls.Find("lbl4", false);
                    if (c5 != null && c5.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c5[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D5":
                    SecondaryScreen.KeyString = SelectedSong.Stanza5;
                    KeyString = SelectedSong.Stanza5;
                    Control[] c6 = grpSelectedSong.Controls.Find("lbl5", false);
                    if (c6 != null && c6.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c6[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D6":
                    SecondaryScreen.KeyString = SelectedSong.Stanza6;
                    KeyString = SelectedSong.Stanza6;
                    Control[] c7 = grpSelectedSong.Controls.Find("lbl6", false);
                    if (c7 != null && c7.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c7[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "D7":
                    SecondaryScreen.KeyString = SelectedSong.Stanza7;
                    KeyString = SelectedSong.Stanza7;
                    Control[] c8 = grpSelectedSong.Controls.Find("lbl7", false);
                    if (c8 != null && c8.Length != 0)
                    {
                        RichTextBox rt = (RichTextBox)c8[0];
                        rt.BorderStyle = BorderStyle.FixedSingle;
                        rt.BackColor = Color.LightSeaGreen;
                    }
                    break;
                case "Subtract":
                    SecondaryScreen.KeyString = "-";
                    KeyString = "-";
                    // The label shows the expected size only, computed from the current display
                    // font: a size of 36 shows "Font Size:35". The resize itself happens where the
                    // "-" command is read.
                    float cFontSize1 = SecondaryScreen.SongFont.Size;
                    lblFontSize.Text = "Font Size:" + (cFontSize1 - 1).ToString();
                    break;
                case "Add":
                    SecondaryScreen.KeyString = "+";
                    KeyString = "+";
                    float cFontSize = SecondaryScreen.SongFont.Size;
                    lblFontSize.Text = "Font Size:" + (cFontSize + 1).ToString();
                    break;
            }
        }
        /// <summary>
        /// Returns true only when the three registration settings are present and the server
        /// reports a registered user whose expiry is still in the future. Each failure path shows
        /// its own message and returns false. On success it installs the bearer token and shows the
        /// expiry date in the status bar.
        /// </summary>
        private async Task<bool> ValidateUser()
        {
            bool success = true;
            try
            {
                if (!string.IsNullOrEmpty(sc.GetSettings("EmailAddress")) && !string.IsNullOrEmpty(sc.GetSettings("RegisteredName")) && !string.IsNullOrEmpty(sc.GetSettings("Registration")))
                {
                    string EmailAddress = sc.GetSettings("EmailAddress");
                    GetInfo gi = new GetInfo();
                    MacAddress = gi.GetMACAddress();
                    // The lookup is keyed by the stored e-mail address and this machine's MAC
                    // address.
                    r = await client.GetFromJsonAsync<LyricsModels.RegistrationModel>("Registration/" + EmailAddress + "/" + MacAddress + "/GetRegistrationDetails");

                    if (r.RegisteredUser == null)
                    {
                        success = false;
                        System.Windows.Forms.MessageBox.Show("This version of Worship Wave is Unlicensed.Please contact support. ", "Wave Worship", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (r.RegistrationExpiry < DateTime.Now)
                    {
                        System.Windows.Forms.MessageBox.Show("Your licence has expired.", "Worship Wave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        success = false;
                    }
                    else
                    {
                        string Tokentosend = r.JWTToken;
                        if (!string.IsNullOrEmpty(Tokentosend))
                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Tokentosend.Replace("\"", ""));

                        toolStripStatusLabel1.Text = "Licence valid till:" + r.RegistrationExpiry.ToShortDateString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("This version of Worship Wave is Unlicensed.", "Worship Wave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    success = false;
                }
            }
            catch (NullReferenceException)
            {
                System.Windows.Forms.MessageBox.Show("This version of Worship Wave is Unlicensed.", "Worship Wave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Turns off the remind-later and skip buttons, so an available update cannot be postponed
        /// from the dialog, hooks the result handler, and starts the check against the update
        /// manifest.
        /// </summary>
        private void checkForUpdates()
        {
            AutoUpdaterDotNET.AutoUpdater.ShowRemindLaterButton = false;
            AutoUpdaterDotNET.AutoUpdater.ShowSkipButton = false;

            AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEvent +=
               new AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEventHandler(AutoUpdaterOnCheckForUpdateEvent);

            AutoUpdaterDotNET.AutoUpdater.Start("http://appupdater.example/WaveWorshipUpdate.xml");
        }
        /// <summary>
        /// Handles the update check result. A null args means the server could not be reached. When
        /// a newer version exists, the separate updater program in the "updater" folder under the
        /// startup path is launched and this application exits.
        /// </summary>
        private void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            if (args != null)
            {
                if (args.IsUpdateAvailable)
                {
                    DialogResult dialogResult;
                    dialogResult =
                        System.Windows.Forms.MessageBox.Show(
                            $@"There is new version {args.CurrentVersion} available. You are using version {args.InstalledVersion}. Downloading the new update",
                            @"Update Available",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                    if (dialogResult.Equals(DialogResult.OK))
                    {
                        System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\updater\\" + @"LyricsProjectorUpdater.exe");
                        Application.Exit();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"There is a problem reaching update server please check your internet connection and try again later.", @"Update check failed", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Startup sequence: the client is configured, the user is validated, and only then are
        /// languages and settings loaded. A failed validation exits the application before any
        /// settings are read.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
            lblDisplay.BackColor = Color.Transparent;
            ThemeName = "Office2016White";
            SelectedLyricsList = new List<LyricsModel>();
            if (string.IsNullOrEmpty(LanguageID))
                LanguageID = "1";
            lyricsLanguages = new List<LyricsModels.LyricsLanguage>();
            // BaseAddress is set only while it is still null, because the client is static and a
            // base address cannot be changed after requests have been sent.
            if (client.BaseAddress == null)
            {
                client.BaseAddress = new Uri(sc.GetSettings("Api"));
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }
            Validated = await ValidateUser();
            if (Validated)
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);

                this.Text = "Wave Worship Beta. Version:" + fileVersionInfo.ProductVersion;
                checkForUpdates();
                await GetLanguages();
                InitialBackgroundColor = sc.GetSettings("BackgroundColor");
                InitialFontColor = sc.GetSettings("FontColor");
                InitialBackgroundImage = sc.GetSettings("BackgroundImage");
                InitialFontName = sc.GetSettings("FontName");
                InitialFontSize = sc.GetSettings("FontSize");
                InitialFontStyle = sc.GetSettings("FontStyle");
                // Settings hold alignment as indexes 0 to 2, matching the order of the combo box
                // items (Left, Center, Right and Top, Middle, Bottom).
                InitialHAlignment = Convert.ToInt16(sc.GetSettings("HAlign"));
                InitialVAlignment = Convert.ToInt16(sc.GetSettings("VAlign"));

                lblColor.BackColor = Color.FromArgb(Convert.ToInt32(InitialBackgroundColor));
                lblFontColor.BackColor = Color.FromArgb(Convert.ToInt32(InitialFontColor));
                BackgroundColor = Convert.ToInt32(InitialBackgroundColor);
                FontColor = Convert.ToInt32(InitialFontColor);
                openFileDialog1.FileName = InitialBackgroundImage;
                string FontName = sc.GetSettings("FontName");
                string FontSize = sc.GetSettings("FontSize");
                string FontStyle = sc.GetSettings("FontStyle");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // static alignment values are copied to SecondaryScreen separately below.
                cbxVAlignment.SelectedIndex = InitialVAlignment;
                cbxAlignment.SelectedIndex = InitialHAlignment;
                lblFontName.Text = "Font Name:" + FontName;
                lblFontSize.Text = "Font Size:" + FontSize;
                lblFontBold.Text = "Style:" + FontStyle;
                // Any stored style other than "Bold" is loaded as Regular, matching the two values
                // FormClosed writes.
                if (FontStyle == "Bold")
                {
                    SecondaryScreen.SongFont = new Font(FontName, Convert.ToSingle(FontSize), System.Drawing.FontStyle.Bold);
                    InitialFont = new Font(FontName, Convert.ToSingle(FontSize), System.Drawing.FontStyle.Bold);
                    lblDisplay.Font = SecondaryScreen.SongFont;
                }
                else
                {
                    SecondaryScreen.SongFont = new Font(FontName, Convert.ToSingle(FontSize), System.Drawing.FontStyle.Regular);
                    InitialFont = new Font(FontName, Convert.ToSingle(FontSize), System.Drawing.FontStyle.Regular);
                    lblDisplay.Font = SecondaryScreen.SongFont;
                }
                SecondaryScreen.Halign = InitialHAlignment;
                SecondaryScreen.Valign = InitialVAlignment;
                // The timer starts last because every tick reads SecondaryScreen.SongFont, which
                // is only assigned just above.
                FormTimer.Enabled = true;
            }
            else
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Fetches the languages for this machine and puts two entries with id 0 in front of them.
        /// The resulting order is: index 0 "Select One", index 1 "Selected Songs", and index 2
        /// onward the server languages. The selection handlers rely on this index layout.
        /// </summary>
        private async Task GetLanguages()
        {
            string url = "WinApp/" + r.MacAddress + "/" + @"LyricsApp_GetAllLanguages";
            lyricsLanguages = await client.GetFromJsonAsync<List<LyricsModels.LyricsLanguage>>(url);
            LyricsModels.LyricsLanguage nl = new LyricsModels.LyricsLanguage();
            nl.LanguageID = 0;
            nl.LanguageName = "Selected Songs";
            lyricsLanguages.Insert(0, nl);
            nl = new LyricsModels.LyricsLanguage();
            nl.LanguageID =0;
            nl.LanguageName = "Select One";
            lyricsLanguages.Insert(0, nl);

            cbxLanguage.DataSource = lyricsLanguages;
            cbxLanguage.DisplayMember = "LanguageName";
            cbxLanguage.ValueMember = "LanguageID";
        }
        /// <summary>
        /// Switches the grid between modes by combo index. Index 2 or above loads that language's
        /// songs and offers Add to List. Index 1 shows the picked list sorted by ListIndex, with
        /// the reorder, remove and list buttons. Index 0 empties the grid. All list buttons are
        /// hidden first, so each mode shows only its own.
        /// </summary>
        private void cbxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnUp.Visible = false;
            btnDown.Visible = false;
            btnAddtoSelectedSongs.Visible = false;
            btnRemoveFromSelectedList.Visible = false;
            btnSaveList.Visible= false;
            btnOpenList.Visible= false;
            btnNewList.Visible = false;
            if (cbxLanguage.SelectedIndex > 1)
            {
                LanguageID = cbxLanguage.SelectedValue.ToString();
                // GetSongs is not awaited, so this handler returns while the download runs and the
                // grid is bound when it completes.
                GetSongs();
                btnAddtoSelectedSongs.Visible = true;
            }
            else if (cbxLanguage.SelectedIndex == 1)
            {
                SelectedLyricsList = SelectedLyricsList.OrderBy(o => o.ListIndex).ToList();
                BindGrid();
                btnAddtoSelectedSongs.Visible = false;
                btnRemoveFromSelectedList.Visible = true;
                btnSaveList.Visible = true;
                btnOpenList.Visible = true;
                btnNewList.Visible = true;
                ClearFields();
                btnUp.Visible = true;
                btnDown.Visible = true;
            }
            else
            {
                LyricsList = new List<LyricsModel>();
                BindGrid();
            }
        }
        /// <summary>
        /// Downloads all songs of the chosen language, drops those already in the selected list,
        /// and binds the grid, with a marquee progress bar and wait cursor shown meanwhile. After
        /// an HTTP failure it goes on with an empty list.
        /// </summary>
        private async Task GetSongs()
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 30;
            Cursor = Cursors.WaitCursor;
            try
            {
                LyricsList = await client.GetFromJsonAsync<List<LyricsModels.LyricsModel>>("WinApp/" + r.MacAddress + "/" + cbxLanguage.SelectedValue.ToString() + "/LyricsApp_LoadAllSongs");
            }
            catch (HttpRequestException ex)
            {
                LyricsList = new List<LyricsModel>();
                System.Windows.Forms.MessageBox.Show("An error occured while loading the songs." + ex.Message, "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // For each selected song, at most one loaded song with the same SongCode is removed;
            // the break is needed because changing LyricsList while the inner loop is still
            // enumerating it would throw.
            foreach (LyricsModels.LyricsModel Selectedlyrics in SelectedLyricsList )
            {
                foreach (LyricsModels.LyricsModel lyrics in LyricsList)
                {
                    if (Selectedlyrics.SongCode == lyrics.SongCode)
                    {
                        LyricsList.Remove(lyrics);
                        break;
                    }
                }
            }
            BindGrid();
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.MarqueeAnimationSpeed = 0;
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Filters the loaded songs as the user types, without changing case. With "Search within
        /// song" checked the text may appear anywhere in SonginEnglish; otherwise
        /// SongHeaderInEnglish must start with it, so "ama" finds "Amazing Grace". An empty search
        /// matches every song.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (LyricsList == null)
                return;
            if (chkSearchWithin.Checked)
            {
                sfGrid.DataSource = LyricsList.FindAll(bk => (bk.SonginEnglish.ToLower()).Contains(txtSearch.Text.ToLower()));
            }
            else
            {
                sfGrid.DataSource = LyricsList.FindAll(bk => (bk.SongHeaderInEnglish.ToLower()).StartsWith(txtSearch.Text.ToLower()));
            }
        }
        /// <summary>
        /// Empties the name fields and removes all section boxes and buttons, leaving no song
        /// shown.
        /// </summary>
        private void ClearFields()
        {
            txtSongName.Text = "";
            txtSongNameinEnglish.Text = "";
            grpSelectedSong.Controls.Clear();
        }
        /// <summary>
        /// Rebuilds grpSelectedSong as a vertical stack of one RichTextBox and one button for the
        /// chorus and each of the seven stanzas. A section is skipped when its text is empty,
        /// unless Adding is true, in which case all eight appear and can be edited. Boxes are named
        /// "lblc" and "lbl1" to "lbl7", which is how KeyPress and GetTextfromTextBox find them
        /// later.
        /// </summary>
        private void LoadChorusandStanza(bool Adding = false)
        {
            // In a real-language view, selecting a song brings back Add to List and hides the list
            // buttons.
            if (cbxLanguage.SelectedIndex > 1)
            {
                btnAddtoSelectedSongs.Visible = true;
                btnRemoveFromSelectedList.Visible = false;
                btnSaveList.Visible = false;
                btnOpenList.Visible= false;
                btnNewList.Visible = false;
            }
            txtSongName.Text = SelectedSong.SongHeader;
            txtSongNameinEnglish.Text =  SelectedSong.SongHeaderInEnglish ;
            grpSelectedSong.Controls.Clear();
            // Each box is 350x150 and the next box starts 160 pixels lower. With a chorus and two
            // stanzas the boxes sit at y = 20, 180 and 340, and each button sits at x = 360,
            // halfway down its box.
            int left = 10;
            int top = 20;
            int controlHeight = 150;
            int controlWidth = 350;
            Font textFont = new Font("Arial", 10);
            Font buttonFont = new Font("Arial", 12, FontStyle.Bold);
            if (!string.IsNullOrEmpty(SelectedSong.Chorus) || Adding)
            {
                RichTextBox label1 = new RichTextBox();
                // Boxes are read-only when only viewing a song, which also lets ProcessCmdKey
                // forward keys while one of them has focus.
                label1.ReadOnly = !Adding;
                label1.Name = "lblc";
                label1.Text = SelectedSong.Chorus;
                label1.Width = controlWidth;
                label1.BackColor = Color.White;
                label1.Multiline = true;
                label1.Height = controlHeight;
                Point loc = new Point(left, top);
                label1.Location = loc;
                label1.Font = textFont;
                grpSelectedSong.Controls.Add(label1);
                Button button1 = new Button();
                button1.Width = 30;
                button1.Height = 30;
                Point loc1 = new Point(left + controlWidth, top + controlHeight / 2);
                button1.Location = loc1;
                button1.Text = "C";
                button1.Click += new EventHandler(Lblchar_Click);
                // The button Tag holds the same key name as the keyboard shortcut, so a click runs
                // exactly the same KeyPress path.
                button1.Tag = "C";
                button1.Font = buttonFont;
                grpSelectedSong.Controls.Add(button1);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza1) || Adding)
            {
                RichTextBox label2 = new RichTextBox();
                label2.Name = "lbl1";
                label2.ReadOnly = !Adding;
                label2.Text = SelectedSong.Stanza1;
                label2.Width = controlWidth;
                label2.BackColor = Color.White;
                label2.Multiline = true;
                label2.Height = controlHeight;
                Point loc2 = new Point(left, top);
                label2.Location = loc2;
                label2.Font = textFont;
                grpSelectedSong.Controls.Add(label2);
                Button button2 = new Button();
                button2.Width = 30;
                button2.Height = 30;
                Point loc3 = new Point(left + controlWidth, top + controlHeight / 2);
                button2.Location = loc3;
                button2.Text = "1";
                button2.Tag = "D1";
                button2.Click += new EventHandler(Lblchar_Click);
                button2.Font = buttonFont;
                grpSelectedSong.Controls.Add(button2);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza2) || Adding)
            {
                RichTextBox label3 = new RichTextBox();
                label3.Name = "lbl2";
                label3.ReadOnly = !Adding;
                label3.Text = SelectedSong.Stanza2;
                label3.Width = controlWidth;
                label3.BackColor = Color.White;
                label3.Multiline = true;
                label3.Height = controlHeight;
                Point loc4 = new Point(left, top);
                label3.Location = loc4;
                label3.Font = textFont;
                grpSelectedSong.Controls.Add(label3);
                Button button3 = new Button();
                button3.Width = 30;
                button3.Height = 30;
                Point loc5 = new Point(left + controlWidth, top + controlHeight / 2);
                button3.Location = loc5;
                button3.Text = "2";
                button3.Tag = "D2";
                button3.Click += new EventHandler(Lblchar_Click);
                button3.Font = buttonFont;
                grpSelectedSong.Controls.Add(button3);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza3) || Adding)
            {
                RichTextBox label4 = new RichTextBox();
                label4.Name = "lbl3";
                label4.ReadOnly = !Adding;
                label4.Text = SelectedSong.Stanza3;
                label4.Width = controlWidth;
                label4.BackColor = Color.White;
                label4.Multiline = true;
                label4.Height = controlHeight;
                Point loc6 = new Point(left, top);
                label4.Location = loc6;
                label4.Font = textFont;
                grpSelectedSong.Controls.Add(label4);
                Button button4 = new Button();
                button4.Width = 30;
                button4.Height = 30;
                Point loc7 = new Point(left + controlWidth, top + controlHeight / 2);
                button4.Location = loc7;
                button4.Text = "3";
                button4.Tag = "D3";
                button4.Click += new EventHandler(Lblchar_Click);
                button4.Font = buttonFont;
                grpSelectedSong.Controls.Add(button4);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza4) || Adding)
            {
                RichTextBox label5 = new RichTextBox();
                label5.Name = "lbl4";
                label5.ReadOnly = !Adding;
                label5.Text = SelectedSong.Stanza4;
                label5.Width = controlWidth;
                label5.BackColor = Color.White;
                label5.Multiline = true;
                label5.Height = controlHeight;
                Point loc8 = new Point(left, top);
                label5.Location = loc8;
                label5.Font = textFont;
                grpSelectedSong.Controls.Add(label5);
                Button button5 = new Button();
                button5.Width = 30;
                button5.Height = 30;
                Point loc9 = new Point(left + controlWidth, top + controlHeight / 2);
                button5.Location = loc9;
                button5.Text = "4";
                button5.Tag = "D4";
                button5.Click += new EventHandler(Lblchar_Click);
                button5.Font = buttonFont;
                grpSelectedSong.Controls.Add(button5);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza5) || Adding)
            {
                RichTextBox label6 = new RichTextBox();
                label6.Name = "lbl5";
                label6.ReadOnly = !Adding;
                label6.Text = SelectedSong.Stanza5;
                label6.Width = controlWidth;
                label6.BackColor = Color.White;
                label6.Multiline = true;
                label6.Height = controlHeight;
                Point loc10 = new Point(left, top);
                label6.Location = loc10;
                label6.Font = textFont;
                grpSelectedSong.Controls.Add(label6);
                Button button6 = new Button();
                button6.Width = 30;
                button6.Height = 30;
                Point loc11 = new Point(left + controlWidth, top + controlHeight / 2);
                button6.Location = loc11;
                button6.Text = "5";
                button6.Tag = "D5";
                button6.Click += new EventHandler(Lblchar_Click);
                button6.Font = buttonFont;
                grpSelectedSong.Controls.Add(button6);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza6) || Adding)
            {
                RichTextBox label7 = new RichTextBox();
                label7.Name = "lbl6";
                label7.ReadOnly = !Adding;
                label7.Text = SelectedSong.Stanza6;
                label7.Width = controlWidth;
                label7.BackColor = Color.White;
                label7.Multiline = true;
                label7.Height = controlHeight;
                Point loc12 = new Point(left, top);
                label7.Location = loc12;
                label7.Font = textFont;
                grpSelectedSong.Controls.Add(label7);
                Button button7 = new Button();
                button7.Width = 30;
                button7.Height = 30;
                Point loc13 = new Point(left + controlWidth, top + controlHeight / 2);
                button7.Location = loc13;
                button7.Text = "6";
                button7.Tag = "D6";
                button7.Click += new EventHandler(Lblchar_Click);
                button7.Font = buttonFont;
                grpSelectedSong.Controls.Add(button7);
                top = top + controlHeight + 10;
            }
            if (!string.IsNullOrEmpty(SelectedSong.Stanza7) || Adding)
            {
                RichTextBox label8 = new RichTextBox();
                label8.Name = "lbl7";
                label8.ReadOnly = !Adding;
                label8.Text = SelectedSong.Stanza7;
                label8.Width = controlWidth;
                label8.BackColor = Color.White;
                label8.Multiline = true;
                label8.Height = controlHeight;
                Point loc14 = new Point(left, top);
                label8.Location = loc14;
                label8.Font = textFont;
                grpSelectedSong.Controls.Add(label8);
                Button button8 = new Button();
                button8.Width = 30;
                button8.Height = 30;
                Point loc15 = new Point(left + controlWidth, top + controlHeight / 2);
                button8.Location = loc15;
                button8.Text = "7";
                button8.Tag = "D7";
                button8.Click += new EventHandler(Lblchar_Click);
                button8.Font = buttonFont;
                grpSelectedSong.Controls.Add(button8);
                top = top + controlHeight + 10;
            }
        }
        /// <summary>
        /// Forwards a section button's Tag ("C" or "D1" to "D7") to KeyPress, so mouse and keyboard
        /// projection behave the same.
        /// </summary>
        private void Lblchar_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            KeyPress(b.Tag.ToString());
        }
        /// <summary>
        /// A single space is non-empty, so the timer treats it as text and the preview shows blank
        /// text in place of the lyrics.
        /// </summary>
        private void btnClearDisplay_Click(object sender, EventArgs e)
        {
            SecondaryScreen.KeyString = " ";
            KeyString = " ";
        }
        /// <summary>
        /// A new dialog is created on each click, so it does not start from the previous choice.
        /// The colour is stored as ARGB for saving and sent as "ColorFont:&lt;argb&gt;"; more than
        /// one open form is taken to mean the display window is open.
        /// </summary>
        private void btnForeColor_Click(object sender, EventArgs e)
        {
            colorDialog1 = new ColorDialog();
            DialogResult colorResult = colorDialog1.ShowDialog();

            if (colorResult == DialogResult.OK)
            {
                FontColor = colorDialog1.Color.ToArgb();
                lblFontColor.BackColor = colorDialog1.Color;
                this.KeyString = String.Format("ColorFont:{0}", colorDialog1.Color.ToArgb());

                if (Application.OpenForms.Count > 1)
                {
                    SecondaryScreen.KeyString = String.Format("ColorFont:{0}", colorDialog1.Color.ToArgb());
                }
            }

        }
        /// <summary>
        /// Same flow as the font colour, with the "Color:" prefix; the chosen colour is also
        /// painted on the button itself.
        /// </summary>
        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            colorDialog1 = new ColorDialog();
            DialogResult colorResult = colorDialog1.ShowDialog();

            if (colorResult == DialogResult.OK)
            {
                BackgroundColor = colorDialog1.Color.ToArgb();
                lblColor.BackColor = colorDialog1.Color;
                btnBackgroundColor.BackColor = colorDialog1.Color;
                this.KeyString = String.Format("Color:{0}", colorDialog1.Color.ToArgb());

                if (Application.OpenForms.Count > 1)
                {
                    SecondaryScreen.KeyString = String.Format("Color:{0}", colorDialog1.Color.ToArgb());
                }
            }
        }
        /// <summary>
        /// openFileDialog1.FileName doubles as the current background image path: it is loaded from
        /// settings, reapplied when the display opens, and compared and saved on close.
        /// </summary>
        private void btnBackgroundImage_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                SecondaryScreen.KeyString = "BackgroundImage:" + openFileDialog1.FileName;
                this.KeyString = "BackgroundImage:" + openFileDialog1.FileName;
            }
        }
        /// <summary>
        /// An empty path after the prefix tells the preview to drop its image, and clearing
        /// FileName means no image is reapplied or saved.
        /// </summary>
        private void btnClearBackgroundImage_Click(object sender, EventArgs e)
        {
            SecondaryScreen.KeyString = "BackgroundImage:";
            this.KeyString = "BackgroundImage:";
            openFileDialog1.FileName = string.Empty;
        }
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            this.Add = true;
            lblLink.Visible = false;
        }
        /// <summary>
        /// Copies the name fields and every section box back into SelectedSong and posts it. A box
        /// that does not exist yields an empty string, so a section hidden in view mode is saved as
        /// empty. Only HTTP request errors are caught, and the progress bar and cursor are reset
        /// afterwards in either case.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedSong == null)
                return;
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 30;
            Cursor = Cursors.WaitCursor;
            SelectedSong.SongHeaderInEnglish = txtSongNameinEnglish.Text;
            SelectedSong.SongHeader = txtSongName.Text;
            SelectedSong.Chorus = GetTextfromTextBox("lblc");
            SelectedSong.Stanza1 = GetTextfromTextBox("lbl1");
            SelectedSong.Stanza2 = GetTextfromTextBox("lbl2");
            SelectedSong.Stanza3 = GetTextfromTextBox("lbl3");
            SelectedSong.Stanza4 = GetTextfromTextBox("lbl4");
            SelectedSong.Stanza5 = GetTextfromTextBox("lbl5");
            SelectedSong.Stanza6 = GetTextfromTextBox("lbl6");
            SelectedSong.Stanza7 = GetTextfromTextBox("lbl7");
            try
            {
                await SaveSong();
            }
            catch (HttpRequestException ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured while saving." + ex.Message, "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.MarqueeAnimationSpeed = 0;
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Returns the text of the named section box, or an empty string when no control with that
        /// name is in grpSelectedSong.
        /// </summary>
        private string GetTextfromTextBox(string name)
        {
            string Value = string.Empty;
            Control[] c1 = grpSelectedSong.Controls.Find(name, false);
            if (c1 != null && c1.Length != 0)
            {
                RichTextBox rt = (RichTextBox)c1[0];
                Value = rt.Text;
            }
            return Value;
        }
        /// <summary>
        /// Attaches empty rating, category, link, artist and tag collections, posts the song as
        /// JSON to the save endpoint, and reports the outcome. Any status other than 200 counts as
        /// failure.
        /// </summary>
        private async Task SaveSong()
        {
            List<YouTubeLinks> youTubeLinks = new List<LyricsModels.YouTubeLinks>();
            List<LyricsCategory> lyricsCategory = new List<LyricsModels.LyricsCategory>();
            LyricsRating lyricsRating = new LyricsModels.LyricsRating();
            List<Artist> artists = new List<LyricsModels.Artist>();
            List<Tag> tags = new List<LyricsModels.Tag>();

            SelectedSong.Rating = lyricsRating;
            SelectedSong.lyricsCategories = lyricsCategory;
            SelectedSong.youTubeLinks = youTubeLinks;
            SelectedSong.Artists = artists;
            SelectedSong.Tags = tags;
            var json = JsonConvert.SerializeObject(SelectedSong);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await client.PostAsync("WinApp/SaveonlySong", content);
            var responseString = response.Content.ReadAsStringAsync().Result;
            if (response.StatusCode != HttpStatusCode.OK)
            {
                // The server's JSON error wrapper is peeled off for display:
                // {"Message":"Duplicate"} is shown as "Duplicate".
                System.Windows.Forms.MessageBox.Show("An error occured while saving." + responseString.Replace("{\"Message\":\"", "").Replace("\"}", ""), "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Save Successfull.", "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// Rebuilds the current song's sections as editable boxes, including empty ones, so missing
        /// stanzas can be filled in before Save.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (SelectedSong != null)
                LoadChorusandStanza(true);
        }
        /// <summary>
        /// Applies the chosen font to the full-size display and its labels, then sends "refresh:"
        /// so the timer rescales the preview font.
        /// </summary>
        private void btnChangeFont_Click(object sender, EventArgs e)
        {
            DialogResult fontResult = fontDialog1.ShowDialog();

            if (fontResult == DialogResult.OK)
            {
                SecondaryScreen.SongFont = fontDialog1.Font;
                lblFontName.Text = "Font Name:" + fontDialog1.Font.Name;
                lblFontSize.Text = "Font Size:" + fontDialog1.Font.Size.ToString();
                if (fontDialog1.Font.Bold)
                    lblFontBold.Text = "Style:Bold";
                else
                    lblFontBold.Text = "Style:Normal";
                this.KeyString = "refresh:";
                SecondaryScreen.KeyString = "refresh:";
            }
        }
        private void lblFontBold_Click(object sender, EventArgs e)
        {
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// When validation succeeded, compares colours, image path, font name, size and style, and
        /// both alignments with the values loaded at startup. If anything differs it asks before
        /// writing them all back, then exits the application. The Validated check is needed because
        /// InitialFont is only assigned when validation succeeds.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Validated)
            {
                bool settingsChanged = false;
                if (Convert.ToInt32(InitialBackgroundColor) != BackgroundColor)
                    settingsChanged = true;
                if (Convert.ToInt32(InitialFontColor) != FontColor)
                    settingsChanged = true;
                if (InitialBackgroundImage != openFileDialog1.FileName)
                    settingsChanged = true;
                if (InitialFont.Name != SecondaryScreen.SongFont.Name || InitialFont.Size != SecondaryScreen.SongFont.Size || InitialFont.Style != SecondaryScreen.SongFont.Style)
                    settingsChanged = true;
                if (InitialHAlignment != cbxAlignment.SelectedIndex || InitialVAlignment != cbxVAlignment.SelectedIndex)
                    settingsChanged = true;
                if (settingsChanged)
                {
                    DialogResult res = System.Windows.Forms.MessageBox.Show("Your lyrics projection settings have changed. Do you want to save these changes.", "Lyrics Projector", MessageBoxButtons.YesNo);
                    if (res == DialogResult.Yes)
                    {
                        sc.UpdateXML("BackgroundColor", BackgroundColor.ToString());
                        sc.UpdateXML("FontColor", FontColor.ToString());
                        sc.UpdateXML("BackgroundImage", openFileDialog1.FileName);
                        sc.UpdateXML("FontName", SecondaryScreen.SongFont.Name);
                        sc.UpdateXML("FontSize", SecondaryScreen.SongFont.Size.ToString());
                        // Only Bold or Normal is stored, so any other style, such as italic, is
                        // saved as Normal, which is how Form1_Load reads it back.
                        if (SecondaryScreen.SongFont.Bold)
                            sc.UpdateXML("FontStyle", "Bold");
                        else
                            sc.UpdateXML("FontStyle", "Normal");
                        sc.UpdateXML("HAlign", cbxAlignment.SelectedIndex.ToString());
                        sc.UpdateXML("VAlign", cbxVAlignment.SelectedIndex.ToString());
                    }
                }
            }
            Application.Exit();
        }
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        /// <summary>
        /// Opens the song's web page, keyed by its SongCode, in the default browser;
        /// UseShellExecute is required for a URL to open through the shell.
        /// </summary>
        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (SelectedSong != null && !string.IsNullOrEmpty(SelectedSong.SongCode))
            {
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "https://lyrics-site.example/LyricsView/" + SelectedSong.SongCode,
                    UseShellExecute = true
                };
                Process.Start(psi);
            }
        }
        private void lnkQuillpad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "https://www.quillpad.in/index.html",
                UseShellExecute = true
            };
            Process.Start(psi);
        }
        /// <summary>
        /// Takes the record at the grid's selected index from the view, which follows the grid's
        /// current sort and filter, and shows its sections read-only.
        /// </summary>
        private void sfGrid_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            SelectedSong = (LyricsModels.LyricsModel)sfGrid.View.Records.GetItemAt(sfGrid.SelectedIndex);
            LoadChorusandStanza();
        }
        /// <summary>
        /// Shows only the combined song header, filling the grid width, plus the ListIndex column
        /// titled "Order" while the selected-songs view is active; every other generated column is
        /// hidden.
        /// </summary>
        private void grid_AutoGeneratingColumn(object sender, Syncfusion.WinForms.DataGrid.Events.AutoGeneratingColumnArgs e)
        {
            if (e.Column.MappingName == "CombinedHeader")
            {
                e.Column.Visible = true;
                e.Column.HeaderText = "Song";
                e.Column.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;
            }
            else if (e.Column.MappingName == "ListIndex" && cbxLanguage.SelectedIndex == 1)
            {
                e.Column.Visible = true;
                e.Column.HeaderText = "Order";
            }
            else
            {
                e.Column.Visible = false;
            }
        }
        /// <summary>
        /// Appends the current song with a 1-based position, so with two songs already listed the
        /// new one gets ListIndex 3. A song already in the list is not added again. Double-clicking
        /// a grid cell calls this too.
        /// </summary>
        private void btnAddtoSelectedSongs_Click(object sender, EventArgs e)
        {
            if (SelectedSong != null && !SelectedLyricsList.Contains(SelectedSong))
            {
                SelectedSong.ListIndex = SelectedLyricsList.Count + 1;
                SelectedLyricsList.Add(SelectedSong);
            }
        }
        /// <summary>
        /// Removes the current song and renumbers the rest from 1 without gaps, so [A=1, B=2, C=3]
        /// with B removed becomes [A=1, C=2]. Calling the combo handler then re-sorts, rebinds and
        /// restores the button layout of the list view.
        /// </summary>
        private void btnRemoveFromSelectedList_Click(object sender, EventArgs e)
        {
            if (SelectedSong != null)
            {
                SelectedLyricsList.Remove(SelectedSong);
                int index = 1;
                List<LyricsModels.LyricsModel> OrderAfterDelete = new List<LyricsModel>();
                foreach (LyricsModel lm in SelectedLyricsList)
                { 
                   lm.ListIndex = index;
                    index++;
                    OrderAfterDelete.Add(lm);
                }
                SelectedLyricsList.Clear();
                SelectedLyricsList = OrderAfterDelete;
                cbxLanguage_SelectionChangeCommitted(sender, e);
            }
        }
        /// <summary>
        /// Binds the loaded language songs for combo index 2 and above, otherwise the selected
        /// list, then applies the selection and header styling. It expects a "CombinedHeader"
        /// column to exist in the bound model.
        /// </summary>
        private void BindGrid()
        {
            if (cbxLanguage.SelectedIndex > 1)
            {
                sfGrid.DataSource = LyricsList;
            }
            else
            {
                sfGrid.DataSource = SelectedLyricsList;
                // The first column is narrowed to 30 pixels in the list view;
                // grid_AutoGeneratingColumn makes the order column visible there.
                sfGrid.Columns[0].Width = 30d;
                sfGrid.Refresh();
            }
            sfGrid.Style.RowHeaderStyle.SelectionMarkerThickness = 4;
            sfGrid.Style.RowHeaderStyle.SelectionMarkerColor = System.Drawing.Color.Red;
            sfGrid.Style.SelectionStyle.BackColor = System.Drawing.Color.LightBlue;
            sfGrid.Style.RowHeaderStyle.SelectionBackColor = System.Drawing.Color.LightBlue;
            sfGrid.Style.HeaderStyle.BackColor = System.Drawing.Color.AliceBlue;
            sfGrid.Style.HeaderStyle.Font.Bold = true;
            sfGrid.Columns["CombinedHeader"].AllowEditing = false;
            sfGrid.Columns["CombinedHeader"].AllowFocus = false;

        }
        /// <summary>
        /// Swaps the current song with the one just above it by exchanging their ListIndex values;
        /// a song at position 3 moves to 2 and the song at 2 moves to 3. The list is then
        /// re-sorted, rebound, and the moved song reselected. Position 1 cannot move up.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (SelectedSong != null)
            {
                var currentIndex = SelectedSong.ListIndex;
                if (currentIndex > 1)
                {
                    foreach (LyricsModel lm in SelectedLyricsList)
                    {
                        // The else-if keeps each element to a single change per pass, so the
                        // neighbour just given currentIndex is not shifted a second time.
                        if (lm.ListIndex == currentIndex-1)
                        {
                            lm.ListIndex = currentIndex;
                        }
                        else if (lm.ListIndex == currentIndex)
                        {
                            lm.ListIndex = currentIndex-1;
                        }
                    }
                    SelectedLyricsList = SelectedLyricsList.OrderBy(o => o.ListIndex).ToList();
                    BindGrid();
                    sfGrid.SelectedItem = SelectedSong;
                }
            }
        }
        /// <summary>
        /// Mirror of btnUp: swaps with the next position. The last song cannot move down, since
        /// positions run from 1 to Count.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (SelectedSong != null)
            {
                var currentIndex = SelectedSong.ListIndex;
                if (currentIndex < SelectedLyricsList.Count)
                {
                    foreach (LyricsModel lm in SelectedLyricsList)
                    {
                        if (lm.ListIndex == currentIndex+1)
                        {
                            lm.ListIndex = currentIndex;
                        }
                        else if (lm.ListIndex == currentIndex)
                        {
                            lm.ListIndex = currentIndex+1;
                        }
                    }
                    SelectedLyricsList = SelectedLyricsList.OrderBy(o => o.ListIndex).ToList();
                    BindGrid();
                    sfGrid.SelectedItem = SelectedSong;
                }
            }
        }
        /// <summary>
        /// Horizontal index 0 to 2 goes to the shared static value, and "Align:" makes the display
        /// and the preview realign without changing their text.
        /// </summary>
        private void cbxAlignment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SecondaryScreen.Halign = cbxAlignment.SelectedIndex;
            SecondaryScreen.KeyString = "Align:";
            this.KeyString = "Align:";
        }
        private void cbxVAlignment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SecondaryScreen.Valign = cbxVAlignment.SelectedIndex;
            SecondaryScreen.KeyString = "Align:";
            this.KeyString = "Align:";
        }
        /// <summary>
        /// Applies the pending KeyString to the preview label. The preview font is the display font
        /// divided by the ratio of display width to preview width, computed with integer division:
        /// 1920 / 640 gives 3, so a 36-point font previews at 12. With no display open the ratio is
        /// 0 and falls back to 3.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            float fi = SecondaryDisplayWidth / lblDisplay.Width;
            if (fi == 0)
            {
                fi = 3;
            }
            float CFontSize = SecondaryScreen.SongFont.Size / fi;
            switch (KeyString)
            {
                case "+":
                    // One step on the display is 1 point, so on the preview it is 1/fi: 12 becomes
                    // about 12.33 when fi is 3.
                    CFontSize = CFontSize + 1 / fi;
                    SongFont = new System.Drawing.Font(SecondaryScreen.SongFont.FontFamily.Name, CFontSize);
                    lblDisplay.Font = SongFont;
                    KeyString = string.Empty;
                    break;
                case "-":
                    CFontSize = CFontSize - 1 / fi;
                    SongFont = new System.Drawing.Font(SecondaryScreen.SongFont.FontFamily.Name, CFontSize);
                    lblDisplay.Font = SongFont;
                    KeyString = string.Empty;
                    break;
                default:
                    // "Color:" is 6 characters, so Substring(6) leaves the ARGB number. KeyString
                    // is left unchanged here, so the same colour is reapplied on every tick until
                    // another command replaces it.
                    if (KeyString.Contains("Color:"))
                    {
                        string colorName = KeyString.Substring(6);
                        lblDisplay.BackColor = Color.FromArgb(Convert.ToInt32(colorName));
                    }
                    else if (KeyString.Contains("ColorFont:"))
                    {
                        // "ColorFont:" is 10 characters long; it does not contain "Color:", so it
                        // never matches the branch above.
                        string colorName = KeyString.Substring(10);
                        lblDisplay.ForeColor = Color.FromArgb(Convert.ToInt32(colorName));
                    }
                    else if (KeyString.Contains("BackgroundImage:"))
                    {
                        // "BackgroundImage:" is 16 characters; an empty remainder is the clear
                        // command sent by btnClearBackgroundImage, and any path is loaded and
                        // stretched over the label.
                        string ImagePath = KeyString.Substring(16);
                        KeyString = string.Empty;
                        if (!string.IsNullOrEmpty(ImagePath))
                        {
                            Image image = new Bitmap(ImagePath);
                            lblDisplay.BackgroundImage = image;
                            lblDisplay.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                        else
                            lblDisplay.BackgroundImage = null;
                    }
                    else if (KeyString.Contains("refresh:"))
                    {
                        // The label takes the SongFont computed earlier; SongFont is then
                        // recomputed from the new display font, and the text branch below applies
                        // it the next time lyrics are shown.
                        lblDisplay.Font = SongFont;
                        SongFont = new System.Drawing.Font(SecondaryScreen.SongFont.FontFamily.Name, CFontSize);
                        KeyString = string.Empty;
                    }
                    else if (KeyString.Contains("Align:"))
                    {
                        AlignText();
                        KeyString = string.Empty;
                    }
                    else if (KeyString != String.Empty)
                    {
                        SongFont = new System.Drawing.Font(SecondaryScreen.SongFont.FontFamily.Name, CFontSize);
                        lblDisplay.Font = SongFont;
                        string value = KeyString;
                        KeyString = string.Empty;
                        lblDisplay.Text = value;
                        AlignText();
                    }
                    break;
            }
        }
        /// <summary>
        /// Maps the vertical index (rows: Top, Middle, Bottom) and horizontal index (columns: Left,
        /// Center, Right) onto the matching ContentAlignment; Valign 1 with Halign 2 gives
        /// MiddleRight. A pair outside 0 to 2 leaves the alignment as it was.
        /// </summary>
        private void AlignText()
        {
            if (SecondaryScreen.Valign == 0 && SecondaryScreen.Halign == 0)
            {
                lblDisplay.TextAlign = ContentAlignment.TopLeft;
            }
            else if (SecondaryScreen.Valign == 0 && SecondaryScreen.Halign == 1)
            {
                lblDisplay.TextAlign = ContentAlignment.TopCenter;
            }
            else if (SecondaryScreen.Valign == 0 && SecondaryScreen.Halign == 2)
            {
                lblDisplay.TextAlign = ContentAlignment.TopRight;
            }
            else if (SecondaryScreen.Valign == 1 && SecondaryScreen.Halign == 0)
            {
                lblDisplay.TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (SecondaryScreen.Valign == 1 && SecondaryScreen.Halign == 1)
            {
                lblDisplay.TextAlign = ContentAlignment.MiddleCenter;
            }
            else if (SecondaryScreen.Valign == 1 && SecondaryScreen.Halign == 2)
            {
                lblDisplay.TextAlign = ContentAlignment.MiddleRight;
            }
            else if (SecondaryScreen.Valign == 2 && SecondaryScreen.Halign == 0)
            {
                lblDisplay.TextAlign = ContentAlignment.BottomLeft;
            }
            else if (SecondaryScreen.Valign == 2 && SecondaryScreen.Halign == 1)
            {
                lblDisplay.TextAlign = ContentAlignment.BottomCenter;
            }
            else if (SecondaryScreen.Valign == 2 && SecondaryScreen.Halign == 2)
            {
                lblDisplay.TextAlign = ContentAlignment.BottomRight;
            }
        }
        private void cbxAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void sfGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        private void sfGrid_DoubleClick(object sender, EventArgs e)
        {

        }
        private void sfGrid_CellDoubleClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs e)
        {
            btnAddtoSelectedSongs_Click(sender, e);
        }
        /// <summary>
        /// Saves the selected list as an agenda. A new list (AgendaID 0) first asks for a name, and
        /// cancelling stops the save. An opened list is sent with its id and an empty name. Each
        /// song goes as its SongCode with SequenceOrder ListIndex + 1, so the first song (ListIndex
        /// 1) is sent as 2.
        /// </summary>
        private async void btnSaveList_Click(object sender, EventArgs e)
        {
            if(SelectedLyricsList!=null && SelectedLyricsList.Count > 0)
            {
                Agenda a = new Agenda();
                if (AgendaID == 0)
                {
                    SelectionListName sln = new SelectionListName();
                    sln.ShowDialog();
                    if (sln.DialogResult == DialogResult.OK)
                    {
                        a.AgendaName = sln.txtListName.Text;
                    }                    
                    else
                        return;
                }
                else
                {
                    a.AgendaName = "";
                    a.AgendaID = AgendaID;
                }
                a.RegID = r.RegistrationID;
                List<AgendaDetails> AgendaLineItems = new List<AgendaDetails>();
                foreach(LyricsModel lm in SelectedLyricsList ) 
                {
                    AgendaDetails ad = new AgendaDetails();
                    ad.SequenceOrder = lm.ListIndex+1;
                    ad.SongCode = lm.SongCode;
                    AgendaLineItems.Add(ad);
                }
                a.AgendaDetails = AgendaLineItems;
                var json = JsonConvert.SerializeObject(a);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                try
                {
                    var response = await client.PostAsync("WinApp/SaveAgenda", content);
                    var responseString = await response.Content.ReadAsStringAsync();
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        System.Windows.Forms.MessageBox.Show("An error occured while saving." + responseString.Replace("{\"Message\":\"", "").Replace("\"}", ""), "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Save Successfull.", "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (HttpRequestException ex)
                {
                    System.Windows.Forms.MessageBox.Show("An error occured while saving." + ex.Message, "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Lets the user pick a saved list, then loads its songs into the selected list and
        /// remembers its id so a later save refers to that agenda. Assigning SelectedIndex in code
        /// does not raise SelectionChangeCommitted, so BindGrid is called directly and the button
        /// visibility is left as it was.
        /// </summary>
        private async void btnOpenList_Click(object sender, EventArgs e)
        {
            List l = new List(r.RegistrationID, r.JWTToken);
            l.ShowDialog();
            if(l.DialogResult == DialogResult.OK)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 30;
                Cursor = Cursors.WaitCursor;
                try
                {
                    SelectedLyricsList = await client.GetFromJsonAsync<List<LyricsModels.LyricsModel>>("WinApp/" + l.AgendaID.ToString() +"/" + @"LyricsApp_GetAllSongsByAgenda");
                    AgendaID= l.AgendaID;
                    cbxLanguage.SelectedIndex =1;
                    BindGrid();
                }
                catch (HttpRequestException ex)
                {
                    System.Windows.Forms.MessageBox.Show("An error occured while loading the list." + ex.Message, "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                progressBar1.Style = ProgressBarStyle.Continuous;
                progressBar1.MarqueeAnimationSpeed = 0;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Starts an empty, unsaved list; resetting AgendaID makes the next save ask for a new
        /// name.
        /// </summary>
        private void btnNewList_Click(object sender, EventArgs e)
        {
            this.AgendaID = 0;
            SelectedLyricsList = new List<LyricsModel>(); 
            BindGrid();
        }

        /// <summary>
        /// Opens the feedback form in the default browser through the shell.
        /// </summary>
        private void lnkFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "https://forms.office.com/Pages/ResponsePage.aspx?id=FEEDBACK_FORM_ID_PLACEHOLDER",
                UseShellExecute = true
            };
            Process.Start(psi);
        }
    }
}
