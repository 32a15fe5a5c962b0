namespace Sellera.CustomTabs
{
    partial class TestingTabContent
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
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.peripheralPanel = new MetroFramework.Controls.MetroPanel();
            this.columnSplitter2 = new MetroFramework.Controls.MetroLabel();
            this.columnSplitter1 = new MetroFramework.Controls.MetroLabel();
            this.analogLabel = new MetroFramework.Controls.MetroLabel();
            this.inputLabel = new MetroFramework.Controls.MetroLabel();
            this.outputLabel = new MetroFramework.Controls.MetroLabel();
            this.peripheralsLabel = new MetroFramework.Controls.MetroLabel();
            this.input4Label = new MetroFramework.Controls.MetroLabel();
            this.input4Toggle = new Sellera.CustomControls.ToggleControl();
            this.input3Toggle = new Sellera.CustomControls.ToggleControl();
            this.input3Label = new MetroFramework.Controls.MetroLabel();
            this.input2Toggle = new Sellera.CustomControls.ToggleControl();
            this.input2Label = new MetroFramework.Controls.MetroLabel();
            this.input1Toggle = new Sellera.CustomControls.ToggleControl();
            this.input1Label = new MetroFramework.Controls.MetroLabel();
            this.output2Toggle = new Sellera.CustomControls.ToggleControl();
            this.output2Label = new MetroFramework.Controls.MetroLabel();
            this.output1Toggle = new Sellera.CustomControls.ToggleControl();
            this.output1Label = new MetroFramework.Controls.MetroLabel();
            this.selleraLabel = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.Controls.Add(this.peripheralPanel);
            this.metroPanel1.Controls.Add(this.columnSplitter2);
            this.metroPanel1.Controls.Add(this.columnSplitter1);
            this.metroPanel1.Controls.Add(this.analogLabel);
            this.metroPanel1.Controls.Add(this.inputLabel);
            this.metroPanel1.Controls.Add(this.outputLabel);
            this.metroPanel1.Controls.Add(this.peripheralsLabel);
            this.metroPanel1.Controls.Add(this.input4Label);
            this.metroPanel1.Controls.Add(this.input4Toggle);
            this.metroPanel1.Controls.Add(this.input3Toggle);
            this.metroPanel1.Controls.Add(this.input3Label);
            this.metroPanel1.Controls.Add(this.input2Toggle);
            this.metroPanel1.Controls.Add(this.input2Label);
            this.metroPanel1.Controls.Add(this.input1Toggle);
            this.metroPanel1.Controls.Add(this.input1Label);
            this.metroPanel1.Controls.Add(this.output2Toggle);
            this.metroPanel1.Controls.Add(this.output2Label);
            this.metroPanel1.Controls.Add(this.output1Toggle);
            this.metroPanel1.Controls.Add(this.output1Label);
            this.metroPanel1.Controls.Add(this.selleraLabel);
            this.metroPanel1.HorizontalScrollbar = true;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(913, 443);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbar = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // peripheralPanel
            // 
            this.peripheralPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.peripheralPanel.HorizontalScrollbarBarColor = true;
            this.peripheralPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.peripheralPanel.HorizontalScrollbarSize = 10;
            this.peripheralPanel.Location = new System.Drawing.Point(0, 168);
            this.peripheralPanel.Name = "peripheralPanel";
            this.peripheralPanel.Size = new System.Drawing.Size(913, 278);
            this.peripheralPanel.TabIndex = 229;
            this.peripheralPanel.VerticalScrollbarBarColor = true;
            this.peripheralPanel.VerticalScrollbarHighlightOnWheel = false;
            this.peripheralPanel.VerticalScrollbarSize = 10;
            // 
            // columnSplitter2
            // 
            this.columnSplitter2.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.columnSplitter2.CustomBackground = true;
            this.columnSplitter2.ForeColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.columnSplitter2.Location = new System.Drawing.Point(528, 5);
            this.columnSplitter2.Name = "columnSplitter2";
            this.columnSplitter2.Size = new System.Drawing.Size(5, 120);
            this.columnSplitter2.TabIndex = 228;
            // 
            // columnSplitter1
            // 
            this.columnSplitter1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.columnSplitter1.CustomBackground = true;
            this.columnSplitter1.ForeColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.columnSplitter1.Location = new System.Drawing.Point(173, 5);
            this.columnSplitter1.Name = "columnSplitter1";
            this.columnSplitter1.Size = new System.Drawing.Size(5, 120);
            this.columnSplitter1.TabIndex = 227;
            // 
            // analogLabel
            // 
            this.analogLabel.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.analogLabel.CustomBackground = true;
            this.analogLabel.CustomForeColor = true;
            this.analogLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.analogLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.analogLabel.ForeColor = System.Drawing.Color.White;
            this.analogLabel.Location = new System.Drawing.Point(539, 4);
            this.analogLabel.Name = "analogLabel";
            this.analogLabel.Size = new System.Drawing.Size(371, 29);
            this.analogLabel.TabIndex = 226;
            this.analogLabel.Text = "Analog";
            this.analogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputLabel
            // 
            this.inputLabel.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.inputLabel.CustomBackground = true;
            this.inputLabel.CustomForeColor = true;
            this.inputLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.inputLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.inputLabel.ForeColor = System.Drawing.Color.White;
            this.inputLabel.Location = new System.Drawing.Point(184, 4);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(338, 29);
            this.inputLabel.TabIndex = 225;
            this.inputLabel.Text = "Input";
            this.inputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // outputLabel
            // 
            this.outputLabel.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.outputLabel.CustomBackground = true;
            this.outputLabel.CustomForeColor = true;
            this.outputLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.outputLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.outputLabel.ForeColor = System.Drawing.Color.White;
            this.outputLabel.Location = new System.Drawing.Point(3, 4);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(164, 29);
            this.outputLabel.TabIndex = 224;
            this.outputLabel.Text = "Output";
            this.outputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // peripheralsLabel
            // 
            this.peripheralsLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.peripheralsLabel.Location = new System.Drawing.Point(3, 136);
            this.peripheralsLabel.Name = "peripheralsLabel";
            this.peripheralsLabel.Size = new System.Drawing.Size(119, 29);
            this.peripheralsLabel.TabIndex = 223;
            this.peripheralsLabel.Text = "Peripherals:";
            this.peripheralsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // input4Label
            // 
            this.input4Label.Location = new System.Drawing.Point(442, 62);
            this.input4Label.Name = "input4Label";
            this.input4Label.Size = new System.Drawing.Size(80, 29);
            this.input4Label.TabIndex = 222;
            this.input4Label.Text = "4";
            this.input4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input4Toggle
            // 
            this.input4Toggle.Checked = false;
            this.input4Toggle.Enabled = false;
            this.input4Toggle.Location = new System.Drawing.Point(452, 94);
            this.input4Toggle.Name = "input4Toggle";
            this.input4Toggle.Size = new System.Drawing.Size(60, 33);
            this.input4Toggle.TabIndex = 221;
            // 
            // input3Toggle
            // 
            this.input3Toggle.Checked = false;
            this.input3Toggle.Enabled = false;
            this.input3Toggle.Location = new System.Drawing.Point(365, 94);
            this.input3Toggle.Name = "input3Toggle";
            this.input3Toggle.Size = new System.Drawing.Size(60, 33);
            this.input3Toggle.TabIndex = 220;
            // 
            // input3Label
            // 
            this.input3Label.Location = new System.Drawing.Point(356, 62);
            this.input3Label.Name = "input3Label";
            this.input3Label.Size = new System.Drawing.Size(80, 29);
            this.input3Label.TabIndex = 219;
            this.input3Label.Text = "3";
            this.input3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input2Toggle
            // 
            this.input2Toggle.Checked = false;
            this.input2Toggle.Enabled = false;
            this.input2Toggle.Location = new System.Drawing.Point(279, 94);
            this.input2Toggle.Name = "input2Toggle";
            this.input2Toggle.Size = new System.Drawing.Size(60, 33);
            this.input2Toggle.TabIndex = 218;
            // 
            // input2Label
            // 
            this.input2Label.Location = new System.Drawing.Point(270, 62);
            this.input2Label.Name = "input2Label";
            this.input2Label.Size = new System.Drawing.Size(80, 29);
            this.input2Label.TabIndex = 217;
            this.input2Label.Text = "2";
            this.input2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input1Toggle
            // 
            this.input1Toggle.Checked = false;
            this.input1Toggle.Enabled = false;
            this.input1Toggle.Location = new System.Drawing.Point(193, 94);
            this.input1Toggle.Name = "input1Toggle";
            this.input1Toggle.Size = new System.Drawing.Size(60, 33);
            this.input1Toggle.TabIndex = 216;
            // 
            // input1Label
            // 
            this.input1Label.Location = new System.Drawing.Point(184, 62);
            this.input1Label.Name = "input1Label";
            this.input1Label.Size = new System.Drawing.Size(80, 29);
            this.input1Label.TabIndex = 215;
            this.input1Label.Text = "1";
            this.input1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // output2Toggle
            // 
            this.output2Toggle.Checked = false;
            this.output2Toggle.Location = new System.Drawing.Point(97, 94);
            this.output2Toggle.Name = "output2Toggle";
            this.output2Toggle.Size = new System.Drawing.Size(60, 33);
            this.output2Toggle.TabIndex = 214;
            this.output2Toggle.Click += new System.EventHandler(this.Output2Toggle_Click);
            // 
            // output2Label
            // 
            this.output2Label.Location = new System.Drawing.Point(87, 62);
            this.output2Label.Name = "output2Label";
            this.output2Label.Size = new System.Drawing.Size(80, 29);
            this.output2Label.TabIndex = 213;
            this.output2Label.Text = "2";
            this.output2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // output1Toggle
            // 
            this.output1Toggle.Checked = false;
            this.output1Toggle.Location = new System.Drawing.Point(10, 94);
            this.output1Toggle.Name = "output1Toggle";
            this.output1Toggle.Size = new System.Drawing.Size(60, 33);
            this.output1Toggle.TabIndex = 212;
            this.output1Toggle.Click += new System.EventHandler(this.Output1Toggle_Click);
            // 
            // output1Label
            // 
            this.output1Label.Location = new System.Drawing.Point(1, 62);
            this.output1Label.Name = "output1Label";
            this.output1Label.Size = new System.Drawing.Size(80, 29);
            this.output1Label.TabIndex = 211;
            this.output1Label.Text = "1";
            this.output1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selleraLabel
            // 
            this.selleraLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.selleraLabel.Location = new System.Drawing.Point(0, 33);
            this.selleraLabel.Name = "selleraLabel";
            this.selleraLabel.Size = new System.Drawing.Size(51, 29);
            this.selleraLabel.TabIndex = 210;
            this.selleraLabel.Text = "Sellera+";
            this.selleraLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TestingTabContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroPanel1);
            this.Name = "TestingTabContent";
            this.Size = new System.Drawing.Size(913, 446);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel columnSplitter2;
        private MetroFramework.Controls.MetroLabel columnSplitter1;
        private MetroFramework.Controls.MetroLabel analogLabel;
        private MetroFramework.Controls.MetroLabel inputLabel;
        private MetroFramework.Controls.MetroLabel outputLabel;
        private MetroFramework.Controls.MetroLabel peripheralsLabel;
        private MetroFramework.Controls.MetroLabel input4Label;
        private Sellera.CustomControls.ToggleControl input4Toggle;
        private Sellera.CustomControls.ToggleControl input3Toggle;
        private MetroFramework.Controls.MetroLabel input3Label;
        private Sellera.CustomControls.ToggleControl input2Toggle;
        private MetroFramework.Controls.MetroLabel input2Label;
        private Sellera.CustomControls.ToggleControl input1Toggle;
        private MetroFramework.Controls.MetroLabel input1Label;
        private Sellera.CustomControls.ToggleControl output2Toggle;
        private MetroFramework.Controls.MetroLabel output2Label;
        private Sellera.CustomControls.ToggleControl output1Toggle;
        private MetroFramework.Controls.MetroLabel output1Label;
        private MetroFramework.Controls.MetroLabel selleraLabel;
        private MetroFramework.Controls.MetroPanel peripheralPanel;
    }
}
