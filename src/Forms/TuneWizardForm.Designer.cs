using MetroFramework.Forms;

namespace Sellera.Forms
{
    partial class TuneWizardForm : MetroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroLabel portLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        public ControlOverrides.MetroTextBoxItalicPrompt value1TextBox;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel analogValue1;
        private MetroFramework.Controls.MetroLabel analogValue2;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        public ControlOverrides.MetroTextBoxItalicPrompt value2TextBox;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton done1Button;
        private MetroFramework.Controls.MetroButton done2Button;
        private MetroFramework.Controls.MetroButton cancelButton;
        private MetroFramework.Controls.MetroButton okButton;
        private MetroFramework.Controls.MetroLabel metroLabel4;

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
            this.portLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.value1TextBox = new ControlOverrides.MetroTextBoxItalicPrompt();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.analogValue1 = new MetroFramework.Controls.MetroLabel();
            this.analogValue2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.value2TextBox = new ControlOverrides.MetroTextBoxItalicPrompt();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.done1Button = new MetroFramework.Controls.MetroButton();
            this.done2Button = new MetroFramework.Controls.MetroButton();
            this.cancelButton = new MetroFramework.Controls.MetroButton();
            this.okButton = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // portLabel1
            // 
            this.portLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.portLabel1.Location = new System.Drawing.Point(23, 89);
            this.portLabel1.Name = "portLabel1";
            this.portLabel1.Size = new System.Drawing.Size(176, 29);
            this.portLabel1.TabIndex = 198;
            this.portLabel1.Text = "Measurement of Point A";
            this.portLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.Location = new System.Drawing.Point(23, 118);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(106, 29);
            this.metroLabel1.TabIndex = 199;
            this.metroLabel1.Text = "Expected Value:";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value1TextBox
            // 
            this.value1TextBox.CustomBackground = true;
            this.value1TextBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.value1TextBox.Location = new System.Drawing.Point(135, 118);
            this.value1TextBox.Name = "value1TextBox";
            this.value1TextBox.Size = new System.Drawing.Size(87, 29);
            this.value1TextBox.TabIndex = 205;
            this.value1TextBox.Text = "0";
            this.value1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Helpers.KeyPressHandlers.FloatingNumberOnly_KeyPress);
            // 
            // metroLabel2
            // 
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(23, 154);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(176, 29);
            this.metroLabel2.TabIndex = 206;
            this.metroLabel2.Text = "Measurement of Point B";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel3
            // 
            this.metroLabel3.Location = new System.Drawing.Point(228, 118);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(94, 29);
            this.metroLabel3.TabIndex = 207;
            this.metroLabel3.Text = "Analog Value:";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analogValue1
            // 
            this.analogValue1.Location = new System.Drawing.Point(328, 118);
            this.analogValue1.Name = "analogValue1";
            this.analogValue1.Size = new System.Drawing.Size(58, 29);
            this.analogValue1.TabIndex = 208;
            this.analogValue1.Text = "0";
            this.analogValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // analogValue2
            // 
            this.analogValue2.Location = new System.Drawing.Point(331, 183);
            this.analogValue2.Name = "analogValue2";
            this.analogValue2.Size = new System.Drawing.Size(58, 29);
            this.analogValue2.TabIndex = 212;
            this.analogValue2.Text = "0";
            this.analogValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Location = new System.Drawing.Point(228, 183);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(94, 29);
            this.metroLabel6.TabIndex = 211;
            this.metroLabel6.Text = "Analog Value:";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value2TextBox
            // 
            this.value2TextBox.CustomBackground = true;
            this.value2TextBox.Enabled = false;
            this.value2TextBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.value2TextBox.Location = new System.Drawing.Point(135, 183);
            this.value2TextBox.Name = "value2TextBox";
            this.value2TextBox.Size = new System.Drawing.Size(87, 29);
            this.value2TextBox.TabIndex = 210;
            this.value2TextBox.Text = "0";
            this.value2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Helpers.KeyPressHandlers.FloatingNumberOnly_KeyPress);
            // 
            // metroLabel7
            // 
            this.metroLabel7.Location = new System.Drawing.Point(23, 183);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(106, 29);
            this.metroLabel7.TabIndex = 209;
            this.metroLabel7.Text = "Expected Value:";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // done1Button
            // 
            this.done1Button.Highlight = true;
            this.done1Button.Location = new System.Drawing.Point(395, 118);
            this.done1Button.Name = "done1Button";
            this.done1Button.Size = new System.Drawing.Size(62, 29);
            this.done1Button.TabIndex = 213;
            this.done1Button.Text = "Done";
            this.done1Button.Click += new System.EventHandler(this.Done1Button_Click);
            // 
            // done2Button
            // 
            this.done2Button.Enabled = false;
            this.done2Button.Location = new System.Drawing.Point(395, 183);
            this.done2Button.Name = "done2Button";
            this.done2Button.Size = new System.Drawing.Size(62, 29);
            this.done2Button.TabIndex = 214;
            this.done2Button.Text = "Done";
            this.done2Button.Click += new System.EventHandler(this.Done2Button_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(373, 233);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(84, 31);
            this.cancelButton.TabIndex = 216;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(283, 233);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 31);
            this.okButton.TabIndex = 215;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.Location = new System.Drawing.Point(23, 60);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(434, 29);
            this.metroLabel4.TabIndex = 217;
            this.metroLabel4.Text = "(All the analog values bellow use Gain=1 and Offset=0.)";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TuneWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(474, 276);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.done2Button);
            this.Controls.Add(this.done1Button);
            this.Controls.Add(this.analogValue2);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.value2TextBox);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.analogValue1);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.value1TextBox);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.portLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TuneWizardForm";
            this.Resizable = false;
            this.ShowIcon = false;
            this.Text = "Wizard for Tune";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
