namespace RoboconTimer
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Start1 = new System.Windows.Forms.ToolStripButton();
            this.Start2 = new System.Windows.Forms.ToolStripButton();
            this.Lap = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.SetReady = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.controlEditingSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.Time1 = new System.Windows.Forms.TextBox();
            this.Time2 = new System.Windows.Forms.TextBox();
            this.translucent = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.MainTime = new System.Windows.Forms.Label();
            this.LapTime = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Start1,
            this.Start2,
            this.Lap,
            this.Stop,
            this.SetReady,
            this.toolStripSeparator1,
            this.controlEditingSettings,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(438, 71);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Start1
            // 
            this.Start1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Start1.Image = ((System.Drawing.Image)(resources.GetObject("Start1.Image")));
            this.Start1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Start1.Name = "Start1";
            this.Start1.Size = new System.Drawing.Size(68, 68);
            this.Start1.Text = "Start1";
            this.Start1.ToolTipText = "start Duration Time A";
            this.Start1.Click += new System.EventHandler(this.OnStart1);
            this.Start1.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.Start1.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // Start2
            // 
            this.Start2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Start2.Image = ((System.Drawing.Image)(resources.GetObject("Start2.Image")));
            this.Start2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Start2.Name = "Start2";
            this.Start2.Size = new System.Drawing.Size(68, 68);
            this.Start2.Text = "Start2";
            this.Start2.ToolTipText = "start Duration Time B";
            this.Start2.Click += new System.EventHandler(this.OnStart2);
            this.Start2.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.Start2.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // Lap
            // 
            this.Lap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Lap.Image = ((System.Drawing.Image)(resources.GetObject("Lap.Image")));
            this.Lap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Lap.Name = "Lap";
            this.Lap.Size = new System.Drawing.Size(68, 68);
            this.Lap.Text = "Lap";
            this.Lap.ToolTipText = "save Lap Time and show it    (F3)";
            this.Lap.Click += new System.EventHandler(this.OnLap);
            this.Lap.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.Lap.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // Stop
            // 
            this.Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Stop.Image = ((System.Drawing.Image)(resources.GetObject("Stop.Image")));
            this.Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(68, 68);
            this.Stop.Text = "Stop";
            this.Stop.ToolTipText = "Stop Timer    (F4)";
            this.Stop.Click += new System.EventHandler(this.OnStop);
            this.Stop.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.Stop.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // SetReady
            // 
            this.SetReady.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetReady.Image = ((System.Drawing.Image)(resources.GetObject("SetReady.Image")));
            this.SetReady.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetReady.Name = "SetReady";
            this.SetReady.Size = new System.Drawing.Size(68, 68);
            this.SetReady.Text = "SetReady";
            this.SetReady.ToolTipText = "set Ready    (F5)";
            this.SetReady.Click += new System.EventHandler(this.OnSetReady);
            this.SetReady.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.SetReady.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 71);
            // 
            // controlEditingSettings
            // 
            this.controlEditingSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.controlEditingSettings.Image = ((System.Drawing.Image)(resources.GetObject("controlEditingSettings.Image")));
            this.controlEditingSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.controlEditingSettings.Name = "controlEditingSettings";
            this.controlEditingSettings.Size = new System.Drawing.Size(68, 68);
            this.controlEditingSettings.Text = "Open Editing Area";
            this.controlEditingSettings.Click += new System.EventHandler(this.OnControlEditing);
            this.controlEditingSettings.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.controlEditingSettings.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.Exit});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(13, 4);
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripDropDownButton1.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.toolStripDropDownButton1.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.openAboutForm);
            // 
            // Exit
            // 
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(152, 22);
            this.Exit.Text = "Exit";
            this.Exit.Click += new System.EventHandler(this.OnClickExit);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "sec";
            this.label1.Visible = false;
            // 
            // Time1
            // 
            this.Time1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Time1.Location = new System.Drawing.Point(19, 79);
            this.Time1.MaxLength = 10;
            this.Time1.Name = "Time1";
            this.Time1.Size = new System.Drawing.Size(41, 19);
            this.Time1.TabIndex = 3;
            this.Time1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Time1.Visible = false;
            this.Time1.TextChanged += new System.EventHandler(this.OnTime1Changed);
            // 
            // Time2
            // 
            this.Time2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Time2.Location = new System.Drawing.Point(84, 79);
            this.Time2.MaxLength = 10;
            this.Time2.Name = "Time2";
            this.Time2.Size = new System.Drawing.Size(41, 19);
            this.Time2.TabIndex = 4;
            this.Time2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Time2.Visible = false;
            this.Time2.TextChanged += new System.EventHandler(this.OnTime2Changed);
            // 
            // translucent
            // 
            this.translucent.AutoSize = true;
            this.translucent.Location = new System.Drawing.Point(343, 82);
            this.translucent.Name = "translucent";
            this.translucent.Size = new System.Drawing.Size(84, 16);
            this.translucent.TabIndex = 5;
            this.translucent.Text = "Translucent";
            this.translucent.UseVisualStyleBackColor = true;
            this.translucent.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.OnTick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(125, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "sec";
            this.label2.Visible = false;
            // 
            // MainTime
            // 
            this.MainTime.AutoSize = true;
            this.MainTime.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainTime.Location = new System.Drawing.Point(175, 74);
            this.MainTime.Name = "MainTime";
            this.MainTime.Size = new System.Drawing.Size(59, 27);
            this.MainTime.TabIndex = 7;
            this.MainTime.Text = "0:00";
            // 
            // LapTime
            // 
            this.LapTime.AutoSize = true;
            this.LapTime.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LapTime.Location = new System.Drawing.Point(241, 73);
            this.LapTime.Name = "LapTime";
            this.LapTime.Size = new System.Drawing.Size(43, 19);
            this.LapTime.TabIndex = 8;
            this.LapTime.Text = "0:00";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(438, 104);
            this.Controls.Add(this.LapTime);
            this.Controls.Add(this.MainTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.translucent);
            this.Controls.Add(this.Time2);
            this.Controls.Add(this.Time1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Robocon Timer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDown);
			this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Start1;
        private System.Windows.Forms.ToolStripButton Start2;
        private System.Windows.Forms.ToolStripButton Lap;
        private System.Windows.Forms.ToolStripButton Stop;
        private System.Windows.Forms.ToolStripButton SetReady;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Time1;
        private System.Windows.Forms.TextBox Time2;
        private System.Windows.Forms.CheckBox translucent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton controlEditingSettings;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit;
        private System.Windows.Forms.Label MainTime;
        private System.Windows.Forms.Label LapTime;

    }
}
