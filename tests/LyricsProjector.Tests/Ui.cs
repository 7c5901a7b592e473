/*
 * Gives the tests one window thread, a local API server and reflective access to Form1's private
 * members. Run queues each test onto a single STA thread that holds a Windows Forms
 * synchronization context, blocks the caller until the test ends and rethrows any failure there; a
 * timer on that thread answers modal forms through the current Ui and records message box texts.
 * LicensedForm1 builds a Form1 without its Load handler and sets what that handler's licence check
 * would leave. TestApi resets Settings.xml and points its Api entry at the server before each
 * test, and Steps carry out user actions through Form1's handlers.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using LyricsApi;
using LyricsModels;
using LyricsProjector;
using LyricsProjector.Classess.MachineInfo;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LyricsProjector.Tests
{
    // Runs a test on a window thread of its own, as the program runs, and answers the modal forms that open on it.
    public sealed class Ui
    {
        /// <summary>
        /// Only AnswerModalForms fills this, in the order message boxes are first seen; each Run
        /// starts empty because Current is a new Ui.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        // How a modal form is answered; DialogResult.None leaves it open for now.
        public Func<Form, DialogResult> Answer = form => DialogResult.OK;

        // Mono's WindowsFormsSynchronizationContext posts to the first window thread: one thread serves all tests.
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Tests = new System.Collections.Concurrent.BlockingCollection<Action>();
        /// <summary>
        /// Each Run replaces this before its test starts; the timer reads it, so modal forms are
        /// answered by the running test's Answer and logged in its Messages.
        /// </summary>
        private static Ui Current;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The timer ticks only while this thread pumps messages, as in WaitFor's DoEvents
                // or a modal form's own loop, so a modal form opened by a handler is answered
                // within about 50 ms of its loop starting.
                System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
                answering.Tick += (sender, e) => Current?.AnswerModalForms();
                answering.Start();
                // This blocks until a test is queued and runs the tests one at a time in queue
                // order; the loop never ends, so the thread lasts for the whole process.
                foreach (Action test in Tests.GetConsumingEnumerable())
                    test();
            });
            // As a background thread, it does not keep the process alive after the runner
            // finishes.
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment for its window thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Ui> test)
        {
            // The queued action stores the test's exception here, and it is rethrown on the
            // caller's thread once done is set.
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Tests.Add(() =>
                {
                    try
                    {
                        Current = new Ui();
                        TestApi.Start();
                        test(Current);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // Every form still open is disposed, whether the test passed or failed, so the
                    // next test starts with no leftover windows; ToList copies the collection
                    // first because disposing changes it.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    done.Set();
                });
                // The calling thread blocks here while the window thread runs the test.
                done.Wait();
            }
            // ExceptionDispatchInfo rethrows the test's own exception with its original stack
            // trace.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        private void AnswerModalForms()
        {
            // Only visible modal forms are handled, and ToList lets answering change OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                // Tag marks a message box that is already logged, so its text is added once even
                // when an answer of None keeps it open across ticks; the text is read by name from
                // the form's msgbox_text field.
                if (form.GetType().Name == "MessageBoxForm" && form.Tag == null)
                {
                    form.Tag = form.Get<string>("msgbox_text");
                    Messages.Add((string)form.Tag);
                }
                // Any DialogResult other than None closes a modal form.
                form.DialogResult = Answer(form);
            }
        }

        // Lets the window thread run until done says so.
        public void WaitFor(Func<bool> done, int seconds = 20)
        {
            // With the default of 20 seconds, a condition that is still false after that throws
            // and lists the messages seen so far.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException("Waited " + seconds + " s in vain; messages: " + string.Join(" | ", Messages));
                // DoEvents lets posted work and the answering timer run, so the condition can
                // become true on this same thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Await(object task)
        {
            // Waiting on IsCompleted first keeps the thread pumping; Wait then only rethrows a
            // failure, wrapped in an AggregateException.
            WaitFor(() => ((System.Threading.Tasks.Task)task).IsCompleted);
            ((System.Threading.Tasks.Task)task).Wait();
        }

        // The real Form1, shown without its Load, holding what a valid licence leaves behind Form1_Load's check:
        // the registration, the client's address from the Api setting, the display settings, the languages.
        public Form1 LicensedForm1()
        {
            Form1 form = new Form1();
            // A delegate built for the same form and method equals the one Form1 registered, so
            // removing it stops Form1_Load from running on Show.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_Load");
            // The registration uses this machine's MAC address and expires a year from now.
            form.Set("r", new RegistrationModel { RegistrationID = 7, RegisteredUser = "Test Church", MacAddress = new GetInfo().GetMACAddress(), JWTToken = "token", RegistrationExpiry = DateTime.Now.AddYears(1) });
            HttpClient client = form.Get<HttpClient>("client");
            SettingsClass sc = new SettingsClass();
            // The address is set only when empty, because an HttpClient refuses a new BaseAddress
            // once it has sent a request; it comes from the Api setting that TestApi.Start wrote.
            if (client.BaseAddress == null)
                client.BaseAddress = new Uri(sc.GetSettings("Api"));
            form.Set("Validated", true);
            form.Set("SelectedLyricsList", new List<LyricsModel>());
            form.Set("InitialBackgroundColor", sc.GetSettings("BackgroundColor"));
            form.Set("InitialFontColor", sc.GetSettings("FontColor"));
            form.Set("InitialBackgroundImage", sc.GetSettings("BackgroundImage"));
            form.Set("BackgroundColor", Convert.ToInt32(sc.GetSettings("BackgroundColor")));
            form.Set("FontColor", Convert.ToInt32(sc.GetSettings("FontColor")));
            form.Get<OpenFileDialog>("openFileDialog1").FileName = sc.GetSettings("BackgroundImage");
            form.Set("InitialHAlignment", Convert.ToInt32(sc.GetSettings("HAlign")));
            form.Set("InitialVAlignment", Convert.ToInt32(sc.GetSettings("VAlign")));
            // One conversion feeds both the combo box and SecondaryScreen's static alignment.
            form.Get<ComboBox>("cbxAlignment").SelectedIndex = SecondaryScreen.Halign = Convert.ToInt32(sc.GetSettings("HAlign"));
            form.Get<ComboBox>("cbxVAlignment").SelectedIndex = SecondaryScreen.Valign = Convert.ToInt32(sc.GetSettings("VAlign"));
            // Any FontStyle setting other than "Bold" gives a regular font.
            System.Drawing.FontStyle style = sc.GetSettings("FontStyle") == "Bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular;
            SecondaryScreen.SongFont = new System.Drawing.Font(sc.GetSettings("FontName"), Convert.ToSingle(sc.GetSettings("FontSize")), style);
            form.Set("InitialFont", SecondaryScreen.SongFont);
            form.Get<Label>("lblDisplay").Font = SecondaryScreen.SongFont;
            form.Get<System.Windows.Forms.Timer>("FormTimer").Enabled = true;
            form.Show();
            // GetLanguages returns a task, and Await pumps messages until it ends, so its work is
            // finished before the form goes to the test.
            Await(form.Call("GetLanguages"));
            return form;
        }
    }

    // The web API stand-in for the tests: on a free 127.0.0.1 port, from a copy of its shipped data, reached through the Api setting.
    public static class TestApi
    {
        private static string Api;
        private static string Data;
        private static LyricsApiServer Server;

        public static void Start()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Each Start overwrites Settings.xml with the shipped copy, so settings changed by one
            // test do not carry over to the next.
            File.Copy(Path.Combine(folder, "Settings.shipped.xml"), Path.Combine(folder, "Settings.xml"), true);
            // The port and the data file are chosen once per process. Binding port 0 makes the
            // system pick a free loopback port, which is then released for the server. The data is
            // a temporary copy, so saves build up across tests without touching the shipped file.
            if (Api == null)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Api = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
                free.Stop();
                Data = Path.GetTempFileName();
                File.Copy(Path.Combine(folder, "lyrics-data.json"), Data, true);
            }
            // Server is null on the first Start and after Stop; a new server then reuses the same
            // address and data.
            if (Server == null)
            {
                Server = new LyricsApiServer(Data, Api);
                Server.Start();
            }
            // The Api entry is written after the copy above, which would otherwise overwrite it.
            new SettingsClass().UpdateXML("Api", Api);
        }

        // Takes the server out of reach until the next test starts it again.
        public static void Stop()
        {
            Server.Stop();
            // Clearing the field makes the next Start create and start a new server.
            Server = null;
        }
    }

    public static class Reflect
    {
        /// <summary>
        /// Covers members of every access level, both instance and static.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        private static MemberInfo Member(Type type, string name)
        {
            // Each base type is searched in turn, because private members declared on a base class
            // are not returned for the derived type; at each level a field takes precedence over a
            // property.
            for (; type != null; type = type.BaseType)
            {
                MemberInfo member = (MemberInfo)type.GetField(name, Any) ?? type.GetProperty(name, Any);
                if (member != null)
                    return member;
            }
            // A name found at no level throws MissingMemberException.
            throw new MissingMemberException(name);
        }

        public static T Get<T>(this object target, string name)
        {
            MemberInfo member = Member(target.GetType(), name);
            // The cast to T throws if the member holds a value of another type.
            return (T)(member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target));
        }

        public static void Set(this object target, string name, object value)
        {
            MemberInfo member = Member(target.GetType(), name);
            if (member is FieldInfo field)
                field.SetValue(target, value);
            else
                ((PropertyInfo)member).SetValue(target, value);
        }

        public static object Call(this object target, string name, params object[] args)
        {
            // Base types are not walked here as they are in Member, so a private method of a base
            // class is not found, though protected ones such as OnMouseDown are; an overloaded
            // name makes GetMethod throw.
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }
    }
}

namespace LyricsProjector.Tests
{
    // The user's steps in Form1, each through Form1's own handlers.
    public static class Steps
    {
        public static Syncfusion.WinForms.DataGrid.SfDataGrid Grid(this Form1 form) => form.Get<Syncfusion.WinForms.DataGrid.SfDataGrid>("sfGrid");

        /// <summary>
        /// Records comes from the grid's view, so Songs returns the rows in the order the grid
        /// holds them.
        /// </summary>
        public static List<LyricsModel> Songs(this Form1 form) => form.Grid().View.Records.Cast<LyricsModel>().ToList();

        public static void ChooseLanguage(this Ui ui, Form1 form, string name)
        {
            ComboBox languages = form.Get<ComboBox>("cbxLanguage");
            // A name that is not in the list gives index -1, which clears the selection.
            languages.SelectedIndex = languages.Items.Cast<LyricsLanguage>().ToList().FindIndex(l => l.LanguageName == name);
            // LyricsList is cleared first, so the wait below sees only a list loaded by this
            // choice.
            form.Set("LyricsList", null);
            form.Call("cbxLanguage_SelectionChangeCommitted", languages, EventArgs.Empty);
            // Entries 0 and 1 get no wait; for any later entry the wait lasts until the loaded
            // list is the grid's data source.
            if (languages.SelectedIndex > 1)
                ui.WaitFor(() => form.Get<List<LyricsModel>>("LyricsList") != null && form.Grid().DataSource == form.Get<List<LyricsModel>>("LyricsList"));
        }

        // A click on the song's row, through the grid's own mouse handling.
        public static LyricsModel SelectSong(this Form1 form, string name)
        {
            LyricsModel song = form.Songs().First(s => s.SongHeader == name);
            // The grid's first child control is taken as its DataGridView, where the mouse events
            // are raised.
            DataGridView rows = (DataGridView)form.Grid().Controls[0];
            // The click lands in the centre of the CombinedHeader cell; the row index is the
            // song's place in Songs, so the grid must show its rows in that order.
            System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns["CombinedHeader"].Index, form.Songs().IndexOf(song), false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The protected OnMouseDown and OnMouseUp are called through Call, so the grid's own
            // selection code runs as it would for a real click.
            rows.Call("OnMouseDown", click);
            rows.Call("OnMouseUp", click);
            return song;
        }

        // Keys typed in a box: each goes through the window's key path (PreProcessMessage, so ProcessCmdKey), then is typed.
        public static void Type(this TextBox box, string text)
        {
            foreach (char key in text)
            {
                // The key-down message carries the upper-cased character, because letter key codes
                // are upper case; if PreProcessMessage does not take it, the character itself goes
                // to WndProc.
                Message down = Message.Create(box.Handle, 0x0100, (IntPtr)char.ToUpper(key), IntPtr.Zero);
                if (!box.PreProcessMessage(ref down))
                    box.Call("WndProc", Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero));
            }
        }

        // Closes Form1 inside its own message loop, as the program runs it, so that the Application.Exit of Form1_FormClosed
        // ends that loop and leaves no quit behind for the next modal form.
        public static void CloseUnderRun(this Form1 form)
        {
            // BeginInvoke queues Close, so it runs only once Application.Run below has started its
            // loop; Run returns when the form has closed.
            form.BeginInvoke(new Action(form.Close));
            Application.Run(form);
            // Mono posts each quit through the X server: one that comes back after the loop has ended is taken in here.
            DateTime settled = DateTime.Now.AddMilliseconds(300);
            while (DateTime.Now < settled)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// First throws when no button in the panel has that text.
        /// </summary>
        public static Button PartButton(this Form1 form, string text) => form.Get<Panel>("grpSelectedSong").Controls.OfType<Button>().First(b => b.Text == text);

        /// <summary>
        /// Returns null when no form named SecondaryScreen is open.
        /// </summary>
        public static Form Screen() => Application.OpenForms["SecondaryScreen"];
    }
}
