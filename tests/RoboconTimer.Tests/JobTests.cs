/*
 * Tests Form1 end to end on the test thread, the way Program runs it. Each test builds and shows a
 * fresh Form1 after deleting the ini, then drives it by calling OnKeyDown, clicking toolbar items
 * and setting control text. The timers run through Pump, which calls Application.DoEvents in a
 * loop. Results are read from both windows, the private wave buffer and the log lines added since
 * the test began. UI-thread exceptions are caught and thrown again from Pump, so they fail the
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RoboconTimer.Tests
{
    // Each test drives a Form1 as Program starts it: its public OnKeyDown, its controls and
    // toolbar items by name, the display window among Application.OpenForms, the timer run
    // with Application.DoEvents. The ini and the log are where Form1 puts them.
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Drops the last three characters of the executable path, the extension, and appends
        /// "ini", so "C:\t\App.exe" becomes "C:\t\App.ini".
        /// </summary>
        static readonly string IniFile = Application.ExecutablePath.Remove(Application.ExecutablePath.Length - 3, 3) + "ini";
        static readonly string LogFile = Application.StartupPath + "\\" + "RoboconTimerLog.txt";
        /// <summary>
        /// Read through reflection: a new array reference shows a sound was loaded, and null after
        /// exit shows sound stopped.
        /// </summary>
        static readonly FieldInfo WaveBuffer = typeof(Form1).GetField("waveBuffer", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// Log length before this test's Form1 starts, so NewLog returns only lines this test
        /// caused.
        /// </summary>
        readonly int logStart;
        readonly Form1 form;
        Exception thrown;

        public JobTests()
        {
            // With no ini, every Form1 here starts from the default durations that the first test
            // checks.
            File.Delete(IniFile);
            logStart = File.Exists(LogFile) ? File.ReadAllText(LogFile).Length : 0;
            // Subscribed before the form exists so that exceptions from its constructor-time
            // handlers are caught too.
            Application.ThreadException += OnThreadException;
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            Application.ThreadException -= OnThreadException;
            form.Close();
            form.Dispose();
        }

        void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            thrown = e.Exception;
        }

        Form2 Display
        {
            // Looked up on every use rather than kept, taking the last Form2 listed in
            // Application.OpenForms; it throws if none is open.
            get { return Application.OpenForms.OfType<Form2>().Last(); }
        }

        static Control Find(Form owner, string name)
        {
            // Searches child controls recursively by Name; indexing [0] throws when nothing
            // matches, which fails the test.
            return owner.Controls.Find(name, true)[0];
        }

        ToolStripItem Item(string name)
        {
            ToolStripItemCollection items = ((ToolStrip)Find(form, "toolStrip1")).Items;
            // The collection's string indexer gives null for a missing key, so the item is
            // searched for in the toolbar first and then in the dropdown button's menu.
            return items[name] ?? ((ToolStripDropDownItem)items["toolStripDropDownButton1"]).DropDownItems[name];
        }

        void Press(Keys key)
        {
            // Calls the handler directly instead of sending a key message, so keyboard focus plays
            // no part.
            form.OnKeyDown(form, new KeyEventArgs(key));
        }

        string[] NewLog()
        {
            return File.ReadAllText(LogFile).Substring(logStart).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        void Pump(int milliseconds, Func<bool> until = null)
        {
            // Runs until the deadline or until the predicate returns true; the predicate is
            // checked before each 5 ms pass, and a timeout does not fail the test by itself.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // An exception raised inside DoEvents was only stored by OnThreadException, so it is
            // thrown here on the test's own stack.
            if (thrown != null)
            {
                throw thrown;
            }
        }

        [Fact]
        public void StartOpensTheDisplayWithDefaultDurationsAndLogsADatedLine()
        {
            Assert.True(Display.Visible);
            Assert.Equal("180", Find(form, "Time1").Text);
            Assert.Equal("120", Find(form, "Time2").Text);
            string line = NewLog().Single();
            Assert.EndsWith(": starting the Application", line);
            // Throws, and so fails the test, unless the text before the first ": " parses as a
            // date.
            DateTime.Parse(line.Substring(0, line.IndexOf(": ")));
        }

        [Fact]
        public void StartACountsDownThenUpOnBothWindowsWithItsBeepsAndStopsAtTime1()
        {
            var sounds = new ResourceManager("RoboconTimer.Properties.Resources", typeof(Form1).Assembly);
            var shown = new List<string>();
            var played = new List<string>();
            byte[] wave = null;
            // A 2-second match keeps the test short: 5 countdown steps, then 0:00 to 0:02.
            Find(form, "Time1").Text = "2";
            Press(Keys.F1);
            Pump(10000, () =>
            {
                // The display shows ReadyTime during the countdown and MainTime afterward, so the
                // visible one is sampled and paired with the control window's text.
                Control big = Find(Display, "ReadyTime").Visible ? Find(Display, "ReadyTime") : Find(Display, "MainTime");
                string both = Find(form, "MainTime").Text + " " + big.Text;
                // Only changes are recorded, so shown lists distinct states, for example "5 5"
                // once however many passes see it.
                if (shown.LastOrDefault() != both)
                {
                    shown.Add(both);
                }
                var buffer = (byte[])WaveBuffer.GetValue(form);
                // A changed reference means a new sound was assigned; Single then requires exactly
                // one resource to match it byte for byte.
                if (buffer != wave)
                {
                    wave = buffer;
                    played.Add(new[] { "silence", "tone440Hz", "tone880Hz" }.Single(name =>
                    {
                        var wav = new MemoryStream();
                        sounds.GetStream(name).CopyTo(wav);
                        return wav.ToArray().SequenceEqual(buffer);
                    }));
                }
                return NewLog().Any(l => l.Contains("timeout"));
            });
            Assert.Equal(new[] { "5 5", "4 4", "3 3", "2 2", "1 1", "0:00 0:00", "0:01 0:01", "0:02 0:02" }, shown);
            Assert.Equal(new[] { "silence", "tone440Hz", "tone440Hz", "tone440Hz", "tone880Hz", "tone440Hz", "tone880Hz" }, played);
            // With the match over, another 1.5 s must leave the clock at 0:02.
            Pump(1500);
            Assert.Equal("0:02", Find(form, "MainTime").Text);
            Assert.EndsWith(": timeout; time = 2 sec", NewLog().Last());
        }

        [Fact]
        public void StartBRunsForTime2()
        {
            Find(form, "Time2").Text = "1";
            Item("Start2").PerformClick();
            // Checked before any pump: starting sets the countdown to 5 at once.
            Assert.Equal("5", Find(Display, "ReadyTime").Text);
            Pump(9000, () => NewLog().Any(l => l.Contains("timeout")));
            Assert.Equal("0:01", Find(form, "MainTime").Text);
            Assert.Equal("0:01", Find(Display, "MainTime").Text);
            Assert.Contains(NewLog(), l => l.EndsWith(": starting Timer B (1 sec)"));
            Assert.EndsWith(": timeout; time = 1 sec", NewLog().Last());
        }

        [Fact]
        public void LapShowsOnBothWindowsOnlyOnceTheMatchIsPastZero()
        {
            Press(Keys.F1);
            // F3 during the countdown, and again at 0:00, must record nothing; the single Lap log
            // line at the end proves both presses were ignored.
            Press(Keys.F3);
            Pump(8000, () => Find(form, "MainTime").Text == "0:00");
            Press(Keys.F3);
            Assert.False(Find(Display, "LapTime").Visible);
            Assert.Equal("", Find(form, "LapTime").Text);
            Pump(2000, () => Find(form, "MainTime").Text == "0:01");
            // At 0:01 a lap shows on both windows with the match time, logged in seconds.
            Item("Lap").PerformClick();
            Assert.True(Find(Display, "LapTime").Visible);
            Assert.Equal("0:01", Find(Display, "LapTime").Text);
            Assert.Equal("0:01", Find(form, "LapTime").Text);
            Assert.Single(NewLog(), l => l.Contains("Lap"));
            Assert.EndsWith(": saving Lap Time (1 sec)", NewLog().Last());
        }

        [Fact]
        public void StopHaltsTheCountWhereItIs()
        {
            Press(Keys.F1);
            // Stop is pressed once the countdown reads 4; the next 1.5 s of pumping must not
            // change either window.
            Pump(2000, () => Find(form, "MainTime").Text == "4");
            Press(Keys.F4);
            Pump(1500);
            Assert.Equal("4", Find(form, "MainTime").Text);
            Assert.Equal("4", Find(Display, "ReadyTime").Text);
            Assert.Contains(": Timer stopped manually(", NewLog().Last());
        }

        [Fact]
        public void SetReadyPutsBothWindowsBackToZero()
        {
            Press(Keys.F1);
            Item("SetReady").PerformClick();
            // Pumping after the reset shows no leftover timer tick brings the countdown back.
            Pump(1500);
            Assert.Equal("0:00", Find(form, "MainTime").Text);
            Assert.Equal("0:00", Find(Display, "MainTime").Text);
            Assert.True(Find(Display, "MainTime").Visible);
            Assert.False(Find(Display, "ReadyTime").Visible);
            Assert.False(Find(Display, "LapTime").Visible);
            Assert.EndsWith(": setting Ready", NewLog().Last());
        }

        [Fact]
        public void EditingShowsTheDurationsAndANonNumberBecomesMinusOne()
        {
            Item("controlEditingSettings").PerformClick();
            Assert.True(Find(form, "Time1").Visible && Find(form, "Time2").Visible);
            Find(form, "Time1").Text = "90";
            // A value that isn't a number shows as -1 in the tooltip, and 90 gives a 90 sec
            // tooltip.
            Find(form, "Time2").Text = "abc";
            Assert.Equal("start 90 sec match    (F1)", Item("Start1").ToolTipText);
            Assert.Equal("start -1 sec match    (F2)", Item("Start2").ToolTipText);
            Item("controlEditingSettings").PerformClick();
            Assert.False(Find(form, "Time1").Visible || Find(form, "Time2").Visible);
            Assert.EndsWith(": disabled Editing", NewLog().Last());
        }

        [Fact]
        public void DurationsAreWrittenOnCloseAndReadAtTheNextStart()
        {
            Find(form, "Time1").Text = "75";
            Find(form, "Time2").Text = "x";
            // Closing writes both durations, with "x" stored as -1, and a second Form1 reads them
            // back on start.
            form.Close();
            Assert.Equal(new[] { "Time1=75", "Time2=-1" }, File.ReadAllLines(IniFile));
            using (var next = new Form1())
            {
                next.Show();
                Assert.Equal("75", Find(next, "Time1").Text);
                Assert.Equal("-1", Find(next, "Time2").Text);
                next.Close();
            }
        }

        [Fact]
        public void TranslucentSetsOpacityAndBack()
        {
            var translucent = (CheckBox)Find(form, "translucent");
            translucent.Checked = true;
            // A two-digit tolerance allows for the form storing opacity as an approximate value.
            Assert.Equal(0.4, form.Opacity, 2);
            translucent.Checked = false;
            Assert.Equal(1.0, form.Opacity, 2);
        }

        [Fact]
        public void DisplayWindowAndF6AndHomeBringTheControlWindowForward()
        {
            // Protected OnClick and OnKeyDown are called through reflection to raise the display's
            // own Click and KeyDown events.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            bool topMostSeen = false;
            var probe = new System.Windows.Forms.Timer { Interval = 1 };
            probe.Tick += (s, e) => topMostSeen |= form.TopMost;
            foreach (Action bringForward in new Action[] {
                () => onClick.Invoke(Display, new object[] { EventArgs.Empty }),
                () => Press(Keys.F6),
                () => Press(Keys.Home) })
            {
                topMostSeen = false;
                probe.Start();
                // Sleeping lets the 1 ms timer become due, so its tick runs at the first message
                // pumping inside bringForward; TopMost must have been true then and false
                // afterward.
                Thread.Sleep(20);
                bringForward();
                probe.Stop();
                Assert.True(topMostSeen);
                Assert.False(form.TopMost);
            }
            // F1 on the display must reach Form1 and start the countdown at 5 on both windows.
            onKeyDown.Invoke(Display, new object[] { new KeyEventArgs(Keys.F1) });
            Assert.Equal("5", Find(form, "MainTime").Text);
            Assert.Equal("5", Find(Display, "ReadyTime").Text);
        }

        [Fact]
        public void AboutOpensForm3ModallyAndOkClosesIt()
        {
            Form3 about = null;
            bool modal = false;
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            // The menu click blocks in the modal loop; this timer ticks inside it, records Modal
            // and presses OK, which closes the dialog so PerformClick returns.
            closer.Tick += (s, e) =>
            {
                about = Application.OpenForms.OfType<Form3>().FirstOrDefault();
                if (about != null)
                {
                    closer.Stop();
                    modal = about.Modal;
                    about.AcceptButton.PerformClick();
                }
            };
            closer.Start();
            Item("aboutToolStripMenuItem").PerformClick();
            Assert.True(modal);
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void ExitClosesTheDisplayWritesSettingsStopsSoundAndLogs()
        {
            // Kept before Exit, since Display throws once no Form2 is left open.
            Form2 display = Display;
            // Starting a match loads a sound, so the null buffer after exit shows that sound was
            // stopped.
            Press(Keys.F1);
            Item("Exit").PerformClick();
            Assert.True(display.IsDisposed);
            Assert.True(File.Exists(IniFile));
            Assert.Null(WaveBuffer.GetValue(form));
            Assert.EndsWith(": Terminating", NewLog().Last());
        }
    }
}
