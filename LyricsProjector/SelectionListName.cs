namespace LyricsProjector
{
    // Asks the name of a new song list.
    public partial class SelectionListName : Form
    {
        /// <summary>
        /// After OK, the caller reads the name from the public txtListName.
        /// </summary>
        public SelectionListName()
        {
            InitializeComponent();
        }
    }
}
