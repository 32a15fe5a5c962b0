namespace Sellera.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Button selleraButton;
        private System.Windows.Forms.Label lineSplit;
        private MetroFramework.Controls.MetroTabPage manualControlTabPage;
        private MetroFramework.Controls.MetroTabPage analogTuneTabPage;
        private MetroFramework.Controls.MetroTabPage gprsTabPage;
        public MetroFramework.Controls.MetroTabPage macrosTabPage;
        private MetroFramework.Controls.MetroTabPage programTabPage;
        public MetroFramework.Controls.MetroTabControl tabControl;
        public Sellera.ControlOverrides.MetroTextBoxItalicPrompt supervisorTextBox;
        public MetroFramework.Controls.MetroLabel supervisorLabel;
        public Sellera.ControlOverrides.MetroTextBoxItalicPrompt pinTextBox;
        public MetroFramework.Controls.MetroLabel pinLabel;
        private System.Windows.Forms.PictureBox signalImage;
        public MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button restartButton;
        private System.Windows.Forms.Button peripheralButton;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lineSplit = new System.Windows.Forms.Label();
            this.manualControlTabPage = new MetroFramework.Controls.MetroTabPage();
            this.analogTuneTabPage = new MetroFramework.Controls.MetroTabPage();
            this.gprsTabPage = new MetroFramework.Controls.MetroTabPage();
            this.macrosTabPage = new MetroFramework.Controls.MetroTabPage();
            this.programTabPage = new MetroFramework.Controls.MetroTabPage();
            this.tabControl = new MetroFramework.Controls.MetroTabControl();
            this.supervisorLabel = new MetroFramework.Controls.MetroLabel();
            this.pinLabel = new MetroFramework.Controls.MetroLabel();
            this.pinTextBox = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.supervisorTextBox = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.exportButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.signalImage = new System.Windows.Forms.PictureBox();
            this.selleraButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.restartButton = new System.Windows.Forms.Button();
            this.peripheralButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.signalImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lineSplit
            // 
            this.lineSplit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lineSplit.BackColor = System.Drawing.Color.LightGray;
            this.lineSplit.Location = new System.Drawing.Point(11, 550);
            this.lineSplit.Name = "lineSplit";
            this.lineSplit.Size = new System.Drawing.Size(922, 3);
            this.lineSplit.TabIndex = 38;
            // 
            // manualControlTabPage
            // 
            this.manualControlTabPage.HorizontalScrollbarBarColor = true;
            this.manualControlTabPage.Location = new System.Drawing.Point(4, 35);
            this.manualControlTabPage.Name = "manualControlTabPage";
            this.manualControlTabPage.Size = new System.Drawing.Size(921, 445);
            this.manualControlTabPage.TabIndex = 8;
            this.manualControlTabPage.Text = "Testing";
            this.manualControlTabPage.VerticalScrollbarBarColor = true;
            // 
            // analogTuneTabPage
            // 
            this.analogTuneTabPage.HorizontalScrollbarBarColor = true;
            this.analogTuneTabPage.Location = new System.Drawing.Point(4, 35);
            this.analogTuneTabPage.Name = "analogTuneTabPage";
            this.analogTuneTabPage.Size = new System.Drawing.Size(921, 445);
            this.analogTuneTabPage.TabIndex = 10;
            this.analogTuneTabPage.Text = "Analog Tune";
            this.analogTuneTabPage.VerticalScrollbarBarColor = true;
            // 
            // gprsTabPage
            // 
            this.gprsTabPage.HorizontalScrollbarBarColor = true;
            this.gprsTabPage.Location = new System.Drawing.Point(4, 35);
            this.gprsTabPage.Name = "gprsTabPage";
            this.gprsTabPage.Size = new System.Drawing.Size(921, 445);
            this.gprsTabPage.TabIndex = 9;
            this.gprsTabPage.Text = "GPRS";
            this.gprsTabPage.VerticalScrollbarBarColor = true;
            // 
            // macrosTabPage
            // 
            this.macrosTabPage.HorizontalScrollbarBarColor = true;
            this.macrosTabPage.Location = new System.Drawing.Point(4, 35);
            this.macrosTabPage.Name = "macrosTabPage";
            this.macrosTabPage.Size = new System.Drawing.Size(921, 445);
            this.macrosTabPage.TabIndex = 4;
            this.macrosTabPage.Text = "Macros";
            this.macrosTabPage.UseVisualStyleBackColor = true;
            this.macrosTabPage.VerticalScrollbarBarColor = true;
            // 
            // programTabPage
            // 
            this.programTabPage.HorizontalScrollbarBarColor = true;
            this.programTabPage.Location = new System.Drawing.Point(4, 35);
            this.programTabPage.Name = "programTabPage";
            this.programTabPage.Size = new System.Drawing.Size(921, 445);
            this.programTabPage.TabIndex = 6;
            this.programTabPage.Text = "Program";
            this.programTabPage.UseVisualStyleBackColor = true;
            this.programTabPage.VerticalScrollbarBarColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.programTabPage);
            this.tabControl.Controls.Add(this.macrosTabPage);
            this.tabControl.Controls.Add(this.gprsTabPage);
            this.tabControl.Location = new System.Drawing.Point(6, 63);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(929, 484);
            this.tabControl.TabIndex = 0;
            // 
            // supervisorLabel
            // 
            this.supervisorLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.supervisorLabel.Location = new System.Drawing.Point(639, 601);
            this.supervisorLabel.Name = "supervisorLabel";
            this.supervisorLabel.Size = new System.Drawing.Size(77, 29);
            this.supervisorLabel.TabIndex = 40;
            this.supervisorLabel.Text = "Supervisor:";
            this.supervisorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.supervisorLabel, "Available from v4.6 onwards");
            // 
            // pinLabel
            // 
            this.pinLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pinLabel.Location = new System.Drawing.Point(546, 601);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(40, 29);
            this.pinLabel.TabIndex = 42;
            this.pinLabel.Text = "PIN:";
            this.pinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.pinLabel, "Available from v4.6 onwards");
            // 
            // pinTextBox
            // 
            this.pinTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pinTextBox.BackColor = System.Drawing.Color.White;
            this.pinTextBox.CustomBackground = true;
            this.pinTextBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.pinTextBox.Location = new System.Drawing.Point(592, 601);
            this.pinTextBox.MaxLength = 4;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(41, 29);
            this.pinTextBox.TabIndex = 41;
            this.toolTip1.SetToolTip(this.pinTextBox, "Available from v4.6 onwards");
            // 
            // supervisorTextBox
            // 
            this.supervisorTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.supervisorTextBox.BackColor = System.Drawing.Color.White;
            this.supervisorTextBox.CustomBackground = true;
            this.supervisorTextBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.supervisorTextBox.Location = new System.Drawing.Point(722, 601);
            this.supervisorTextBox.Name = "supervisorTextBox";
            this.supervisorTextBox.Size = new System.Drawing.Size(120, 29);
            this.supervisorTextBox.TabIndex = 39;
            this.supervisorTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Sellera.Helpers.KeyPressHandlers.Phone_KeyPress);
            this.toolTip1.SetToolTip(this.supervisorTextBox, "Available from v4.6 onwards");
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.metroLabel1.Location = new System.Drawing.Point(847, 601);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(49, 29);
            this.metroLabel1.TabIndex = 229;
            this.metroLabel1.Text = "Signal:";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.metroLabel1, "Available from v4.6 onwards");
            // 
            // exportButton
            // 
            this.exportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.exportButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.exportButton.FlatAppearance.BorderSize = 0;
            this.exportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exportButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.exportButton.ForeColor = System.Drawing.Color.White;
            this.exportButton.Image = Sellera.Properties.Resources.ic_export;
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(365, 597);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(170, 35);
            this.exportButton.TabIndex = 34;
            this.exportButton.Text = "Save File";
            this.exportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.exportButton.UseVisualStyleBackColor = false;
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // importButton
            // 
            this.importButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.importButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.importButton.FlatAppearance.BorderSize = 0;
            this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.importButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.importButton.ForeColor = System.Drawing.Color.White;
            this.importButton.Image = Sellera.Properties.Resources.ic_import;
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importButton.Location = new System.Drawing.Point(189, 597);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(170, 35);
            this.importButton.TabIndex = 33;
            this.importButton.Text = "Load File";
            this.importButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.importButton.UseVisualStyleBackColor = false;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // signalImage
            // 
            this.signalImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.signalImage.BackgroundImage = Sellera.Properties.Resources.ic_no_signal;
            this.signalImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.signalImage.Location = new System.Drawing.Point(902, 603);
            this.signalImage.Name = "signalImage";
            this.signalImage.Size = new System.Drawing.Size(24, 24);
            this.signalImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.signalImage.TabIndex = 44;
            this.signalImage.TabStop = false;
            this.toolTip1.SetToolTip(this.signalImage, "Available from v4.6 onwards");
            // 
            // selleraButton
            // 
            this.selleraButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.selleraButton.FlatAppearance.BorderSize = 0;
            this.selleraButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selleraButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.selleraButton.ForeColor = System.Drawing.Color.White;
            this.selleraButton.Image = Sellera.Properties.Resources.ic_refresh_white;
            this.selleraButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.selleraButton.Location = new System.Drawing.Point(14, 597);
            this.selleraButton.Name = "selleraButton";
            this.selleraButton.Size = new System.Drawing.Size(169, 35);
            this.selleraButton.TabIndex = 37;
            this.selleraButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.selleraButton.Click += new System.EventHandler(this.SelleraButton_Click);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoPictureBox.Location = new System.Drawing.Point(722, 27);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(209, 30);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 26;
            this.logoPictureBox.TabStop = false;
            // 
            // clearButton
            // 
            this.clearButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.clearButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.clearButton.FlatAppearance.BorderSize = 0;
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clearButton.ForeColor = System.Drawing.Color.White;
            this.clearButton.Image = Sellera.Properties.Resources.ic_delete_white;
            this.clearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearButton.Location = new System.Drawing.Point(190, 556);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(171, 35);
            this.clearButton.TabIndex = 235;
            this.clearButton.Text = "Delete Data";
            this.clearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.Image = Sellera.Properties.Resources.ic_saving;
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton.Location = new System.Drawing.Point(14, 556);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(170, 35);
            this.saveButton.TabIndex = 234;
            this.saveButton.Text = "Save Data";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.refreshButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.refreshButton.FlatAppearance.BorderSize = 0;
            this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.refreshButton.ForeColor = System.Drawing.Color.White;
            this.refreshButton.Image = Sellera.Properties.Resources.ic_refresh_white;
            this.refreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.refreshButton.Location = new System.Drawing.Point(365, 556);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(170, 35);
            this.refreshButton.TabIndex = 233;
            this.refreshButton.Text = "Reload Data";
            this.refreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // restartButton
            // 
            this.restartButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.restartButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.restartButton.FlatAppearance.BorderSize = 0;
            this.restartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.restartButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.restartButton.ForeColor = System.Drawing.Color.White;
            this.restartButton.Image = Sellera.Properties.Resources.ic_restart;
            this.restartButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.restartButton.Location = new System.Drawing.Point(542, 556);
            this.restartButton.Name = "restartButton";
            this.restartButton.Size = new System.Drawing.Size(170, 35);
            this.restartButton.TabIndex = 232;
            this.restartButton.Text = "Restart";
            this.restartButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.restartButton.UseVisualStyleBackColor = false;
            this.restartButton.Click += new System.EventHandler(this.RestartButton_Click);
            // 
            // peripheralButton
            // 
            this.peripheralButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.peripheralButton.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.peripheralButton.FlatAppearance.BorderSize = 0;
            this.peripheralButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.peripheralButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.peripheralButton.ForeColor = System.Drawing.Color.White;
            this.peripheralButton.Image = Sellera.Properties.Resources.ic_refresh_white;
            this.peripheralButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.peripheralButton.Location = new System.Drawing.Point(718, 556);
            this.peripheralButton.Name = "peripheralButton";
            this.peripheralButton.Size = new System.Drawing.Size(211, 35);
            this.peripheralButton.TabIndex = 231;
            this.peripheralButton.Text = "Analog Peripherals: 0";
            this.peripheralButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.peripheralButton.UseVisualStyleBackColor = false;
            this.peripheralButton.Click += new System.EventHandler(this.PeripheralButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(943, 640);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.restartButton);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.peripheralButton);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.signalImage);
            this.Controls.Add(this.pinTextBox);
            this.Controls.Add(this.pinLabel);
            this.Controls.Add(this.supervisorTextBox);
            this.Controls.Add(this.supervisorLabel);
            this.Controls.Add(this.selleraButton);
            this.Controls.Add(this.lineSplit);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.logoPictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(943, 2000);
            this.MinimumSize = new System.Drawing.Size(943, 640);
            this.Name = "MainForm";
            this.Text = "Sellera+ Configuration Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.signalImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
