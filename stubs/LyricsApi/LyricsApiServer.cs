// Stand-in for the Worship Wave web API and its licence server: an HttpListener on 127.0.0.1 that serves the paths
// Form1 and the List dialog call, keeping its data in a JSON file that it loads at start and rewrites on each save.
// The licence path always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using LyricsModels;
using Newtonsoft.Json;

namespace LyricsApi
{
    public class LyricsData
    {
        public List<LyricsLanguage> Languages { get; set; } = new List<LyricsLanguage>();
        public List<LyricsModel> Songs { get; set; } = new List<LyricsModel>();
        public List<Agenda> Agendas { get; set; } = new List<Agenda>();
    }

    public class LyricsApiServer
    {
        private readonly string DataFile;
        private readonly LyricsData Data;
        private readonly HttpListener Listener = new HttpListener();

        // Usage: LyricsApi.exe [data file, default lyrics-data.json beside the exe] [prefix, default http://127.0.0.1:5180/]
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lyrics-data.json");
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:5180/";
            new LyricsApiServer(dataFile, prefix).Start();
            Console.WriteLine("Lyrics API stand-in on " + prefix + ", data in " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }

        public LyricsApiServer(string dataFile, string prefix)
        {
            DataFile = dataFile;
            Data = JsonConvert.DeserializeObject<LyricsData>(File.ReadAllText(dataFile));
            Listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            Listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var (status, answer) = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/').Split('/'), body);
                byte[] json = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(json, 0, json.Length);
                context.Response.Close();
            }
        }

        // Paths end in the action; the segment before it is the id that the action takes.
        private (int, object) Answer(string method, string[] path, string body)
        {
            string action = path[path.Length - 1];
            string id = path.Length > 1 ? path[path.Length - 2] : "";
            try
            {
                switch (method + " " + action)
                {
                    case "GET GetRegistrationDetails":
                        return (200, null);
                    case "GET LyricsApp_GetAllLanguages":
                        return (200, Data.Languages.Select(l => new LyricsLanguage { LanguageID = l.LanguageID, LanguageName = l.LanguageName, Count = Data.Songs.Count(s => s.LanguageID == l.LanguageID.ToString()) }).ToList());
                    case "GET LyricsApp_LoadAllSongs":
                        return (200, Data.Songs.Where(s => s.LanguageID == id).Select(Listed).ToList());
                    case "POST SaveonlySong":
                        return SaveSong(JsonConvert.DeserializeObject<LyricsModel>(body));
                    case "POST SaveAgenda":
                        return SaveAgenda(JsonConvert.DeserializeObject<Agenda>(body));
                    case "GET LyricsApp_GetAllAgendas":
                        return (200, Data.Agendas.Where(a => a.RegID.ToString() == id).ToList());
                    case "GET LyricsApp_GetAllSongsByAgenda":
                        Agenda agenda = Data.Agendas.FirstOrDefault(a => a.AgendaID.ToString() == id);
                        if (agenda == null)
                            return (404, new { Message = "There is no list " + id + "." });
                        List<LyricsModel> songs = agenda.AgendaDetails.OrderBy(d => d.SequenceOrder)
                            .Select(d => Data.Songs.FirstOrDefault(s => s.SongCode == d.SongCode)).Where(s => s != null).Select(Listed).ToList();
                        for (int i = 0; i < songs.Count; i++)
                            songs[i].ListIndex = i + 1;
                        return (200, songs);
                    default:
                        return (404, new { Message = "No such path." });
                }
            }
            catch (Exception ex)
            {
                return (400, new { Message = ex.Message });
            }
        }

        // A copy of the song as lists show it, named in the song's language and in English.
        private LyricsModel Listed(LyricsModel song)
        {
            LyricsModel copy = JsonConvert.DeserializeObject<LyricsModel>(JsonConvert.SerializeObject(song));
            copy.CombinedHeader = string.IsNullOrEmpty(song.SongHeaderInEnglish) || song.SongHeaderInEnglish == song.SongHeader
                ? song.SongHeader : song.SongHeader + " (" + song.SongHeaderInEnglish + ")";
            return copy;
        }

        private (int, object) SaveSong(LyricsModel song)
        {
            if (string.IsNullOrWhiteSpace(song.SongHeader))
                return (400, new { Message = "The song needs a name." });
            if (string.IsNullOrEmpty(song.SongCode))
            {
                song.SongCode = (Data.Songs.Select(s => int.TryParse(s.SongCode, out int code) ? code : 0).DefaultIfEmpty(0).Max() + 1).ToString();
                song.CreatedDate = DateTime.Now;
                Data.Songs.Add(song);
            }
            else
            {
                int index = Data.Songs.FindIndex(s => s.SongCode == song.SongCode);
                if (index < 0)
                    return (400, new { Message = "There is no song " + song.SongCode + "." });
                Data.Songs[index] = song;
            }
            Save();
            return (200, song);
        }

        private (int, object) SaveAgenda(Agenda agenda)
        {
            if (agenda.AgendaID == 0)
            {
                if (string.IsNullOrWhiteSpace(agenda.AgendaName))
                    return (400, new { Message = "The list needs a name." });
                agenda.AgendaID = Data.Agendas.Select(a => a.AgendaID).DefaultIfEmpty(0).Max() + 1;
                agenda.CreationDate = DateTime.Now;
                Data.Agendas.Add(agenda);
            }
            else
            {
                Agenda saved = Data.Agendas.FirstOrDefault(a => a.AgendaID == agenda.AgendaID);
                if (saved == null)
                    return (400, new { Message = "There is no list " + agenda.AgendaID + "." });
                saved.AgendaDetails = agenda.AgendaDetails;
                agenda = saved;
            }
            foreach (AgendaDetails line in agenda.AgendaDetails ?? new List<AgendaDetails>())
                line.AgendaID = agenda.AgendaID;
            Save();
            return (200, agenda);
        }

        private void Save()
        {
            File.WriteAllText(DataFile, JsonConvert.SerializeObject(Data, Formatting.Indented));
        }
    }
}
