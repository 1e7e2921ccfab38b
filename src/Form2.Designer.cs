namespace RoboconTimer
{
    partial class Form2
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
            this.ReadyTime = new System.Windows.Forms.Label();
            this.MainTime = new System.Windows.Forms.Label();
            this.LapTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ReadyTime
            // 
            this.ReadyTime.Font = new System.Drawing.Font("MS UI Gothic", 150F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ReadyTime.ForeColor = System.Drawing.Color.Yellow;
            this.ReadyTime.Location = new System.Drawing.Point(0, 0);
            this.ReadyTime.Name = "ReadyTime";
            this.ReadyTime.Size = new System.Drawing.Size(640, 260);
            this.ReadyTime.TabIndex = 0;
            this.ReadyTime.Text = "5";
            this.ReadyTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReadyTime.Visible = false;
            this.ReadyTime.Click += new System.EventHandler(this.OnClick);
            // 
            // MainTime
            // 
            this.MainTime.Font = new System.Drawing.Font("MS UI Gothic", 120F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainTime.ForeColor = System.Drawing.Color.White;
            this.MainTime.Location = new System.Drawing.Point(0, 0);
            this.MainTime.Name = "MainTime";
            this.MainTime.Size = new System.Drawing.Size(640, 260);
            this.MainTime.TabIndex = 1;
            this.MainTime.Text = "0:00";
            this.MainTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MainTime.Click += new System.EventHandler(this.OnClick);
            // 
            // LapTime
            // 
            this.LapTime.Font = new System.Drawing.Font("MS UI Gothic", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LapTime.ForeColor = System.Drawing.Color.Cyan;
            this.LapTime.Location = new System.Drawing.Point(0, 260);
            this.LapTime.Name = "LapTime";
            this.LapTime.Size = new System.Drawing.Size(640, 100);
            this.LapTime.TabIndex = 2;
            this.LapTime.Text = "0:00";
            this.LapTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LapTime.Visible = false;
            this.LapTime.Click += new System.EventHandler(this.OnClick);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.LapTime);
            this.Controls.Add(this.MainTime);
            this.Controls.Add(this.ReadyTime);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 180);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Robocon Timer";
            this.Click += new System.EventHandler(this.OnClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ReadyTime;
        private System.Windows.Forms.Label MainTime;
        private System.Windows.Forms.Label LapTime;
    }
}
