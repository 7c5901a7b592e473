/*
 * A modal picker that, once shown, asks the web API for the registration's agendas and lists them
 * by AgendaName. Open, Enter or a double click on the list all reach btnOK_Click, which stores the
 * chosen agenda's ID and sets DialogResult to OK; the caller reads AgendaID after that.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using LyricsModels;

namespace LyricsProjector
{
    // Opens one of the registration's saved song lists (agendas).
    public partial class List : Form
    {
        /// <summary>
        /// Stays 0 unless an agenda was chosen, so read it only after an OK result.
        /// </summary>
        public int AgendaID { get; set; } = 0;
        private readonly int RegistrationID;
        private readonly string JWTToken;
        public List(int registrationId, string jwtToken)
        {
            InitializeComponent();
            RegistrationID = registrationId;
            JWTToken = jwtToken;
        }
        private async void List_Load(object sender, EventArgs e)
        {
            SettingsClass sc = new SettingsClass();
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri(sc.GetSettings("Api"));
                // Double quotes are stripped from the token before it goes into the Bearer header;
                // with no token the request carries no Authorization.
                if (!string.IsNullOrEmpty(JWTToken))
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", JWTToken.Replace("\"", ""));
                try
                {
                    // For registration 7 this asks for WinApp/7/LyricsApp_GetAllAgendas under the
                    // Api base address; only HttpRequestException is caught below.
                    lstAgendas.DataSource = await client.GetFromJsonAsync<List<Agenda>>("WinApp/" + RegistrationID.ToString() + "/LyricsApp_GetAllAgendas");
                    lstAgendas.DisplayMember = "AgendaName";
                }
                catch (HttpRequestException ex)
                {
                    System.Windows.Forms.MessageBox.Show("An error occured while loading the lists." + ex.Message, "Lyrics Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example while the load is still pending, the click does
            // nothing and the dialog stays open.
            if (lstAgendas.SelectedItem is Agenda agenda)
            {
                AgendaID = agenda.AgendaID;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
