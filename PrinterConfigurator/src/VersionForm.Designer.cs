namespace PrinterConfigurator
{
    partial class VersionForm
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
            this.groupBoxLatest = new System.Windows.Forms.GroupBox();
            this.panelLatest = new System.Windows.Forms.Panel();
            this.groupBoxPrevious = new System.Windows.Forms.GroupBox();
            this.panelPrevious = new System.Windows.Forms.Panel();
            this.groupBoxLatest.SuspendLayout();
            this.groupBoxPrevious.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLatest
            // 
            this.groupBoxLatest.Controls.Add(this.panelLatest);
            this.groupBoxLatest.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxLatest.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLatest.Name = "groupBoxLatest";
            this.groupBoxLatest.Size = new System.Drawing.Size(434, 100);
            this.groupBoxLatest.TabIndex = 0;
            this.groupBoxLatest.TabStop = false;
            this.groupBoxLatest.Text = "Latest version";
            // 
            // panelLatest
            // 
            this.panelLatest.AutoScroll = true;
            this.panelLatest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLatest.Name = "panelLatest";
            this.panelLatest.TabIndex = 0;
            // 
            // groupBoxPrevious
            // 
            this.groupBoxPrevious.Controls.Add(this.panelPrevious);
            this.groupBoxPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPrevious.Location = new System.Drawing.Point(0, 100);
            this.groupBoxPrevious.Name = "groupBoxPrevious";
            this.groupBoxPrevious.Size = new System.Drawing.Size(434, 261);
            this.groupBoxPrevious.TabIndex = 1;
            this.groupBoxPrevious.TabStop = false;
            this.groupBoxPrevious.Text = "Previous versions";
            // 
            // panelPrevious
            // 
            this.panelPrevious.AutoScroll = true;
            this.panelPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrevious.Name = "panelPrevious";
            this.panelPrevious.TabIndex = 0;
            // 
            // VersionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 361);
            this.Controls.Add(this.groupBoxPrevious);
            this.Controls.Add(this.groupBoxLatest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select firmware version";
            this.groupBoxLatest.ResumeLayout(false);
            this.groupBoxPrevious.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxLatest;
        private System.Windows.Forms.Panel panelLatest;
        private System.Windows.Forms.GroupBox groupBoxPrevious;
        private System.Windows.Forms.Panel panelPrevious;
    }
}
