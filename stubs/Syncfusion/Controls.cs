// Stand-in for Syncfusion.WinForms.Controls (SfForm, SfButton): only the members that Form1 uses, on Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.WinForms.Controls
{
    public class SfForm : Form
    {
        public SfForm()
        {
            Style = new FormStyle(this);
        }
        /// <summary>
        /// Only stored here, whereas the library applies the named theme to the form.
        /// </summary>
        public string ThemeName { get; set; }
        public FormStyle Style { get; }
    }

    public class SfButton : Button
    {
        public SfButton()
        {
            Style = new ControlStyle(this);
        }
        public string ThemeName { get; set; }
        public ControlStyle Style { get; }
    }

    public class ControlStyle
    {
        private readonly Control owner;
        public ControlStyle(Control owner)
        {
            this.owner = owner;
        }
        public Color BackColor
        {
            get { return owner.BackColor; }
            set { owner.BackColor = value; }
        }
    }

    public class FormStyle : ControlStyle
    {
        public FormStyle(Form owner) : base(owner)
        {
        }
        public MdiChildStyle MdiChild { get; } = new MdiChildStyle();
    }

    public class MdiChildStyle
    {
        /// <summary>
        /// Only stored; this stub draws no MDI child icon.
        /// </summary>
        public HorizontalAlignment IconHorizontalAlignment { get; set; }
        public VerticalAlignment IconVerticalAlignment { get; set; }
    }
}
