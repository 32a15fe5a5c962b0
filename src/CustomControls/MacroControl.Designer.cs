using MetroFramework.Controls;

namespace Sellera.CustomControls
{
    partial class MacroControl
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
            this.macroLabel = new MetroFramework.Controls.MetroLabel();
            this.macroMetroLabel = new MetroFramework.Controls.MetroLabel();
            this.macroText = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.keyMetroLabel = new MetroFramework.Controls.MetroLabel();
            this.keyText = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.copyButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // macroLabel
            // 
            this.macroLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.macroLabel.CustomBackground = true;
            this.macroLabel.CustomForeColor = true;
            this.macroLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.macroLabel.ForeColor = System.Drawing.Color.White;
            this.macroLabel.Location = new System.Drawing.Point(0, 0);
            this.macroLabel.Name = "macroLabel";
            this.macroLabel.Size = new System.Drawing.Size(893, 19);
            this.macroLabel.TabIndex = 7;
            this.macroLabel.Text = "Macro";
            // 
            // macroMetroLabel
            // 
            this.macroMetroLabel.CustomBackground = true;
            this.macroMetroLabel.CustomForeColor = true;
            this.macroMetroLabel.Location = new System.Drawing.Point(3, 57);
            this.macroMetroLabel.Name = "macroMetroLabel";
            this.macroMetroLabel.Size = new System.Drawing.Size(54, 29);
            this.macroMetroLabel.TabIndex = 3;
            this.macroMetroLabel.Text = "Macro: ";
            this.macroMetroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // macroText
            // 
            this.macroText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.macroText.CustomBackground = true;
            this.macroText.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.macroText.Location = new System.Drawing.Point(63, 57);
            this.macroText.MaxLength = 60;
            this.macroText.Name = "macroText";
            this.macroText.PromptText = "Macro command can be up to 60 characters";
            this.macroText.Size = new System.Drawing.Size(623, 29);
            this.macroText.TabIndex = 2;
            // 
            // keyMetroLabel
            // 
            this.keyMetroLabel.CustomBackground = true;
            this.keyMetroLabel.CustomForeColor = true;
            this.keyMetroLabel.Location = new System.Drawing.Point(3, 22);
            this.keyMetroLabel.Name = "keyMetroLabel";
            this.keyMetroLabel.Size = new System.Drawing.Size(53, 29);
            this.keyMetroLabel.TabIndex = 1;
            this.keyMetroLabel.Text = "Key: ";
            this.keyMetroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // keyText
            // 
            this.keyText.CustomBackground = true;
            this.keyText.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.keyText.Location = new System.Drawing.Point(63, 22);
            this.keyText.Name = "keyText";
            this.keyText.PromptText = "At least 4 characters in length";
            this.keyText.MaxLength = 12;
            this.keyText.Size = new System.Drawing.Size(726, 29);
            this.keyText.TabIndex = 0;
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.copyButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.copyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.copyButton.Image = global::Sellera.Properties.Resources.ic_copy_blue_small;
            this.copyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyButton.Location = new System.Drawing.Point(795, 22);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(95, 29);
            this.copyButton.TabIndex = 37;
            this.copyButton.Text = "Copy";
            this.copyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clearButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.clearButton.Image = global::Sellera.Properties.Resources.ic_delete_blue_small;
            this.clearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearButton.Location = new System.Drawing.Point(795, 57);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(95, 29);
            this.clearButton.TabIndex = 36;
            this.clearButton.Text = "Clear";
            this.clearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.addButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.addButton.Image = global::Sellera.Properties.Resources.ic_add_blue_small;
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addButton.Location = new System.Drawing.Point(694, 57);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(95, 29);
            this.addButton.TabIndex = 38;
            this.addButton.Text = "Add";
            this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // MacroControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.macroLabel);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.keyMetroLabel);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.keyText);
            this.Controls.Add(this.macroMetroLabel);
            this.Controls.Add(this.macroText);
            this.Name = "MacroControl";
            this.Size = new System.Drawing.Size(893, 90);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button copyButton;
        public System.Windows.Forms.Button clearButton;
        public MetroLabel macroMetroLabel;
        public ControlOverrides.MetroTextBoxItalicPrompt macroText;
        public MetroLabel keyMetroLabel;
        public ControlOverrides.MetroTextBoxItalicPrompt keyText;
        public MetroLabel macroLabel;
        public System.Windows.Forms.Button addButton;
    }
}
