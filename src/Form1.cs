/*
 * A match timer for a Windows form. A start button or F1/F2 loads Timeout from one of two editable
 * durations. startTimeCount records the start tick and arms a 20 ms timer. OnTick turns elapsed
 * milliseconds into whole seconds and calls TimerWork once per new second. TimerWork shows a
 * five-second ready countdown, then m:ss match time on this form and on the Form2 display, and
 * plays tones from in-memory WAV resources. Durations are read from and saved to an .ini file next
 * to the executable, and each action is appended to a text log.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

namespace RoboconTimer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Durations in seconds for the two starts. These defaults are used when the .ini file is
        /// missing, and -1 is stored when the text cannot be parsed as an integer.
        /// </summary>
        private int DurationTime1 = 180;
        private int DurationTime2 = 120;
        /// <summary>
        /// Match length in seconds copied from DurationTime1 or DurationTime2 at start; TimerWork
        /// ends the match when CurrentTime reaches it.
        /// </summary>
        private int Timeout;
        /// <summary>
        /// Environment.TickCount at start; OnTick measures elapsed time from it.
        /// </summary>
        private int OrginTick;
        private int Tick;
        /// <summary>
        /// Displayed second: it runs from -5 up to -1 during the ready countdown, 0 at match start,
        /// then counts up.
        /// </summary>
        private int CurrentTime;
        /// <summary>
        /// Last whole elapsed second seen by OnTick, so TimerWork runs only when that value
        /// changes.
        /// </summary>
        private int OldTime;
        private int CurTime;
        private string IniFileName = "";
        private Form2 cForm2;
        private Form3 cForm3;
        private String LogFileName = "";
        /// <summary>
        /// Pins waveBuffer while asynchronous playback reads it. It is freed only in StopWaveSound.
        /// </summary>
        private GCHandle gcHandle;
        private byte[] waveBuffer;

        // PlaySoundFlags
        public enum PlaySoundFlags
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
            SND_PURGE = 64,
            SND_APPLICATION = 128,
        }

        /// <summary>
        /// Plays a WAV image held in memory when given SND_MEMORY. A zero pointer with SND_PURGE
        /// stops playback.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern bool PlaySound(IntPtr pszSound, IntPtr hmod, PlaySoundFlags fdwSound);

        public Form1()
        {
            // Raises process priority, probably so the 20 ms timer and tones are less delayed by
            // other programs.
            Process p = Process.GetCurrentProcess();
            p.PriorityClass = System.Diagnostics.ProcessPriorityClass.AboveNormal;
            InitializeComponent();
            // Form2 must exist before any handler runs, because TimerWork, OnLap and OnSetReady
            // write to it unconditionally.
            cForm2 = new Form2();
            cForm2.pointer = this;
            cForm2.Show();
            setIniFileName();
            // Loading settings sets Time1/Time2.Text, which raises OnTime1Changed/OnTime2Changed
            // and parses the values back into the duration fields.
            readSettings();
            setLogFileName();
            writeLogs("starting the Application");

            Start1.ToolTipText = "start " + DurationTime1.ToString() + " sec match    (F1)";
            Start2.ToolTipText = "start " + DurationTime2.ToString() + " sec match    (F2)";
        }

        private void OnStart1(object sender, EventArgs e)
        {
            // Same flow as OnStart2 apart from which duration is used. Clearing the lap text and
            // restarting the count discards any running match.
            Timeout = DurationTime1;
            LapTime.Text = "";
            startTimeCount();
            writeLogs("starting Timer A (" + DurationTime1.ToString() + " sec)");
        }

        private void OnStart2(object sender, EventArgs e)
        {
            Timeout = DurationTime2;
            LapTime.Text = "";
            startTimeCount();
            writeLogs("starting Timer B (" + DurationTime2.ToString() + " sec)");
        }

        private void OnLap(object sender, EventArgs e)
        {
            // Laps are only recorded after the match has started. During the countdown or after a
            // reset, CurrentTime is 0 or less. Example: 125 gives 125/60 = 2 and 125%60 = 5, so
            // "2:05".
            if (0 < CurrentTime)
            {
                cForm2.visualizeLapTime(true);
                int iMinute = CurrentTime / 60;
                int iSeconds = CurrentTime % 60;
                string sTimer = iMinute.ToString() + ":" + iSeconds.ToString("D2");
                cForm2.writeLapTime(sTimer);
                LapTime.Text = sTimer;
                writeLogs("saving Lap Time (" + CurrentTime.ToString() + " sec)");
            }
        }

        private void OnStop(object sender, EventArgs e)
        {
            // Only the timer is disabled. CurrentTime and the displays keep the stopped value
            // until SetReady or a new start.
            timer1.Enabled = false;
            writeLogs("Timer stopped manually(" + CurrentTime.ToString() + " sec)");
        }

        private void OnSetReady(object sender, EventArgs e)
        {
            // Stops counting and resets both displays to "0:00". Any sound already playing is not
            // stopped here.
            timer1.Enabled = false;
            cForm2.visualizeReadyTime(false);
            cForm2.visualizeMainTime(true);
            cForm2.visualizeLapTime(false);
            cForm2.writeMainTime("0:00");
            MainTime.Text = "0:00";
            OldTime = 0;
            CurrentTime = 0;
            LapTime.Text = "";
            writeLogs("setting Ready");
        }

        private void OnControlEditing(object sender, EventArgs e)
        {
            // Time1.Visible is the toggle state; the second editor and both "sec" labels follow
            // it.
            if (Time1.Visible == false)
            {
                Time1.Visible = true;
                Time2.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                writeLogs("enabled Editing");
            }
            else
            {
                Time1.Visible = false;
                Time2.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
                writeLogs("disabled Editing");
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // At 0.4 opacity the form can be left over other windows while content behind it stays
            // visible.
            if (translucent.Checked == true)
            {
                this.Opacity = 0.4;
            }
            else
            {
                this.Opacity = 1.0;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys even when a child control has
        /// focus. F1–F5 call the same handlers as the toolbar buttons.
        /// </summary>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                OnStart1(sender, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                OnStart2(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                OnLap(sender, e);
            }
            else if (e.KeyCode == Keys.F4)
            {
                OnStop(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                OnSetReady(sender, e);
            }
            else if (e.KeyCode == Keys.F6)
            {
                // Setting TopMost briefly and pumping messages brings the window to the front
                // without leaving it always on top. Home and ToActive do the same.
                this.TopMost = true;
                System.Windows.Forms.Application.DoEvents();
                this.TopMost = false;
            }
            else if (e.KeyCode == Keys.Home)
            {
                this.TopMost = true;
                System.Windows.Forms.Application.DoEvents();
                this.TopMost = false;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the second display with the main form. The IsDisposed check skips a Form2
            // that has already been closed.
            if (!cForm2.IsDisposed)
            {
                cForm2.Close();
            }
            // The timer is stopped first, so no tick can start a new sound after StopWaveSound has
            // unpinned the buffer.
            timer1.Enabled = false;
            writeSettings();
            StopWaveSound();
            writeLogs("Terminating\n");
        }

        private void setIniFileName()
        {
            string sExe = Application.ExecutablePath;
            // Replaces the last three characters of the executable path, e.g. "RoboconTimer.exe"
            // becomes "RoboconTimer.ini".
            this.IniFileName = sExe.Remove(sExe.Length - 3, 3) + "ini";
        }

        private void readSettings()
        {
            // With no .ini file the field defaults stay in place. Any line containing "Time1=" or
            // "Time2=" is matched, and all occurrences of the key are removed before parsing.
            if (System.IO.File.Exists(IniFileName))
            {
                System.IO.StreamReader cReader = new System.IO.StreamReader(IniFileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
                string sLine;
                string sValue;
                while ((sLine = cReader.ReadLine()) != null)
                {
                    if (0 <= sLine.IndexOf("Time1="))
                    {
                        sValue = sLine.Replace("Time1=", "");
                        try
                        {
                            DurationTime1 = int.Parse(sValue);
                        }
                        catch
                        {
                            DurationTime1 = -1;
                        }
                    }
                    else if (0 <= sLine.IndexOf("Time2="))
                    {
                        sValue = sLine.Replace("Time2=", "");
                        try
                        {
                            DurationTime2 = int.Parse(sValue);
                        }
                        catch
                        {
                            DurationTime2 = -1;
                        }
                    }
                }
                cReader.Close();
            }
            // Copies the loaded durations into the edit boxes. These Text assignments trigger the
            // TextChanged handlers.
            Time1.Text = DurationTime1.ToString();
            Time2.Text = DurationTime2.ToString();
        }

        private void writeSettings()
        {
            // Overwrites the whole file with both keys in the format readSettings expects. An
            // invalid entry is saved as -1.
            System.IO.StreamWriter cWriter = new System.IO.StreamWriter(IniFileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
            cWriter.WriteLine("Time1=" + DurationTime1.ToString());
            cWriter.WriteLine("Time2=" + DurationTime2.ToString());
            cWriter.Close();
        }

        private void OnTime1Changed(object sender, EventArgs e)
        {
			try
			{
				// Runs on every keystroke, so partly typed or empty text is stored as -1 until it
				// parses. The tooltip shows the stored value.
				DurationTime1 = int.Parse(Time1.Text);
			}
			catch
			{
				DurationTime1 = -1;
			}
            Start1.ToolTipText = "start " + DurationTime1.ToString() + " sec match    (F1)";
        }

        private void OnTime2Changed(object sender, EventArgs e)
        {
			try
			{
				DurationTime2 = int.Parse(Time2.Text);
			}
			catch
			{
				DurationTime2 = -1;
			}
            Start2.ToolTipText = "start " + DurationTime2.ToString() + " sec match    (F2)";
        }

        private void startTimeCount()
        {
            // OldTime is 0 and CurrentTime is -5. The direct TimerWork call shows "5" at once. The
            // first tick after one second raises CurrentTime to -4.
            OrginTick = Environment.TickCount;
            OldTime = 0;
            CurrentTime = -5;
            timer1.Enabled = true;
            TimerWork();
            // No tone plays at -5, so this silent clip replaces any sound still playing from an
            // earlier match.
            Playsilence();
        }

        private void TimerWork()
        {
            // Only the first countdown step switches Form2 to the ready display. -5 and -4 are
            // silent, and -3 to -1 each play the 440 Hz tone.
            if (-5 == CurrentTime)
            {
                cForm2.visualizeReadyTime(true);
                cForm2.visualizeMainTime(false);
                cForm2.visualizeLapTime(false);
                int iCurrentTime = (0 - CurrentTime);
                cForm2.writeReadyTime(iCurrentTime.ToString());
                MainTime.Text = iCurrentTime.ToString();
            }
            else if (-4 == CurrentTime)
            {
                int iCurrentTime = (0 - CurrentTime);
                cForm2.writeReadyTime(iCurrentTime.ToString());
                MainTime.Text = iCurrentTime.ToString();
            }
            else if (CurrentTime < 0)
            {
                int iCurrentTime = (0 - CurrentTime);
                cForm2.writeReadyTime(iCurrentTime.ToString());
                MainTime.Text = iCurrentTime.ToString();
                PlayTone440();
            }
            else if (CurrentTime == 0)
            {
                // Switches Form2 from the ready number to the match time, and marks the start with
                // the 880 Hz tone.
                cForm2.visualizeReadyTime(false);
                cForm2.visualizeMainTime(true);
                int iMinute = CurrentTime / 60;
                int iSeconds = CurrentTime % 60;
                string sTimer = iMinute.ToString() + ":" + iSeconds.ToString("D2");
                cForm2.writeMainTime(sTimer);
                MainTime.Text = sTimer;
                PlayTone880();
                writeLogs("start; time = 0 sec");
            }
            else if (CurrentTime < (Timeout - 3))
            {
				// Minutes are taken modulo 10, matching the single minute digit of the m:ss
				// layout. 65 gives "1:05".
				int iMinute = (CurrentTime / 60) % 10;
                int iSeconds = CurrentTime % 60;
                string sTimer = iMinute.ToString() + ":" + iSeconds.ToString("D2");
                cForm2.writeMainTime(sTimer);
                MainTime.Text = sTimer;
            }
            else if (CurrentTime < Timeout)
            {
				int iMinute = (CurrentTime / 60) % 10;
                int iSeconds = CurrentTime % 60;
                string sTimer = iMinute.ToString() + ":" + iSeconds.ToString("D2");
                cForm2.writeMainTime(sTimer);
                MainTime.Text = sTimer;
                PlayTone440();
            }
            else
            {
				// CurrentTime has reached Timeout: the final time is shown, the 880 Hz tone plays
				// and the timer is disabled. With Timeout 180 this shows "3:00".
				int iMinute = (CurrentTime / 60) % 10;
                int iSeconds = CurrentTime % 60;
                string sTimer = iMinute.ToString() + ":" + iSeconds.ToString("D2");
                cForm2.writeMainTime(sTimer);
                MainTime.Text = sTimer;
                PlayTone880();
                timer1.Enabled = false;
                writeLogs("timeout; time = " + CurrentTime.ToString() + " sec");
            }
        }

        private void OnTick(object sender, EventArgs e)
        {
            Tick = Environment.TickCount;
            // Whole seconds since start, e.g. 5250 ms gives 5 and so CurrentTime 0. Ticks within
            // the same second are ignored, so each second is handled once.
            CurTime = (Tick - OrginTick) / 1000;
            if (CurTime != OldTime)
            {
                OldTime = CurTime;
                CurrentTime = CurTime - 5;
                TimerWork();
            }
        }

        private void setLogFileName()
        {
            this.LogFileName = Application.StartupPath + "\\" + "RoboconTimerLog.txt";
        }

        private void writeLogs(string log)
        {
            // Opens the log in append mode for each entry and closes it again. Each line is
            // prefixed with the current local date and time.
            System.IO.StreamWriter cWriter = new System.IO.StreamWriter(LogFileName, true, System.Text.Encoding.GetEncoding("Shift_JIS"));
            string buff = DateTime.Now + ": " + log;
            cWriter.WriteLine(buff);
            cWriter.Close();
        }

        public void PlayWaveSound(System.IO.Stream strm)
        {
            // Only one sound plays at a time. A previous sound is purged and its buffer unpinned
            // before the new one is loaded.
            if (this.waveBuffer != null)
            {
                StopWaveSound();
            }

            // バッファに読み込む
            this.waveBuffer = new byte[strm.Length];
            // Copies the whole WAV stream into memory. After this the caller may close the stream
            // while playback continues from the pinned buffer.
            strm.Read(this.waveBuffer, 0, this.waveBuffer.Length);

            // ハンドルを取得し、バッファのポインタを取得して再生する
            gcHandle = GCHandle.Alloc(this.waveBuffer, GCHandleType.Pinned);
            IntPtr ptrWaveData = gcHandle.AddrOfPinnedObject();
            PlaySound(ptrWaveData, IntPtr.Zero, PlaySoundFlags.SND_MEMORY | PlaySoundFlags.SND_ASYNC);
        }

        public void StopWaveSound()
        {
            if (this.waveBuffer == null)
            {
                return;
            }
            // Playback is stopped before the pin is released, so the sound API stops reading the
            // buffer before the garbage collector may move it.
            PlaySound(IntPtr.Zero, IntPtr.Zero, PlaySoundFlags.SND_PURGE);
            gcHandle.Free();
            this.waveBuffer = null;
        }

        private void PlayTone440()
        {
            // The caller owns the resource stream and closes it after PlayWaveSound has copied it.
            System.IO.Stream strm = Properties.Resources.tone440Hz;
            PlayWaveSound(strm);
            strm.Close();
        }

        private void PlayTone880()
        {
            System.IO.Stream strm = Properties.Resources.tone880Hz;
            PlayWaveSound(strm);
            strm.Close();
        }

        private void Playsilence()
        {
            System.IO.Stream strm = Properties.Resources.silence;
            PlayWaveSound(strm);
            strm.Close();
        }

        private void openAboutForm(object sender, EventArgs e)
        {
            // Shown modally and disposed right after it closes, so each About request creates a
            // new instance.
            cForm3 = new Form3();
            cForm3.ShowDialog();
            cForm3.Dispose();
        }

        private void OnClickExit(object sender, EventArgs e)
        {
            // Closing raises OnFormClosing, which saves settings and releases the sound buffer.
            Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        public void ToActive()
        {
            // Same bring-to-front sequence as the F6 and Home keys.
            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();
            this.TopMost = false;
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Shared by all toolbar buttons: a hand cursor while the pointer is over one, reset by
            // OnMouseLeave.
            this.Cursor = Cursors.Hand;
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

    }
}
