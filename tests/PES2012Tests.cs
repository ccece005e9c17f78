/*
 * Drives the real HostForm with the PES2012 plug-in loaded and, for the memory tests, starts the
 * pes2012 program from the stubs directory, which maps a player image file at the game's name
 * address. The save test reads its changes back from that file. The UI is reached through
 * IParentOperator and the single editor in the first tab page, and buttons are clicked by their
 * control names. WaitFor pumps the message loop so the editor's one-second timer can tick between
 * checks. Dispose closes the host, then kills the game, then deletes the image, after every test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using drateren.Host;
using drateren.PluginBase;
using drateren.Plugins;
using Xunit;

// One process named pes2012 at a time, and one host at a time (Plugin.ParentOperator is static).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace drateren.Plugins.Tests
{
    public class PES2012Tests : IDisposable
    {
        /// <summary>
        /// Resolves to the stubs directory four levels above the test binaries, so it depends on
        /// the build output staying at that depth.
        /// </summary>
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        // Offset of the attribute block in the image; the name is at offset 0.
        private const int B = PES2012MainForm.PlayerAddress - PES2012MainForm.NameAddress;
        /// <summary>
        /// xUnit makes a new instance of this class for each test, so each test gets its own empty
        /// temporary image, and Dispose deletes it.
        /// </summary>
        private readonly string image = Path.GetTempFileName();
        private Process game;
        private HostForm host;

        public void Dispose()
        {
            // A test may already have closed the host, and Close on a disposed form would throw.
            if (this.host != null && !this.host.IsDisposed)
                this.host.Close();
            // Stopping comes after closing the host, and StopGame does nothing when no game was
            // started or it was already stopped.
            this.StopGame();
            File.Delete(this.image);
        }

        /// <summary>
        /// Keeps the form in the field that Editor, StatusText and Dispose use. It returns the
        /// interface so tests can reach its explicitly implemented Menu and Container.
        /// </summary>
        private IParentOperator Host(Language language)
        {
            this.host = new HostForm(language);
            this.host.Show();
            return this.host;
        }

        private PES2012MainForm Editor
        {
            // Single throws unless the first tab page holds exactly one editor, so this also
            // checks where the plug-in put its view.
            get { return ((IParentOperator)this.host).Container.TabPages[0].Controls.OfType<PES2012MainForm>().Single(); }
        }

        private string StatusText
        {
            // The tests expect the editor's status messages in the first item of the host's status
            // strip.
            get { return this.host.Status.Items[0].Text; }
        }

        private void Click(string button)
        {
            ((Button)this.Editor.Controls[button]).PerformClick();
        }

        /// <summary>
        /// Polls up to 200 times with 50 ms sleeps, about ten seconds. DoEvents is what lets
        /// WinForms timers and other queued messages run on this thread. The last Assert fails the
        /// test if the condition never held.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Writes a player image byte by byte and maps it in the stand-in game.
        /// </summary>
        private byte[] StartGame()
        {
            // One 4096-byte page. B is 0x20000100 minus 0x20000000, that is 0x100, so every offset
            // from B - 10 to B + 0x28 fits.
            byte[] d = new byte[4096];
            // The rest of the array is zero, so each name is followed by NUL bytes.
            Array.Copy(new byte[] { (byte)'Z', (byte)'i', (byte)'d', (byte)'a', (byte)'n', (byte)'e' }, 0, d, 0, 6);
            Array.Copy(new byte[] { (byte)'Z', (byte)'I', (byte)'Z', (byte)'O', (byte)'U' }, 0, d, 46, 5);
            // The 0x01 in the next byte must not reach Nation: the read test expects 0x2A.
            d[B - 10] = 0x2A; d[B - 9] = 0x01;          // Nation: low byte only
            // 83 << 5 is 0xA60, and with the low five bits set it is 0xA7F, giving bytes 0x7F and
            // 0x0A. Reading back, 0xA7F >> 5 is 83.
            d[B - 8] = (83 << 5 | 0x1F) & 0xFF; d[B - 7] = 83 << 5 >> 8; // Total 83 in bits 5-12
            d[B - 6] = 24;                              // Age
            // Values 40 to 65 fit in seven bits, which leaves bit 7 of each byte for the position
            // flags set next.
            for (int i = 0; i < 0x1A; i++)
                d[B + i] = (byte)(40 + i);              // 7-bit attributes
            d[B + 0x00] |= 0x80;                        // GK
            d[B + 0x0B] |= 0x80;                        // CF
            d[B + 0x0D] |= 0x80;                        // LB
            // 0x7E has 2 in its low two bits; the save test expects 0x7C after 防守意识 is set to 0.
            d[B + 0x05] = 0x7E;                         // 防守意识 2
            // Overwrites the loop value at 0x17. In 0xC2 the low two bits hold 2 and bits 6 and 7
            // are set; saving 进攻意识 = 1 must give 0xC1.
            d[B + 0x17] = 0xC2;                         // 进攻意识 2, P18
            d[B + 0x16] |= 0x80;                        // P17
            // 0x98 is 11 in bits 3-4 and 10 in bits 6-7. The save test changes only Injured and
            // expects 0x58, so only bits 6-7 change.
            d[B + 0x1A] = 0x98;                         // UnusedFootUse 3, Injured 2
            // 0x1A is 11 in bits 3-4 and 010 in the low three bits. Saving State = 5 is expected
            // to give 0x1D.
            d[B + 0x1B] = 0x1A;                         // UnusedFootExact 3, State 2
            d[B + 0x1D] = 0x80;                         // S04
            d[B + 0x21] = 0x8A;                         // S06, S08, S09
            d[B + 0x22] = 0x01;                         // S12
            d[B + 0x23] = 0x90;                         // S13, P01
            d[B + 0x24] = 0x55;                         // S01, P02 P04 P06 P08
            d[B + 0x25] = 0x2A;                         // P10 P12 P14
            d[B + 0x27] = 0x02;                         // P16
            d[B + 0x28] = 0x11;                         // S05, S14
            File.WriteAllBytes(this.image, d);
            // The first argument is NameAddress, so the name lands at offset 0 of the image and
            // the attribute block at B.
            var start = new ProcessStartInfo(Path.Combine(Stubs, "pes2012"), "0x20000000 " + this.image)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            this.game = Process.Start(start);
            // Blocks until the process reports the mapping, so no test touches the address before
            // it exists.
            Assert.Contains("mapped", this.game.StandardOutput.ReadLine());
            return d;
        }

        private void StopGame()
        {
            if (this.game == null)
                return;
            this.game.Kill();
            // Waiting for exit keeps the editor's next process check from still finding the old
            // pes2012.
            this.game.WaitForExit();
            this.game = null;
        }

        [Theory]
        [InlineData(Language.Chinese, "尚未读取游戏", "更新(&U)")]
        [InlineData(Language.English, "Game unload.", "&Update")]
        public void HostLoadsPluginInItsLanguage(Language language, string status, string menu)
        {
            // No messages are pumped here, so the editor's timer has not ticked and the status
            // still holds the plug-in's first text.
            IParentOperator op = this.Host(language);
            var plugin = (PES2012)op.PluginList.Values.Single();
            Assert.Equal(plugin.TabPageName, op.Container.TabPages[0].Text);
            Assert.NotNull(this.Editor);
            Assert.Equal(status, this.StatusText);
            var root = (ToolStripMenuItem)op.Menu.Items[0];
            Assert.Equal(menu, root.Text);
            // The plug-in adds one root menu with exactly one item.
            Assert.Single(root.DropDownItems);
        }

        [Fact]
        public void ClosingTheHostDisposesThePlugin()
        {
            IParentOperator op = this.Host(Language.Chinese);
            PES2012MainForm editor = this.Editor;
            this.host.Close();
            Assert.True(editor.IsDisposed);
            // op still refers to the closed host, so its collections can be checked after Close.
            Assert.Empty(op.Container.TabPages);
            Assert.Empty(op.Status.Items);
            Assert.Empty(op.PluginList);
        }

        [Fact]
        public void UpdateItemOpensTheForumThread()
        {
            string old = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // A fresh working directory and the stubs first on PATH make the update item's launch
            // of iexplore run the stubs program, which this test expects to write its argument to
            // iexplore.log there.
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            try
            {
                IParentOperator op = this.Host(Language.Chinese);
                ((ToolStripMenuItem)op.Menu.Items[0]).DropDownItems[0].PerformClick();
                string log = Path.Combine(dir, "iexplore.log");
                // The launched process runs on its own, so the log is polled until it has content.
                WaitFor(() => File.Exists(log) && File.ReadAllText(log).Length > 0);
                Assert.Equal("http://www.forum.example/thread-201110-1-1.html\n", File.ReadAllText(log));
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EditorWatchesForTheGameAndTouchesNothingWithoutIt()
        {
            this.Host(Language.Chinese);
            WaitFor(() => this.StatusText == "游戏未运行");
            // This player is never loaded. Assert.Same below shows that neither button replaced it
            // while the game was absent.
            var player = new Player(PES2012MainForm.PlayerAddress, PES2012MainForm.NameAddress);
            this.Editor.UsingPlayer = player;
            this.Click("saveButton");
            this.Click("readButton");
            Assert.Same(player, this.Editor.UsingPlayer);
            Assert.Equal("游戏未运行", this.StatusText);

            // The next tick after the game appears reads the player once; after the kill, the
            // following tick reports it missing again.
            this.StartGame();
            WaitFor(() => this.StatusText == "已读取游戏");
            this.StopGame();
            WaitFor(() => this.StatusText == "游戏未运行");
        }

        [Fact]
        public void EditorReadsThePlayerFromTheGame()
        {
            // Starting the game before the host lets the first timer tick read the player.
            this.StartGame();
            this.Host(Language.Chinese);
            WaitFor(() => this.Editor.UsingPlayer != null);
            Player p = this.Editor.UsingPlayer;
            // Attack reads 40 though its byte is 0xA8, so attributes come from the low seven bits
            // only.
            Assert.Equal(new[] { 40, 41, 42, 43, 44, 47, 46, 48, 49, 50, 51, 52, 53, 54, 55, 57, 58, 59, 60, 62, 64, 65 },
                new[] { p.Attack, p.Defence, p.Balance, p.Phisical, p.MaxSpeed, p.SpeedUp, p.Response, p.ControlBall, p.BallSpeed,
                    p.ShortPassExact, p.ShortPassSpeed, p.LongPassExact, p.LongPassSpeed, p.ShootExact, p.ShootPower, p.FreeKick,
                    p.Turn, p.Head, p.Jump, p.Skill, p.WillPower, p.GKValue });
            Assert.Equal(new[] { 83, 24, 0x2A, 3, 2, 3, 2, 2, 2 },
                new[] { p.Total, p.Age, p.Nation, p.UnusedFootUse, p.Injured, p.UnusedFootExact, p.State, p.进攻意识, p.防守意识 });
            Assert.Equal("Zidane\0", p.Name);
            Assert.Equal("ZIZOU\0", p.ShirtName);
            Assert.Equal(new[] { true, false, false, true, true, true, true, false, true, false, true, false, true, true },
                new[] { p.S01, p.S02, p.S03, p.S04, p.S05, p.S06, p.S08, p.S07, p.S09, p.S11, p.S12, p.S10, p.S13, p.S14 });
            Assert.Equal(new[] { true, true, false, true, false, true, false, true, false, true, false, true, false, true, false, true, true, true },
                new[] { p.P01, p.P02, p.P03, p.P04, p.P05, p.P06, p.P07, p.P08, p.P09, p.P10, p.P11, p.P12, p.P13, p.P14, p.P15, p.P16, p.P17, p.P18 });
            Assert.Equal(new[] { true, true, true, false, false, false },
                new[] { p.GK, p.CF, p.LB, p.SS, p.RB, p.CB });
        }

        [Fact]
        public void EditorSavesEditsToTheGameKeepingNeighbouringBits()
        {
            byte[] before = this.StartGame();
            this.Host(Language.Chinese);
            WaitFor(() => this.Editor.UsingPlayer != null);
            Player p = this.Editor.UsingPlayer;
            p.Attack = 99;
            p.ControlBall = 77;
            p.GK = false;
            p.LWF = true;
            p.Total = 200;
            p.Nation = 0x3B;
            p.进攻意识 = 1;
            p.防守意识 = 0;
            p.State = 5;
            p.Injured = 1;
            p.Name = "Pele";
            this.Click("saveButton");
            Assert.Equal("已保存到游戏", this.StatusText);

            byte[] d = File.ReadAllBytes(this.image);
            // Writing "Pele" and one NUL over "Zidane" leaves the old 'e' at offset 5, so bytes
            // after the terminator are not cleared.
            Assert.Equal("Pele\0e\0", System.Text.Encoding.ASCII.GetString(d, 0, 7));
            // 200 << 5 is 0x1900, giving bytes 0x00 and 0x19. The low five bits that the image had
            // set come back as 0, and the byte after Nation becomes 0.
            Assert.Equal(new byte[] { 0x3B, 0, 200 << 5 & 0xFF, 200 << 5 >> 8 }, d.Skip(B - 10).Take(4));
            // Byte 0 was 40 | 0x80; clearing GK and writing 99 leaves plain 0x63.
            Assert.Equal(99, d[B + 0x00]);                  // GK cleared
            Assert.Equal(77, d[B + 0x08]);                  // ControlBall
            // Turn at 0x12 is 40 + 18 = 58, and LWF adds bit 7 without changing it.
            Assert.Equal(0x80 | 58, d[B + 0x12]);           // LWF set over Turn
            Assert.Equal(0xC1, d[B + 0x17]);                // 进攻意识 lowered, P18 and bit 6 kept
            Assert.Equal(0x7C, d[B + 0x05]);                // 防守意识 cleared, other bits kept
            Assert.Equal(0x80 | 53, d[B + 0x0D]);           // LB kept
            Assert.Equal(0x1D, d[B + 0x1B]);                // UnusedFootExact 3, State 5
            Assert.Equal(0x58, d[B + 0x1A]);                // UnusedFootUse 3, Injured 1
            // Bytes 0x1D to 0x28 hold only the skill and P flags, which this test never sets, so
            // they must match the image as written.
            Assert.Equal(before.Skip(B + 0x1D).Take(12), d.Skip(B + 0x1D).Take(12)); // skills as loaded
        }

        [Fact]
        public void CopyNewIsAnIndependentCopy()
        {
            var original = new Player(PES2012MainForm.PlayerAddress, PES2012MainForm.NameAddress)
            {
                Name = "A", LWF = true, RWF = true, LMF = true, RMF = true, LB = true, RB = true, State = 4, 进攻意识 = 2, 防守意识 = 1
            };
            // CMF has no property, so the copy of its private field is checked by reflection.
            var cmf = typeof(Player).GetField("CMFData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((Data<bool>)cmf.GetValue(original)).Value = true;   // CMF has no property; Load sets it
            Player copy = original.CopyNew();
            Assert.True(((Data<bool>)cmf.GetValue(copy)).Value);
            // Every public property of the copy must equal the original's, including names and
            // packed fields.
            foreach (var property in typeof(Player).GetProperties())
                Assert.Equal(property.GetValue(original), property.GetValue(copy));
            foreach (string field in new[] { "BaseAddress", "NameAddress" })
            {
                var info = typeof(Player).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Assert.Equal(info.GetValue(original), info.GetValue(copy));
            }
            // Changing the copy after CopyNew must leave every one of these values on the original
            // as it was.
            copy.LMF = copy.RMF = copy.LB = copy.RB = false;
            copy.State = 1;
            copy.进攻意识 = 0;
            copy.防守意识 = 0;
            Assert.Equal(new object[] { true, true, true, true, 4, 2, 1 },
                new object[] { original.LMF, original.RMF, original.LB, original.RB, original.State, original.进攻意识, original.防守意识 });
        }
    }
}
