/*
 * A borderless window filled by one label and driven only through its static fields: a timer polls
 * KeyString on each tick (every 100 ms, the WinForms default, as no interval is set), clears it,
 * and treats the value as a command or as text to show. "+" and "-" change SongFont by one point,
 * "Color:" and "ColorFont:" carry an ARGB integer, "BackgroundImage:" carries a file path or
 * nothing to clear it, "refresh:" and "Align:" reapply font and alignment, and any other non-empty
 * value becomes the label's text. SongFont is read in the constructor and by "+" and "-", so set
 * it first.
 */
namespace LyricsProjector
{
    // The projection window on the second monitor: shows what Form1 posts in KeyString.
    public partial class SecondaryScreen : Form
    {
        /// <summary>
        /// Holds one pending value; a second write before the next tick replaces the first.
        /// </summary>
        public static string KeyString = string.Empty;
        public static Font SongFont;
        public static int Halign = 0;
        public static int Valign = 0;
        public SecondaryScreen(int backgroundColor, int fontColor)
        {
            InitializeComponent();
            lblDisplay.BackColor = Color.FromArgb(backgroundColor);
            lblDisplay.ForeColor = Color.FromArgb(fontColor);
            lblDisplay.Font = SongFont;
            AlignText();
            timer1.Enabled = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            string value = KeyString;
            KeyString = string.Empty;
            switch (value)
            {
                case "+":
                    SongFont = new Font(SongFont.FontFamily, SongFont.Size + 1, SongFont.Style);
                    lblDisplay.Font = SongFont;
                    break;
                case "-":
                    SongFont = new Font(SongFont.FontFamily, SongFont.Size - 1, SongFont.Style);
                    lblDisplay.Font = SongFont;
                    break;
                default:
                    // Contains matches anywhere in the value, but Substring cuts a fixed prefix
                    // length, so a command must begin with its prefix; a lyric holding one of
                    // these markers is taken as a command, not shown.
                    if (value.Contains("Color:"))
                    {
                        // "Color:-16777216" parses -16777216 and gives opaque black.
                        lblDisplay.BackColor = Color.FromArgb(Convert.ToInt32(value.Substring(6)));
                    }
                    else if (value.Contains("ColorFont:"))
                    {
                        lblDisplay.ForeColor = Color.FromArgb(Convert.ToInt32(value.Substring(10)));
                    }
                    else if (value.Contains("BackgroundImage:"))
                    {
                        string ImagePath = value.Substring(16);
                        lblDisplay.BackgroundImage = string.IsNullOrEmpty(ImagePath) ? null : new Bitmap(ImagePath);
                        lblDisplay.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else if (value.Contains("refresh:"))
                    {
                        lblDisplay.Font = SongFont;
                    }
                    else if (value.Contains("Align:"))
                    {
                        AlignText();
                    }
                    else if (value != string.Empty)
                    {
                        // The empty value left after each tick matches no case, so the label keeps
                        // its last text.
                        lblDisplay.Font = SongFont;
                        lblDisplay.Text = value;
                        AlignText();
                    }
                    break;
            }
        }
        // Valign 0-2 (top, middle, bottom) and Halign 0-2 (left, center, right) pick one of the nine ContentAlignment flags.
        private void AlignText()
        {
            // Valign 1 and Halign 2 give 1 << 6 = 64, which is MiddleRight.
            lblDisplay.TextAlign = (ContentAlignment)(1 << (Valign * 4 + Halign));
        }
    }
}
