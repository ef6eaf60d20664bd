/*
 * Drives the running window from the test thread the way a user would: it picks a port, clicks
 * buttons and plays the tester's side by answering with frames built by App.Header and App.Record.
 * Every test gets the shared App fixture of the "app" collection and calls Reset in its
 * constructor, so state left by the previous test does not carry over. xUnit runs the tests of one
 * collection one at a time. Outgoing frames are picked out by their command byte through Expect.
 * Screen changes made on the window's thread are awaited with App.Until rather than read at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LORLANO.Tests
{
    /// <summary>One short test for each thing the program does, through the window as a user drives it.</summary>
    [Collection("app")]
    public class JobTests
    {
        readonly App app;

        public JobTests(App app)
        {
            this.app = app;
            app.Reset();
        }

        [Fact]
        public void Start_ListsThePortsThatOpen()
        {
            // The combo box items are read through app.Ui, the way every control read in these
            // tests goes.
            string[] ports = app.Ui(() => ((ComboBox)app.Find("comports")).Items.Cast<string>().ToArray());
            Assert.Contains(App.Port, ports);
            Assert.DoesNotContain(App.Unopenable, ports);
            // The port that could not be opened was listed last: the one that opened is still chosen.
            Assert.Equal(App.Port, app.SelectedAtStart);
        }

        [Fact]
        public void Connect_FirstReplyShowsConnectedAndAsksForTheCounters()
        {
            app.Ui(() => ((ComboBox)app.Find("comports")).SelectedItem = App.Port);
            app.Click("ConnectButton");
            // Expect waits for the next frame with command byte 0x01, and Take(4) compares only
            // its leading bytes, starting with the 0xff start byte.
            Assert.Equal(new byte[] { 0xff, 0x05, 0x01, 0x02 }, app.Expect(0x01).Take(4));
            Assert.True(App.Until(() => app.Text("AlarmInfo") == "已联机"));
            // After the first reply the program asks for the counters with command 0x16 on its
            // own, with no further click.
            Assert.Equal(new byte[] { 0xff, 0x06, 0x16, 0x55, 0xaa }, app.Expect(0x16).Take(5));
            Assert.Equal("断开", app.Text("ConnectButton"));
            // All eight job buttons must be enabled once the link is up; the disconnect tests
            // check that some of them are disabled again.
            Assert.All(new[] { "SetTimeButton", "SetOrgButton", "MOAGetButton", "GDTGetButton", "MOHGetButton", "MOAClrButton", "GDTClrButton", "MOHClrButton" },
                button => Assert.True(app.Enabled(button)));
        }

        [Fact]
        public void KeepLink_ResendsTheConnectFrameAndTheWatchdogDropsASilentLink()
        {
            app.Connect();
            // Two keep-alive frames with command 0x01 must each arrive within 4000 ms, and the
            // fixture answers them while AnswerKeepAlive is true.
            Assert.NotNull(app.Expect(0x01, 4000));
            Assert.NotNull(app.Expect(0x01, 4000));
            // Over 5 s after connecting: the answered keep-alives restarted the 3500 ms watchdog.
            Assert.Equal("已联机", app.Text("AlarmInfo"));
            // With replies switched off, 3500 ms pass without an answer, and the 6000 ms wait
            // leaves room for the last keep-alive before the status changes.
            app.AnswerKeepAlive = false;
            Assert.True(App.Until(() => app.Text("AlarmInfo") == "未联机", 6000));
            // The watchdog closes the port on a worker thread.
            Assert.True(App.Until(() => !app.PortOpen));
            Assert.Equal("联机", app.Text("ConnectButton"));
            Assert.False(app.Enabled("MOAGetButton"));
        }

        [Fact]
        public void Disconnect_TheTestersReplyClosesThePort()
        {
            app.Connect();
            // A second click while connected sends command 0xf1, but the port stays open until the
            // tester echoes 0xf1 back.
            app.Click("ConnectButton");
            Assert.NotNull(app.Expect(0xf1));
            app.Send(0xf1);
            Assert.True(App.Until(() => app.Text("AlarmInfo") == "未联机"));
            Assert.True(App.Until(() => !app.PortOpen));
            Assert.Equal("联机", app.Text("ConnectButton"));
            Assert.False(app.Enabled("SetTimeButton"));
        }

        [Fact]
        public void Counters_EachHeaderFrameShowsOnItsTab()
        {
            app.Connect();
            // Header's first argument picks the tab (1 for MOA, 2 for GDT, 3 for MOH), followed by
            // used, remaining and capacity, which add up: 300 + 701 = 1001.
            app.Send(App.Header(1, 300, 701, 1001));
            app.Send(App.Header(2, 5, 996, 1001));
            app.Send(App.Header(3, 12, 989, 1001));
            // Waiting on the last header's text is enough, because the frames are handled in the
            // order they were sent.
            Assert.True(App.Until(() => app.Text("MOHinfo") == "已用:12, 剩余:989, 容量:1001"));
            Assert.Equal("已用:300, 剩余:701,容量:1001", app.Text("MOAinfo"));
            Assert.Equal("已用:5, 剩余:996, 容量:1001", app.Text("GDTinfo"));
        }

        /// <summary>Presses 读取日志 on the tab, answers the request with one record frame, and returns the row it shows.</summary>
        string ReadOneRecord(string page, string button, string grid, byte[] record)
        {
            app.Connect();
            app.ShowTab(page);
            app.Click(button);
            // The request goes out with the same command byte that the record frame carries in
            // record[0], for example 0x10 for MOA.
            Assert.NotNull(app.Expect(record[0]));
            app.Send(record);
            Assert.True(App.Until(() => app.RowCount(grid) == 1));
            return app.Row(grid, 0);
        }

        [Fact]
        public void ReadMoaLog_OneRowPerRecordFrame()
        {
            // Record takes the command, a number, the flag byte and then pairs of byte offset and
            // value: flag 0x06 gives 连续 and 合格, the float 470.5 at offset 12 shows as 470.50, and
            // the integers at 20, 22 and 24 fill the three voltage columns.
            Assert.Equal("7|25-1-9 8:5:0|连续|600|430|520|470.50|3.25|合格", ReadOneRecord("MOAtabPage", "MOAGetButton", "dataGridView2",
                App.Record(0x10, 7, 0x06, 12, 470.5f, 16, 3.25f, 20, 600, 22, 430, 24, 520)));
        }

        [Fact]
        public void ReadGdtLog_OneRowPerRecordFrame()
        {
            // The number 1005 passed to Record shows as 4 in the first column, so that column is
            // not a plain copy of it.
            Assert.Equal("4|25-1-9 8:5:0|连续|500|72|108|90.50|合格", ReadOneRecord("GDTtabPage", "GDTGetButton", "dataGridView1",
                App.Record(0x12, 1005, 0x06, 12, 90.5f, 16, 72, 18, 108, 20, 500)));
        }

        [Fact]
        public void ReadMohLog_OneRowPerRecordFrame()
        {
            // Flag 0x04 names the MOH test DAR, and the floats at offsets 24, 12, 16 and 20 fill
            // the columns in that order: 1000|1800|1.35|0.
            Assert.Equal("8|25-1-9 8:5:0|DAR|1000|1800|1.35|0", ReadOneRecord("MOHtabPage", "MOHGetButton", "dataGridView3",
                App.Record(0x14, 2010, 0x04, 12, 1800f, 16, 1.35f, 20, 0f, 24, 1000f)));
        }

        [Fact]
        public void ClearLog_EmptiesTheTableAndTellsTheTester()
        {
            app.Connect();
            foreach (var (page, grid, button, command) in new[] { ("MOAtabPage", "dataGridView2", "MOAClrButton", 0x11), ("GDTtabPage", "dataGridView1", "GDTClrButton", 0x13), ("MOHtabPage", "dataGridView3", "MOHClrButton", 0x15) })
            {
                app.ShowTab(page);
                // Each clear command is one above its record command, so 0x11 - 1 = 0x10 for MOA;
                // the unprompted record frame puts one row in the table first.
                app.Send(App.Record((byte)(command - 1), 2010, 0x04));
                Assert.True(App.Until(() => app.RowCount(grid) == 1));
                app.Click(button);
                // The row count is checked right after the click, without Until.
                Assert.Equal(0, app.RowCount(grid));
                Assert.Equal(new byte[] { 0xff, 0x06, (byte)command, 0xde, 0x00 }, app.Expect((byte)command).Take(5));
            }
        }

        [Fact]
        public void ExportLog_WritesTheTableAsGb2312Text()
        {
            app.Connect();
            app.ShowTab("MOAtabPage");
            app.Send(App.Record(0x10, 7, 0x06, 12, 470.5f, 16, 3.25f, 20, 600, 22, 430, 24, 520));
            Assert.True(App.Until(() => app.RowCount("dataGridView2") == 1));
            // A fresh name in the temp folder keeps runs apart; the file gets the .xls name but
            // holds tab-separated text.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // BeginInvoke returns at once, so the test thread stays free while the modal save
            // dialog runs on the window's thread.
            app.Form.BeginInvoke((Action)(() => ((Button)app.Find("MOAExportButton")).PerformClick()));
            // The save dialog: type the file's path over the proposed name MOV_LOG, then Save.
            Form dialog = null;
            Assert.True(App.Until(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Export Excel File"))) != null));
            app.Ui(() =>
            {
                App.Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == "MOV_LOG").Text = file;
                App.Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            // Answering No closes the 提示 box that comes up after saving, which lets the file be
            // read.
            app.Answer("提示", "No");
            // The first line holds the column headers; the float is written as 470.5 in the file,
            // although the grid shows it as 470.50.
            Assert.Equal(new[] { "序号\t测试时间\t模式\t最高限压\t合格下限\t合格上限\t起始动作电压\t漏电流\t合格", "7\t25-1-9 8:5:0\t连续\t600\t430\t520\t470.5\t3.25\t合格" },
                File.ReadAllLines(file, Encoding.GetEncoding("gb2312")));
            File.Delete(file);
        }

        [Fact]
        public void SetTime_SendsThePcClock()
        {
            app.Connect();
            app.Click("SetTimeButton");
            byte[] frame = app.Expect(0xa2);
            // Bytes 3 to 8 hold years since 2000, month, day, hour, minute and second; the sent
            // time may be up to 5 s behind the PC clock or 1 s ahead of it.
            DateTime sent = new DateTime(2000 + frame[3], frame[4], frame[5], frame[6], frame[7], frame[8]);
            Assert.InRange((DateTime.Now - sent).TotalSeconds, -1, 5);
        }

        [Fact]
        public void FactoryDefaults_TheFrameReachesTheTesterWhole()
        {
            app.Connect();
            app.Click("SetOrgButton");
            // The ?. makes a missing frame fail the assertion instead of throwing.
            Assert.Equal(new byte[] { 0xff, 0x06, 0x17, 0xd3, 0x3d }, app.Expect(0x17)?.Take(5));
        }

        [Fact]
        public void Closing_IsRefusedWhileConnected()
        {
            app.Connect();
            // Close is posted rather than called, so the test thread can answer the refusal box
            // with OK.
            app.Form.BeginInvoke((Action)app.Form.Close);
            app.Answer("提示", "OK");
            // After OK the window stays visible and the port stays open.
            Assert.True(app.Ui(() => app.Form.Visible));
            Assert.True(app.PortOpen);
        }
    }
}
