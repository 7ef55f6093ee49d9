namespace DataConversion
{
    partial class ScriptRunner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.totalProgressBar = new System.Windows.Forms.ProgressBar();
            this.SubscriptProgressBar = new System.Windows.Forms.ProgressBar();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.SubScriptDetailedMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.totalProgressBar.Location = new System.Drawing.Point(12, 12);
            this.totalProgressBar.Name = "totalProgressBar";
            this.totalProgressBar.Size = new System.Drawing.Size(460, 23);
            this.totalProgressBar.TabIndex = 0;
            this.SubscriptProgressBar.Location = new System.Drawing.Point(12, 45);
            this.SubscriptProgressBar.Name = "SubscriptProgressBar";
            this.SubscriptProgressBar.Size = new System.Drawing.Size(460, 23);
            this.SubscriptProgressBar.TabIndex = 1;
            this.MessageLabel.Location = new System.Drawing.Point(12, 75);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(460, 20);
            this.MessageLabel.TabIndex = 2;
            this.SubScriptDetailedMessage.Location = new System.Drawing.Point(12, 100);
            this.SubScriptDetailedMessage.Name = "SubScriptDetailedMessage";
            this.SubScriptDetailedMessage.Size = new System.Drawing.Size(460, 40);
            this.SubScriptDetailedMessage.TabIndex = 3;
            this.SubScriptDetailedMessage.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 150);
            this.Controls.Add(this.SubScriptDetailedMessage);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.SubscriptProgressBar);
            this.Controls.Add(this.totalProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ScriptRunner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Updating the design database";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ProgressBar totalProgressBar;
        public System.Windows.Forms.ProgressBar SubscriptProgressBar;
        public System.Windows.Forms.Label MessageLabel;
        public System.Windows.Forms.Label SubScriptDetailedMessage;
    }
}
