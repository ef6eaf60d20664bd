using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORLANO.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORLANO.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }

    /// <summary>
    /// Starts LORLANO through its entry point, as Program joins it, with the receive-event stand-in,
    /// on one end of a socat pseudo-terminal pair, and plays the tester at the other end. The user's
    /// side goes through the controls: buttons by name, PerformClick, label texts, grid rows.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        /// <summary>
        /// Mono lists the newest names in /dev first, so the machine's own /dev/ttyS0 is listed after
        /// the test port. /dev/null is bound over it until the window has listed the ports, so that it
        /// cannot be opened as a serial port. tests/run.sh gives the run a mount namespace of its own.
        /// </summary>
        public const string Unopenable = "/dev/ttyS0";
        const string PeerPath = "/tmp/lorlano-test-peer";
        readonly Process socat;
        readonly SerialPort peer;
        readonly BlockingCollection<byte[]> frames = new BlockingCollection<byte[]>();
        public Form1 Form { get; private set; }
        /// <summary>The port that 串口 showed chosen when the window opened.</summary>
        public readonly string SelectedAtStart;
        /// <summary>While true, the peer answers each connect frame with a 0x01 reply.</summary>
        public volatile bool AnswerKeepAlive = true;

        public App()
        {
            File.Delete(Port);
            File.Delete(PeerPath);
            // Its output is redirected, so that a socat left behind holds no pipe of the test run.
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={Port},raw,echo=0 pty,link={PeerPath},raw,echo=0")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Assert.True(Until(() => File.Exists(Port) && File.Exists(PeerPath)));
            peer = new SerialPort(PeerPath, 115200);
            peer.Open();
            new Thread(ReadPeer) { IsBackground = true }.Start();
            Run("mount", "--bind /dev/null " + Unopenable);
            new Thread(() =>
            {
                SerialEvents.Start();
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            }) { IsBackground = true }.Start();
            Assert.True(Until(() => (Form = OpenForm<Form1>()) != null && Form.Visible, 20000));
            SelectedAtStart = Ui(() => (string)((ComboBox)Find("comports")).SelectedItem);
            Run("umount", "--lazy " + Unopenable);
        }

        static void Run(string command, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        void ReadPeer()
        {
            try
            {
                while (true)
                {
                    byte[] frame = Tester.ReadFrame(peer, TextWriter.Null);
                    if (frame == null) continue;
                    if (AnswerKeepAlive && frame[2] == 0x01) Send(0x01);
                    frames.Add(frame);
                }
            }
            catch (Exception)
            {
                // The peer port closed: the tests are over.
            }
        }

        public void Send(params byte[] body) => SendRaw(Tester.Frame(body));

        public void SendRaw(params byte[] bytes) => peer.Write(bytes, 0, bytes.Length);

        /// <summary>The next frame with this command that reaches the tester, or null within the time.</summary>
        public byte[] Expect(byte command, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (frames.TryTake(out byte[] frame, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
                if (frame[2] == command) return frame;
            return null;
        }

        /// <summary>A 0x16 header frame body: kind (1 MOA, 2 GDT, 3 MOH), then the five counters.</summary>
        public static byte[] Header(byte kind, ushort used, ushort remain, ushort total) =>
            new byte[] { 0x16, kind }.Concat(new ushort[] { 0, used, used, remain, total }.SelectMany(BitConverter.GetBytes)).ToArray();

        /// <summary>
        /// A record frame body: command, then 36 record bytes: ID, flag, the time 25-1-9 8:5:0, and
        /// each value (a float as Single, else UInt16) at the offset before it.
        /// </summary>
        public static byte[] Record(byte command, ushort id, byte flag, params object[] offsetsAndValues)
        {
            byte[] body = new byte[37];
            body[0] = command;
            BitConverter.GetBytes(id).CopyTo(body, 1);
            body[3] = flag;
            new byte[] { 25, 1, 9, 8, 5, 0 }.CopyTo(body, 5);
            for (int i = 0; i < offsetsAndValues.Length; i += 2)
            {
                object value = offsetsAndValues[i + 1];
                byte[] bytes = value is float single ? BitConverter.GetBytes(single) : BitConverter.GetBytes(Convert.ToUInt16(value));
                bytes.CopyTo(body, 1 + (int)offsetsAndValues[i]);
            }
            return body;
        }

        public bool PortOpen => Ui(() => ((SerialPort)typeof(Form1).GetField("serialPort1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form)).IsOpen);

        public T Ui<T>(Func<T> read) => (T)Form.Invoke(read);

        public void Ui(Action act) => Form.Invoke(act);

        public Control Find(string name) => Form.Controls.Find(name, true).Single();

        public string Text(string name) => Ui(() => Find(name).Text);

        public bool Enabled(string name) => Ui(() => Find(name).Enabled);

        public void Click(string name) => Ui(() => ((Button)Find(name)).PerformClick());

        public void ShowTab(string page) => Ui(() => ((TabControl)Find("MainTabControl")).SelectedTab = (TabPage)Find(page));

        public int RowCount(string grid) => Ui(() => ((DataGridView)Find(grid)).Rows.Count);

        /// <summary>A grid row as the user sees it: the formatted cells joined by '|'.</summary>
        public string Row(string grid, int index) => Ui(() => string.Join("|",
            ((DataGridView)Find(grid)).Rows[index].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)));

        public static T OpenForm<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault();

        /// <summary>Clicks a button of the open dialog with this caption, once it shows.</summary>
        public void Answer(string caption, string button)
        {
            Form dialog = null;
            Assert.True(Until(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption))) != null));
            Ui(() => Descendants(dialog).OfType<Button>().Single(b => b.Text == button).PerformClick());
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        public static bool Until(Func<bool> condition, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Chooses the test port in 串口 and presses 联机. The peer answers, and answers the header
        /// request with three empty logs, which empties the three tables.
        /// </summary>
        public void Connect()
        {
            Ui(() => ((ComboBox)Find("comports")).SelectedItem = Port);
            Click("ConnectButton");
            Assert.True(Until(() => Text("AlarmInfo") == "已联机"));
            Assert.NotNull(Expect(0x16));
            for (byte kind = 1; kind <= 3; kind++) Send(Header(kind, 0, 1001, 1001));
        }

        /// <summary>Leaves the window disconnected, with no frames waiting, for the next test.</summary>
        public void Reset()
        {
            AnswerKeepAlive = true;
            if (Text("ConnectButton") == "断开")
            {
                Click("ConnectButton");
                Expect(0xf1);
                Send(0xf1);
                // The 0xf1 handler closes the port just after the window shows 未联机.
                Until(() => Text("AlarmInfo") == "未联机" && !PortOpen);
            }
            while (frames.TryTake(out _)) { }
        }

        public void Dispose()
        {
            try
            {
                Reset();
                Form.BeginInvoke((Action)Form.Close);
            }
            finally
            {
                peer.Close();
                socat.Kill();
            }
        }
    }
}
