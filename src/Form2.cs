/*
 * Puts the match clock on a second window, with a large ready countdown and main time in the same
 * top area and a lap time strip below. Form1, reached through pointer, shows, hides and rewrites
 * each label through the public setters, and every key or click on this window is handed back to
 * that Form1.
 */
using System;
using System.Windows.Forms;

namespace RoboconTimer
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Must be set before any key press or click reaches this window, because both handlers
        /// call through it.
        /// </summary>
        public Form1 pointer;

        public Form2()
        {
            InitializeComponent();
        }

        public void visualizeReadyTime(bool bVisible)
        {
            ReadyTime.Visible = bVisible;
        }

        public void visualizeMainTime(bool bVisible)
        {
            MainTime.Visible = bVisible;
        }

        public void visualizeLapTime(bool bVisible)
        {
            LapTime.Visible = bVisible;
        }

        public void writeReadyTime(string sTime)
        {
            ReadyTime.Text = sTime;
        }

        public void writeMainTime(string sTime)
        {
            MainTime.Text = sTime;
        }

        public void writeLapTime(string sTime)
        {
            LapTime.Text = sTime;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            pointer.OnKeyDown(sender, e);
        }

        /// <summary>
        /// A click on the form or on any of its three labels lands here, since the designer wires
        /// all four to this handler.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            pointer.ToActive();
        }
    }
}
