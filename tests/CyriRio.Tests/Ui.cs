using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyriRio.Tests
{
    /// <summary>
    /// Works the program's windows as a user does: types into boxes, clicks buttons and answers
    /// each window that a click opens, in the order they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static Queue<Action<Form>> answers;
        static HashSet<Form> seen;
        static List<string> shown;
        static Exception failed;
        static System.Windows.Forms.Timer timer;

        public static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, Any).GetValue(form);

        public static void Type(object form, string box, string text) => Get<Control>(form, box).Text = text;

        public static void Press(object form, string button) =>
            typeof(Control).GetMethod("OnClick", Any).Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });

        /// <summary>
        /// Clicks the button; each window opened meanwhile goes to the next answer, or is closed
        /// when none is left. Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Click(object form, string button, params Action<Form>[] answer) => Run(() => Press(form, button), answer);

        public static List<string> Run(Action act, params Action<Form>[] answer)
        {
            answers = new Queue<Action<Form>>(answer);
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            shown = new List<string>();
            failed = null;
            Watch();
            try { act(); } finally { timer.Stop(); }
            if (failed != null) throw failed;
            Assert.Empty(answers);
            return shown;
        }

        // A new timer for each window, since a window's answer may open the next one.
        static void Watch()
        {
            var t = timer = new System.Windows.Forms.Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                t.Stop();
                Watch();
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null) shown.Add((string)text.GetValue(f));
                try
                {
                    if (answers.Count > 0) answers.Dequeue()(f);
                    else if (text != null) f.DialogResult = DialogResult.OK;
                    else f.Close();
                }
                catch (Exception ex)
                {
                    // A failed answer closes its window, so that the click returns and the test fails.
                    failed = failed ?? ex;
                    f.Close();
                }
            };
            t.Start();
        }

        public static Action<Form> Answer(DialogResult result) => f => f.DialogResult = result;

        /// <summary>Types each text into the box named before it, then presses OK.</summary>
        public static Action<Form> Fill(params string[] boxAndText) => f =>
        {
            for (int i = 0; i < boxAndText.Length; i += 2) Type(f, boxAndText[i], boxAndText[i + 1]);
            Press(f, "bt_OK");
        };

        /// <summary>The names of the lines of a status message that read True.</summary>
        public static string[] Trues(string message) =>
            message.Split('\n').Where(l => l.EndsWith(": True")).Select(l => l.Substring(0, l.Length - 6)).ToArray();
    }

    /// <summary>
    /// Listens on 127.0.0.1 in the PCC's place: keeps each frame received and answers it with
    /// Reply.
    /// </summary>
    sealed class Pcc : IDisposable
    {
        static readonly Encoding Bytes = Encoding.GetEncoding(28591);
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Frames = new List<string>();
        public string Reply = Ack("");

        public Pcc()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The command texts of the frames received, each checked against its frame.</summary>
        public List<string> Commands => Frames.Select(f => Frame(f.Substring(1, f.Length - 3)) == f ? f.Substring(1, f.Length - 3) : "bad frame " + f).ToList();

        public static char Check(string s) => (char)(-s.Sum(c => c) & 0x7F);

        public static string Frame(string text) => "\x02" + text + "\x03" + Check("\x02" + text + "\x03");

        public static string Ack(string text) => "\x06" + Frame(text);

        void Serve()
        {
            try
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string frame = "";
                    for (int b; (b = stream.ReadByte()) >= 0;)
                    {
                        frame += (char)b;
                        if (frame.Length < 2 || frame[frame.Length - 2] != '\x03') continue;
                        lock (Frames) Frames.Add(frame);
                        byte[] reply = Bytes.GetBytes(Reply);
                        stream.Write(reply, 0, reply.Length);
                        frame = "";
                    }
                }
            }
            catch (Exception) { }
        }

        public void Dispose() => listener.Stop();
    }

    /// <summary>
    /// The program joined as it runs: a main window connected through its Connect button to a
    /// Pcc, and the Dispenser Actions and Readers windows for reader 1 built on it.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public readonly Pcc Pcc = new Pcc();
        public readonly frmMain Main = new frmMain();
        public readonly frmDispenserActions Actions;
        public readonly FrmReaders Readers;

        public Rig()
        {
            Ui.Type(Main, "txtPort", Pcc.Port.ToString());
            Assert.Empty(Ui.Click(Main, "bt_Connect"));
            Actions = new frmDispenserActions(1, Main);
            Readers = new FrmReaders(1, Main, Actions);
        }

        public static void With(Action<Rig> test)
        {
            using (var rig = new Rig()) test(rig);
        }

        public string Last => Main.txtLastResponse.Text;

        /// <summary>Clicks each button in turn and checks the commands they sent.</summary>
        public void Sends(object form, string[] buttons, params string[] commands)
        {
            foreach (string b in buttons) Ui.Click(form, b);
            Assert.Equal(commands, Pcc.Commands);
        }

        public void Dispose()
        {
            Main.s.Close();
            Pcc.Dispose();
            Main.Dispose();
        }
    }
}
