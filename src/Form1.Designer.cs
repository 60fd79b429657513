namespace OEMInfoSet
{
	partial class Form1
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.oemImagePanel = new System.Windows.Forms.Panel();
			this.infoGroup = new System.Windows.Forms.GroupBox();
			this.supportTextBox = new System.Windows.Forms.TextBox();
			this.supportLabel = new System.Windows.Forms.Label();
			this.modelTextBox = new System.Windows.Forms.TextBox();
			this.modelLabel = new System.Windows.Forms.Label();
			this.vendorTextBox = new System.Windows.Forms.TextBox();
			this.vendorLabel = new System.Windows.Forms.Label();
			this.clearImageButton = new System.Windows.Forms.Button();
			this.saveImageButton = new System.Windows.Forms.Button();
			this.backupButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.logBox = new System.Windows.Forms.TextBox();
			this.loadImageButton = new System.Windows.Forms.Button();
			this.loadButton = new System.Windows.Forms.Button();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.subtitleLabel = new System.Windows.Forms.Label();
			this.infoGroup.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// oemImagePanel
			// 
			this.oemImagePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.oemImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.oemImagePanel.Location = new System.Drawing.Point(14, 59);
			this.oemImagePanel.Name = "oemImagePanel";
			this.oemImagePanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.oemImagePanel.Size = new System.Drawing.Size(180, 120);
			this.oemImagePanel.TabIndex = 1;
			// 
			// infoGroup
			// 
			this.infoGroup.Controls.Add(this.supportTextBox);
			this.infoGroup.Controls.Add(this.supportLabel);
			this.infoGroup.Controls.Add(this.modelTextBox);
			this.infoGroup.Controls.Add(this.modelLabel);
			this.infoGroup.Controls.Add(this.vendorTextBox);
			this.infoGroup.Controls.Add(this.vendorLabel);
			this.infoGroup.Location = new System.Drawing.Point(215, 59);
			this.infoGroup.Name = "infoGroup";
			this.infoGroup.Size = new System.Drawing.Size(281, 265);
			this.infoGroup.TabIndex = 2;
			this.infoGroup.TabStop = false;
			this.infoGroup.Text = "Manufacturer Info";
			// 
			// supportTextBox
			// 
			this.supportTextBox.Location = new System.Drawing.Point(9, 108);
			this.supportTextBox.Multiline = true;
			this.supportTextBox.Name = "supportTextBox";
			this.supportTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.supportTextBox.Size = new System.Drawing.Size(266, 151);
			this.supportTextBox.TabIndex = 5;
			this.supportTextBox.WordWrap = false;
			// 
			// supportLabel
			// 
			this.supportLabel.AutoSize = true;
			this.supportLabel.Location = new System.Drawing.Point(6, 92);
			this.supportLabel.Name = "supportLabel";
			this.supportLabel.Size = new System.Drawing.Size(111, 13);
			this.supportLabel.TabIndex = 4;
			this.supportLabel.Text = "Support Information ---";
			// 
			// modelTextBox
			// 
			this.modelTextBox.Location = new System.Drawing.Point(9, 70);
			this.modelTextBox.Name = "modelTextBox";
			this.modelTextBox.Size = new System.Drawing.Size(266, 20);
			this.modelTextBox.TabIndex = 3;
			// 
			// modelLabel
			// 
			this.modelLabel.AutoSize = true;
			this.modelLabel.Location = new System.Drawing.Point(6, 54);
			this.modelLabel.Name = "modelLabel";
			this.modelLabel.Size = new System.Drawing.Size(48, 13);
			this.modelLabel.TabIndex = 2;
			this.modelLabel.Text = "Model ---";
			// 
			// vendorTextBox
			// 
			this.vendorTextBox.Location = new System.Drawing.Point(9, 32);
			this.vendorTextBox.Name = "vendorTextBox";
			this.vendorTextBox.Size = new System.Drawing.Size(266, 20);
			this.vendorTextBox.TabIndex = 1;
			// 
			// vendorLabel
			// 
			this.vendorLabel.AutoSize = true;
			this.vendorLabel.Location = new System.Drawing.Point(6, 16);
			this.vendorLabel.Name = "vendorLabel";
			this.vendorLabel.Size = new System.Drawing.Size(82, 13);
			this.vendorLabel.TabIndex = 0;
			this.vendorLabel.Text = "Manufacturer ---";
			// 
			// clearImageButton
			// 
			this.clearImageButton.Location = new System.Drawing.Point(78, 185);
			this.clearImageButton.Name = "clearImageButton";
			this.clearImageButton.Size = new System.Drawing.Size(52, 23);
			this.clearImageButton.TabIndex = 3;
			this.clearImageButton.Text = "Clear";
			this.clearImageButton.UseVisualStyleBackColor = true;
			this.clearImageButton.Click += new System.EventHandler(this.clearImageButton_Click);
			// 
			// saveImageButton
			// 
			this.saveImageButton.Location = new System.Drawing.Point(142, 185);
			this.saveImageButton.Name = "saveImageButton";
			this.saveImageButton.Size = new System.Drawing.Size(53, 23);
			this.saveImageButton.TabIndex = 4;
			this.saveImageButton.Text = "Save";
			this.saveImageButton.UseVisualStyleBackColor = true;
			this.saveImageButton.Click += new System.EventHandler(this.saveImageButton_Click);
			// 
			// backupButton
			// 
			this.backupButton.Location = new System.Drawing.Point(113, 272);
			this.backupButton.Name = "backupButton";
			this.backupButton.Size = new System.Drawing.Size(81, 23);
			this.backupButton.TabIndex = 0;
			this.backupButton.Text = "Save Settings";
			this.backupButton.UseVisualStyleBackColor = true;
			this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(12, 301);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(183, 23);
			this.saveButton.TabIndex = 0;
			this.saveButton.Text = "Save";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// logBox
			// 
			this.logBox.Location = new System.Drawing.Point(12, 214);
			this.logBox.Multiline = true;
			this.logBox.Name = "logBox";
			this.logBox.ReadOnly = true;
			this.logBox.Size = new System.Drawing.Size(183, 52);
			this.logBox.TabIndex = 0;
			this.logBox.TabStop = false;
			this.logBox.Text = "OEMInfoSet v1 by fenveno.";
			// 
			// loadImageButton
			// 
			this.loadImageButton.Location = new System.Drawing.Point(12, 185);
			this.loadImageButton.Name = "loadImageButton";
			this.loadImageButton.Size = new System.Drawing.Size(53, 23);
			this.loadImageButton.TabIndex = 5;
			this.loadImageButton.Text = "Load";
			this.loadImageButton.UseVisualStyleBackColor = true;
			this.loadImageButton.Click += new System.EventHandler(this.loadImageButton_Click);
			// 
			// loadButton
			// 
			this.loadButton.Location = new System.Drawing.Point(12, 272);
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new System.Drawing.Size(81, 23);
			this.loadButton.TabIndex = 6;
			this.loadButton.Text = "Load Settings";
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
			// 
			// titlePanel
			// 
			this.titlePanel.BackgroundImage = global::OEMInfoSet.Properties.Resources.bg;
			this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.titlePanel.Controls.Add(this.titleLabel);
			this.titlePanel.Controls.Add(this.subtitleLabel);
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(510, 46);
			this.titlePanel.TabIndex = 0;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.titleLabel.Location = new System.Drawing.Point(9, 6);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(132, 30);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "OEMInfoSet";
			// 
			// subtitleLabel
			// 
			this.subtitleLabel.AutoSize = true;
			this.subtitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.subtitleLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.subtitleLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.subtitleLabel.Location = new System.Drawing.Point(147, 19);
			this.subtitleLabel.Name = "subtitleLabel";
			this.subtitleLabel.Size = new System.Drawing.Size(317, 13);
			this.subtitleLabel.TabIndex = 2;
			this.subtitleLabel.Text = "Changes Windows XP\'s system properties OEM Information";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(508, 332);
			this.Controls.Add(this.loadButton);
			this.Controls.Add(this.loadImageButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.backupButton);
			this.Controls.Add(this.clearImageButton);
			this.Controls.Add(this.infoGroup);
			this.Controls.Add(this.oemImagePanel);
			this.Controls.Add(this.titlePanel);
			this.Controls.Add(this.logBox);
			this.Controls.Add(this.saveImageButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(514, 364);
			this.MinimumSize = new System.Drawing.Size(514, 364);
			this.Name = "Form1";
			this.Text = "OEMInfoSet";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.infoGroup.ResumeLayout(false);
			this.infoGroup.PerformLayout();
			this.titlePanel.ResumeLayout(false);
			this.titlePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Panel oemImagePanel;
		private System.Windows.Forms.GroupBox infoGroup;
		private System.Windows.Forms.Button clearImageButton;
		private System.Windows.Forms.Button saveImageButton;
		private System.Windows.Forms.Button backupButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.TextBox logBox;
		private System.Windows.Forms.Button loadImageButton;
		private System.Windows.Forms.TextBox vendorTextBox;
		private System.Windows.Forms.Label vendorLabel;
		private System.Windows.Forms.TextBox modelTextBox;
		private System.Windows.Forms.Label modelLabel;
		private System.Windows.Forms.TextBox supportTextBox;
		private System.Windows.Forms.Label supportLabel;
		private System.Windows.Forms.Label subtitleLabel;
		private System.Windows.Forms.Button loadButton;
	}
}
