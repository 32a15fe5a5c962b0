using Sellera.Properties;
using MetroFramework.Forms;

namespace Sellera.Forms
{
    partial class TerminalForm : MetroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button clearButton;
        public System.Windows.Forms.Button sendButton;
        public ControlOverrides.MetroTextBoxItalicPrompt monitorText;
        public ControlOverrides.MetroTextBoxItalicPrompt commandText;
        public MetroFramework.Controls.MetroLabel commandLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalForm));
            this.clearButton = new System.Windows.Forms.Button();
            this.sendButton = new System.Windows.Forms.Button();
            this.monitorText = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.commandText = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.commandLabel = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clearButton.BackgroundImage")));
            this.clearButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.clearButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.clearButton.Location = new System.Drawing.Point(893, 62);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(29, 29);
            this.clearButton.TabIndex = 11;
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // sendButton
            // 
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.BackgroundImage = global::Sellera.Properties.Resources.ic_send_blue;
            this.sendButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.sendButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sendButton.Location = new System.Drawing.Point(858, 62);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(29, 29);
            this.sendButton.TabIndex = 10;
            this.sendButton.UseVisualStyleBackColor = false;
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // monitorText
            // 
            this.monitorText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monitorText.BackColor = System.Drawing.Color.White;
            this.monitorText.CustomBackground = true;
            this.monitorText.Location = new System.Drawing.Point(15, 97);
            this.monitorText.Multiline = true;
            this.monitorText.Name = "monitorText";
            this.monitorText.ReadOnly = true;
            this.monitorText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.monitorText.Size = new System.Drawing.Size(907, 457);
            this.monitorText.TabIndex = 7;
            // 
            // commandText
            // 
            this.commandText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandText.BackColor = System.Drawing.Color.White;
            this.commandText.CustomBackground = true;
            this.commandText.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.commandText.Location = new System.Drawing.Point(96, 62);
            this.commandText.Name = "commandText";
            this.commandText.Size = new System.Drawing.Size(756, 29);
            this.commandText.TabIndex = 9;
            this.commandText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Pressed_KeyDown);
            // 
            // commandLabel
            // 
            this.commandLabel.AutoSize = true;
            this.commandLabel.Location = new System.Drawing.Point(15, 67);
            this.commandLabel.Name = "commandLabel";
            this.commandLabel.Size = new System.Drawing.Size(75, 19);
            this.commandLabel.TabIndex = 8;
            this.commandLabel.Text = "Command:";
            this.commandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TerminalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(937, 565);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.monitorText);
            this.Controls.Add(this.commandText);
            this.Controls.Add(this.commandLabel);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "TerminalForm";
            this.ShowIcon = false;
            this.Text = "Serial Terminal";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
