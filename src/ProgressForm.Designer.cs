namespace DorneVo
{
    partial class ProgressForm
    {
        /// <summary>
        /// Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.prgbGroupImport = new System.Windows.Forms.ProgressBar();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // prgbGroupImport
            // 
            this.prgbGroupImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.prgbGroupImport.Location = new System.Drawing.Point(12, 12);
            this.prgbGroupImport.Name = "prgbGroupImport";
            this.prgbGroupImport.Size = new System.Drawing.Size(365, 31);
            this.prgbGroupImport.TabIndex = 7;
            // 
            // lblProcessing
            // 
            this.lblProcessing.AutoSize = true;
            this.lblProcessing.Location = new System.Drawing.Point(157, 57);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(69, 12);
            this.lblProcessing.TabIndex = 8;
            this.lblProcessing.Text = "Processing. . .";
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 82);
            this.Controls.Add(this.lblProcessing);
            this.Controls.Add(this.prgbGroupImport);
            this.Name = "ProgressForm";
            this.Text = "ProgressForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar prgbGroupImport;
        private System.Windows.Forms.Label lblProcessing;
    }
}
