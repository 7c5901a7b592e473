/*
 * Declares plain data classes, made only of auto-properties with no methods, that describe song
 * lyrics and the items attached to them, along with search, alphabet, registration and agenda
 * records. LyricsModel is the central record and holds its related items in nullable lists that
 * stay null until assigned. Several related classes carry a SongCode string with the same name as
 * the one on LyricsModel, and AgendaDetails carries an AgendaID with the same name as the one on
 * Agenda.
 */
namespace LyricsModels
{
    public class LyricsModel
    {
        public int ListIndex { get; set; } = 0;
        public string SongCode { get; set; } = "";
        public string SongHeader { get; set; } = "";
        public string Song { get; set; } = "";
        public string SonginEnglish { get; set; } = "";
        public string SongHeaderInEnglish { get; set; } = "";
        public string MoreInfo { get; set; } = "";
        public int ViewCount { get; set; } = 0;
        /// <summary>
        /// LanguageID is a string here, while LyricsLanguage and SearchModel hold it as an int, so
        /// moving a value between them needs a conversion.
        /// </summary>
        public string LanguageID { get; set; } = "";
        public string LanguageName { get; set; } = "";

        /// <summary>
        /// This fixed set of properties holds one chorus and at most seven stanzas per language,
        /// and there is no field for an eighth stanza. The English set below mirrors the same
        /// layout.
        /// </summary>
        public string Chorus { get; set; } = "";
        public string Stanza1 { get; set; } = "";
        public string Stanza2 { get; set; } = "";
        public string Stanza3 { get; set; } = "";
        public string Stanza4 { get; set; } = "";
        public string Stanza5 { get; set; } = "";
        public string Stanza6 { get; set; } = "";
        public string Stanza7 { get; set; } = "";
        public string ChorusEnglish { get; set; } = "";
        public string StanzaEnglish1 { get; set; } = "";
        public string StanzaEnglish2 { get; set; } = "";
        public string StanzaEnglish3 { get; set; } = "";
        public string StanzaEnglish4 { get; set; } = "";
        public string StanzaEnglish5 { get; set; } = "";
        public string StanzaEnglish6 { get; set; } = "";
        public string StanzaEnglish7 { get; set; } = "";
        public string Chords {  get; set; } = "";
        public bool Published { get; set; } = false;
        /// <summary>
        /// Has no initializer, so it stays at default(DateTime), which equals DateTime.MinValue,
        /// until it is set.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public string CombinedHeader { get; set; } = "";
        public double AvgRating { get; set; } = 0.0;

        public bool Admin {  get; set; } = false;

        /// <summary>
        /// These lists and Rating default to null rather than to empty, so code that reads them
        /// must handle null before iterating.
        /// </summary>
        public List<YouTubeLinks>? youTubeLinks { get; set; }
        public List<LyricsCategory>? lyricsCategories { get; set; }
        public List<Artist>? Artists { get; set; }
        public List<Tag>? Tags { get; set; }
        public LyricsRating? Rating { get; set; }
    }

    public class YouTubeLinks
    {
        public string SongCode { get; set; } = "";
        public string YouTubeLink { get; set; } = "";
        public string YouTubeImageLink { get; set; } = "";
    }

    public class LyricsRating
    {
        public string SongCode { get; set; } = "";
        public double RatingValue { get; set; } = 0.0;
        /// <summary>
        /// Defaults to the text "5" separately from RatingValue, which defaults to 0.0, and nothing
        /// in this class keeps the two in step.
        /// </summary>
        public string RatingStringValue { get; set; } = "5";
        public string IPAddress { get; set; } = "";
        public string MachineID { get; set; } = "";
        public int Count { get; set; } = 0;
    }

    public class LyricsLanguage
    {
        public string LanguageName { get; set; } = "";
        public int LanguageID { get; set; } = 0;
        public int Count { get; set; } = 0;
    }

    public class Artist
    {
        public string ArtistName { get; set; } = "";
        public int ArtistID { get; set; } = 0;
        public string SongCode { get; set; } = "";
    }

    public class Tag
    {
        public string TagName { get; set; } = "";
        public int TagID { get; set; } = 0;
        public string SongCode { get; set; } = "";
    }

    public class SearchModel
    {
        public string SearchText { get; set; } = "";
        public int LanguageID { get; set; } = 0;
        public bool SearchWithin { get; set; } = false;
    }

    public class AlphabetModel
    {
         public int AlphabetID { get; set; } = 0;
         public string Alphabet { get; set; } = "";
    }

    public class RegistrationModel
    {
        public int RegistrationID { get; set; } = 0;
        public string RegisteredUser { get; set; } = "";
        public string RegisteredEmail { get; set; } = "";
        public string MacAddress { get; set; } = "";
        /// <summary>
        /// Both dates start at DateTime.MinValue, so an unset date compares as earlier than any
        /// date that has been assigned.
        /// </summary>
        public DateTime RegistrationDate { get; set; } = DateTime.MinValue;
        public DateTime RegistrationExpiry { get; set; } = DateTime.MinValue;
        public string JWTToken { get; set; } = "";
    }

    public class Agenda
    {
        public int AgendaID { get; set; } = 0;
        public string AgendaName { get; set; } = "";
        public DateTime CreationDate { get; set; } = DateTime.MinValue;
        public int RegID { get; set; } = 0;

        /// <summary>
        /// Stays null until assigned, and each entry carries an AgendaID property of the same name.
        /// </summary>
        public List<AgendaDetails>? AgendaDetails { get; set; }
    }

    public class AgendaDetails
    {
        public int AgendaID { get; set; } = 0;
        /// <summary>
        /// Unlike the other SongCode properties, this one is nullable and has no initializer, so it
        /// starts as null rather than as an empty string.
        /// </summary>
        public string? SongCode { get; set; }
        /// <summary>
        /// Starts at 0, and nothing in this class checks it or sorts by it, so any ordering depends
        /// entirely on how callers set this value.
        /// </summary>
        public int SequenceOrder { get; set; } = 0;
    }
}
