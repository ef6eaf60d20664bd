/*
 * Checks the rules the jobs depend on, using the same shared App fixture, which each constructor
 * resets and connects so every test starts with a live link. Raw bytes go in through SendRaw and
 * whole frames through Send. Tester.Frame builds a complete framed message from a payload, so a
 * test can corrupt or cut it before sending. Each test ends by watching a table or counter text
 * that only a correctly parsed frame could change.
 */
using System.Linq;
using System.Threading;
using LORLANO.Stubs;
using Xunit;

namespace LORLANO.Tests
{
    /// <summary>The rules the jobs rest on: the receive check and framing, the record flag bits, the header's table.</summary>
    [Collection("app")]
    public class RuleTests
    {
        readonly App app;

        public RuleTests(App app)
        {
            this.app = app;
            app.Reset();
            app.Connect();
        }

        [Fact]
        public void CheckByte_TheProgramsFramePassesAndABadFrameIsDroppedBeforeTheNextGoodOne()
        {
            app.Click("SetTimeButton");
            byte[] frame = app.Expect(0xa2);
            // Running CRC8 over a whole frame, check byte included, gives 0 for a good frame, and
            // flipping one bit of frame[5] makes the result nonzero.
            Assert.Equal(0, CRC_8.CRC8(frame, frame.Length));
            frame[5] ^= 0x01;
            Assert.NotEqual(0, CRC_8.CRC8(frame, frame.Length));

            app.Send(App.Header(1, 1, 1000, 1001));
            Assert.True(App.Until(() => app.Text("MOAinfo") == "已用:1, 剩余:1000,容量:1001"));
            // The corrupted MOA header sits between two good frames: the GDT header after it must
            // still parse, and MOAinfo must keep the values from the first good frame.
            byte[] bad = Tester.Frame(App.Header(1, 5, 996, 1001));
            bad[bad.Length - 1] ^= 0x01;
            app.SendRaw(bad);
            app.Send(App.Header(2, 7, 994, 1001));
            Assert.True(App.Until(() => app.Text("GDTinfo") == "已用:7, 剩余:994, 容量:1001"));
            Assert.Equal("已用:1, 剩余:1000,容量:1001", app.Text("MOAinfo"));
        }

        [Fact]
        public void Framing_NoiseBeforeTheStartByteIsSkipped()
        {
            // Three bytes that hold no 0xff start byte come first and must not spoil the frame
            // that follows.
            app.SendRaw(0x00, 0x12, 0xfe);
            app.Send(App.Header(1, 9, 992, 1001));
            Assert.True(App.Until(() => app.Text("MOAinfo") == "已用:9, 剩余:992,容量:1001"));
        }

        [Fact]
        public void Framing_AStalledFrameIsDroppedSoTheNextOneParses()
        {
            // Only the first 6 bytes of a framed header are sent, and after a 500 ms pause the
            // next full frame must still parse.
            app.SendRaw(Tester.Frame(App.Header(1, 3, 998, 1001)).Take(6).ToArray());
            Thread.Sleep(500);
            app.Send(App.Header(1, 11, 990, 1001));
            Assert.True(App.Until(() => app.Text("MOAinfo") == "已用:11, 剩余:990,容量:1001"));
        }

        [Fact]
        public void FlagBits_SetModeAndVerdictOfEachRecordKind()
        {
            // The three arrays line up with flags by index: only 0x06 gives the continuous mode
            // and shows the 600 from offset 20, while the other flags show 0 there.
            byte[] flags = { 0x00, 0x04, 0x0c, 0x08, 0x06 };
            string[] verdicts = { "不合格", "合格", "未知", "", "合格" };
            string[] modes = { "单次|0", "单次|0", "单次|0", "单次|0", "连续|600" };
            foreach (byte flag in flags)
            {
                app.Send(App.Record(0x10, 1, flag, 20, 600));
                app.Send(App.Record(0x12, 1001, flag, 20, 600));
            }
            // Waiting on the GDT table alone is enough, because each GDT record is sent after its
            // MOA record.
            Assert.True(App.Until(() => app.RowCount("dataGridView1") == 5));
            for (int i = 0; i < flags.Length; i++)
            {
                string[] moa = app.Row("dataGridView2", i).Split('|');
                string[] gdt = app.Row("dataGridView1", i).Split('|');
                // The verdict sits at index 8 in MOA rows and at index 7 in GDT rows, since the
                // GDT table has one column fewer.
                Assert.Equal(modes[i] + "|" + verdicts[i], moa[2] + "|" + moa[3] + "|" + moa[8]);
                Assert.Equal(modes[i] + "|" + verdicts[i], gdt[2] + "|" + gdt[3] + "|" + gdt[7]);
            }

            // For MOH records, flags 0x02, 0x04 and 0x06 name the test in column 2, and 0x00
            // leaves that column empty.
            byte[] mohFlags = { 0x02, 0x04, 0x06, 0x00 };
            foreach (byte flag in mohFlags) app.Send(App.Record(0x14, 2002, flag));
            Assert.True(App.Until(() => app.RowCount("dataGridView3") == 4));
            Assert.Equal(new[] { "R15s", "DAR", "PI", "" }, Enumerable.Range(0, 4).Select(i => app.Row("dataGridView3", i).Split('|')[2]));
        }

        [Fact]
        public void Header_EmptiesOnlyItsOwnTabsTable()
        {
            app.Send(App.Record(0x10, 1, 0x04));
            app.Send(App.Record(0x12, 1001, 0x04));
            Assert.True(App.Until(() => app.RowCount("dataGridView1") == 1));
            // A kind 2 header belongs to the GDT tab and empties dataGridView1, while the MOA
            // table keeps its row.
            app.Send(App.Header(2, 0, 1001, 1001));
            Assert.True(App.Until(() => app.RowCount("dataGridView1") == 0));
            Assert.Equal(1, app.RowCount("dataGridView2"));
        }
    }
}
