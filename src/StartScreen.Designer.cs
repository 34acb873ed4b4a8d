namespace Jewels
{
    partial class StartScreen
    {
        /// <summary>
        /// Designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer code

        /// <summary>
        /// Metoda pro podporu Designeru
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tBoxFile = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxTimeLimit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chBoxTimeLimit = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Načíst soubor:";
            // 
            // tBoxFile
            // 
            this.tBoxFile.Location = new System.Drawing.Point(110, 24);
            this.tBoxFile.Name = "tBoxFile";
            this.tBoxFile.Size = new System.Drawing.Size(184, 20);
            this.tBoxFile.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(285, 105);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Časový limit:";
            // 
            // tBoxTimeLimit
            // 
            this.tBoxTimeLimit.Location = new System.Drawing.Point(110, 50);
            this.tBoxTimeLimit.Name = "tBoxTimeLimit";
            this.tBoxTimeLimit.Size = new System.Drawing.Size(100, 20);
            this.tBoxTimeLimit.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "(min:sec)";
            // 
            // chBoxTimeLimit
            // 
            this.chBoxTimeLimit.AutoSize = true;
            this.chBoxTimeLimit.Checked = true;
            this.chBoxTimeLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxTimeLimit.Location = new System.Drawing.Point(15, 52);
            this.chBoxTimeLimit.Name = "chBoxTimeLimit";
            this.chBoxTimeLimit.Size = new System.Drawing.Size(15, 14);
            this.chBoxTimeLimit.TabIndex = 6;
            this.chBoxTimeLimit.UseVisualStyleBackColor = true;
            this.chBoxTimeLimit.CheckedChanged += new System.EventHandler(this.chBoxTimeLimit_CheckedChanged);
            // 
            // StartScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 135);
            this.Controls.Add(this.chBoxTimeLimit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBoxTimeLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.tBoxFile);
            this.Controls.Add(this.label1);
            this.Name = "StartScreen";
            this.Text = "Jewels";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBoxFile;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBoxTimeLimit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chBoxTimeLimit;
    }
}
