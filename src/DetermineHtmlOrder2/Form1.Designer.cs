namespace DetermineHtmlOrder2
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbFilenamePrefix = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.tbBestPermutation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbFilenamePrefix
            // 
            this.tbFilenamePrefix.Location = new System.Drawing.Point(142, 33);
            this.tbFilenamePrefix.Name = "tbFilenamePrefix";
            this.tbFilenamePrefix.Size = new System.Drawing.Size(117, 22);
            this.tbFilenamePrefix.TabIndex = 0;
            this.tbFilenamePrefix.Text = "portions";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Filename Prefix";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(15, 80);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tbBestPermutation
            // 
            this.tbBestPermutation.Location = new System.Drawing.Point(12, 153);
            this.tbBestPermutation.Multiline = true;
            this.tbBestPermutation.Name = "tbBestPermutation";
            this.tbBestPermutation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbBestPermutation.Size = new System.Drawing.Size(244, 193);
            this.tbBestPermutation.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Best Permutation:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 399);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbBestPermutation);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFilenamePrefix);
            this.Name = "Form1";
            this.Text = "Determine HTML Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbFilenamePrefix;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox tbBestPermutation;
        private System.Windows.Forms.Label label2;
    }
}
