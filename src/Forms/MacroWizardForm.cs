/*
 * Builds one macro command line from a chosen command and its ports or values, then hands it to
 * the owning MacroControl through UpdateCommandBox. The command dropdown's index drives both which
 * fields are visible and how OkButton_Click assembles the string, so both switches depend on the
 * item order set in InitializeComponent. Port lists are filled from the shared model's
 * peripherals. The form closes itself on any model change or when the device is no longer
 * connected, so it does not go on showing ports from an older model. Both event subscriptions are
 * removed in OnFormClosed.
 */
using Sellera.CustomControls;
using Sellera.Helpers;
using Sellera.Interfaces;
using Sellera.Models;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sellera.Forms
{
    public class MacroWizardForm : MetroFramework.Forms.MetroForm
    {
        private readonly MacroControl parentControl;
        private readonly ISerialService serialService;
        private IContainer components;
        private MetroFramework.Controls.MetroComboBoxNoHover commandPrefix;
        private MetroFramework.Controls.MetroButton okButton;
        private MetroFramework.Controls.MetroButton cancelButton;
        private MetroFramework.Controls.MetroLabel delayLabel;
        private NumericUpDown delayValue;
        private NumericUpDown durationValue;
        private MetroFramework.Controls.MetroLabel durationLabel;
        private MetroFramework.Controls.MetroLabel outputLabel;
        private MetroFramework.Controls.MetroLabel setToLabel;
        private MetroFramework.Controls.MetroComboBoxNoHover setToDropdown;
        private MetroFramework.Controls.MetroComboBoxNoHover outputDropdown;
        public CheckedListBox inputOutputSelection;

        /// <summary>
        /// InitializeComponent must run first because it wires CommandPrefix_SelectedIndexChanged;
        /// setting index 0 afterwards raises that handler and hides every optional field. The title
        /// gets the macro number appended, so macro 3 gives "Wizard for Macro 3".
        /// </summary>
        public MacroWizardForm(ISerialService serialService, MacroControl parentControl)
        {
            InitializeComponent();
            this.serialService = serialService;
            this.parentControl = parentControl;
            this.serialService.ConnectivityChanged += OnSerialService_OnConnectivityChanged;
            SelleraModel.Instance.PropertyChanged += OnInstance_OnPropertyChanged;
            commandPrefix.SelectedIndex = 0;
            setToDropdown.SelectedIndex = 0;
            Text = Text + $" {this.parentControl.MacroNumber}";
            AddOutputs();
        }

        /// <summary>
        /// The model singleton and the serial service hold these handlers, so unsubscribing here
        /// stops them keeping references to the closed form and running its handlers.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            serialService.ConnectivityChanged -= OnSerialService_OnConnectivityChanged;
            SelleraModel.Instance.PropertyChanged -= OnInstance_OnPropertyChanged;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The list holds the fixed outputs 1 and 2 followed by every peripheral output, and index
        /// 0 is selected so that OUTPUT and OUTTIME default to output 1. It is filled once; a later
        /// model change closes the form instead of refilling it.
        /// </summary>
        private void AddOutputs()
        {
            outputDropdown.Items.Add(1);
            outputDropdown.Items.Add(2);

            foreach (var peripheral in SelleraModel.Instance.Peripherals)
            {
                foreach (var output in peripheral.Outputs)
                {
                    outputDropdown.Items.Add(output);
                }
            }
            outputDropdown.SelectedIndex = 0;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Indexes 0 to 5 follow the commandPrefix items. The three GET cases rebuild the checked
        /// list from scratch, so switching between them drops earlier checks. GETINPUT offers fixed
        /// inputs 1 to 4 and GETOUTPUT fixed outputs 1 and 2, each followed by peripheral entries.
        /// GETANALOG offers only peripheral analogs, so its list is empty when there are no
        /// peripherals. OUTPUT and OUTTIME hide that list, which shares its position with the
        /// output and set-to fields, and only OUTTIME adds delay and duration.
        /// </summary>
        private void CommandPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (commandPrefix.SelectedIndex)
            {
                case 0:// Select Command
                    inputOutputSelection.Hide();
                    outputDropdown.Hide();
                    outputLabel.Hide();
                    setToDropdown.Hide();
                    setToLabel.Hide();
                    delayLabel.Hide();
                    delayValue.Hide();
                    durationValue.Hide();
                    durationLabel.Hide();
                    break;

                case 1:// GETINPUT
                    inputOutputSelection.Items.Clear();
                    inputOutputSelection.Items.Add("1");
                    inputOutputSelection.Items.Add("2");
                    inputOutputSelection.Items.Add("3");
                    inputOutputSelection.Items.Add("4");
                    foreach (var peripheral in SelleraModel.Instance.Peripherals)
                    {
                        foreach (var input in peripheral.Inputs)
                        {
                            inputOutputSelection.Items.Add(input);
                        }
                    }
                    inputOutputSelection.Show();
                    outputDropdown.Hide();
                    outputLabel.Hide();
                    setToDropdown.Hide();
                    setToLabel.Hide();
                    delayLabel.Hide();
                    delayValue.Hide();
                    durationValue.Hide();
                    durationLabel.Hide();
                    break;

                case 2:// GETOUTPUT
                    inputOutputSelection.Items.Clear();
                    inputOutputSelection.Items.Add("1");
                    inputOutputSelection.Items.Add("2");
                    foreach (var peripheral in SelleraModel.Instance.Peripherals)
                    {
                        foreach (var output in peripheral.Outputs)
                        {
                            inputOutputSelection.Items.Add(output);
                        }
                    }
                    inputOutputSelection.Show();
                    outputDropdown.Hide();
                    outputLabel.Hide();
                    setToDropdown.Hide();
                    setToLabel.Hide();
                    delayLabel.Hide();
                    delayValue.Hide();
                    durationValue.Hide();
                    durationLabel.Hide();
                    break;

                case 3:// GETANALOG
                    inputOutputSelection.Items.Clear();
                    foreach (var peripheral in SelleraModel.Instance.Peripherals)
                    {
                        foreach (var analog in peripheral.Analogs)
                        {
                            inputOutputSelection.Items.Add(analog);
                        }
                    }
                    inputOutputSelection.Show();
                    outputDropdown.Hide();
                    outputLabel.Hide();
                    setToDropdown.Hide();
                    setToLabel.Hide();
                    delayLabel.Hide();
                    delayValue.Hide();
                    durationValue.Hide();
                    durationLabel.Hide();
                    break;

                case 4: // OUTPUT
                    inputOutputSelection.Hide();
                    outputDropdown.Show();
                    outputLabel.Show();
                    setToDropdown.Show();
                    setToLabel.Show();
                    delayLabel.Hide();
                    delayValue.Hide();
                    durationValue.Hide();
                    durationLabel.Hide();
                    break;

                case 5:// OUTTIME
                    inputOutputSelection.Hide();
                    outputDropdown.Show();
                    outputLabel.Show();
                    setToDropdown.Show();
                    setToLabel.Show();
                    delayLabel.Show();
                    delayValue.Show();
                    durationValue.Show();
                    durationLabel.Show();
                    break;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // With no command chosen the dialog closes without touching the parent's command box.
            if (commandPrefix.SelectedIndex == 0)
            {
                Close();
                return;
            }
            string commandString;
            // The string is built from the visible controls' text. For example, OUTPUT with output
            // 2 set to ON gives "OUTPUT 2=ON", and OUTTIME with output 1, TOGGLE, delay 100 and
            // duration 500 gives "OUTTIME 1=TOGGLE DELAY=100 DURATION=500". The designer limits
            // delay and duration to 0 to 65000.
            switch (commandPrefix.SelectedIndex)
            {
                case 4:// OUTPUT
                    commandString = commandPrefix.Text + " " + outputDropdown.Text + "=" + setToDropdown.Text;
                    break;

                case 5:// OUTTIME
                    commandString = commandPrefix.Text + " " + outputDropdown.Text + "=" + setToDropdown.Text + " DELAY=" + delayValue.Text + " DURATION=" + durationValue.Text;
                    break;

                // The GET commands list the checked ports in list order, so GETINPUT with 1 and 3
                // checked gives "GETINPUT 1 3". With nothing checked, a notice is shown and the
                // dialog closes with the parent left unchanged.
                default:// OUT/INS
                    if (inputOutputSelection.CheckedItems.Count == 0)
                    {
                        MessageBox.Show("No ports selected.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        Close();
                        return;
                    }
                    commandString = commandPrefix.Text;
                    foreach (var item in inputOutputSelection.Items)
                    {
                        if (inputOutputSelection.CheckedItems.Contains(item))
                        {
                            commandString += $" {item}";
                        }
                    }
                    break;
            }
            parentControl.UpdateCommandBox(commandString);
            Close();
        }

        /// <summary>
        /// Any model property change closes the form, because its port lists were built from the
        /// model's peripherals at the time.
        /// </summary>
        private void OnInstance_OnPropertyChanged(object sender, EventArgs args)
        {
            Close();
        }

        /// <summary>
        /// Only a change that leaves the device disconnected closes the dialog.
        /// </summary>
        private void OnSerialService_OnConnectivityChanged(object sender, EventArgs args)
        {
            if (!serialService.ConnectedToDevice)
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// inputOutputSelection starts hidden and sits at the same position as the output and
        /// set-to fields, so the selected command decides which group shows. The setToDropdown
        /// items ON, OFF and TOGGLE become the text after '=' in OUTPUT and OUTTIME commands.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new MetroFramework.Controls.MetroButton();
            cancelButton = new MetroFramework.Controls.MetroButton();
            delayLabel = new MetroFramework.Controls.MetroLabel();
            delayValue = new NumericUpDown();
            durationValue = new NumericUpDown();
            durationLabel = new MetroFramework.Controls.MetroLabel();
            outputLabel = new MetroFramework.Controls.MetroLabel();
            setToLabel = new MetroFramework.Controls.MetroLabel();
            outputDropdown = new MetroFramework.Controls.MetroComboBoxNoHover();
            setToDropdown = new MetroFramework.Controls.MetroComboBoxNoHover();
            commandPrefix = new MetroFramework.Controls.MetroComboBoxNoHover();
            inputOutputSelection = new CheckedListBox();
            ((ISupportInitialize)delayValue).BeginInit();
            ((ISupportInitialize)durationValue).BeginInit();
            SuspendLayout();
            // okButton
            okButton.Highlight = true;
            okButton.Location = new System.Drawing.Point(268, 176);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(84, 31);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.Click += OkButton_Click;
            // cancelButton
            cancelButton.Location = new System.Drawing.Point(358, 176);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(85, 31);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.Click += CancelButton_Click;
            // delayLabel
            delayLabel.AutoSize = true;
            delayLabel.Location = new System.Drawing.Point(177, 124);
            delayLabel.Name = "delayLabel";
            delayLabel.Size = new System.Drawing.Size(44, 19);
            delayLabel.TabIndex = 6;
            delayLabel.Text = "Delay:";
            // delayValue
            delayValue.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            delayValue.Location = new System.Drawing.Point(236, 121);
            delayValue.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            delayValue.Name = "delayValue";
            delayValue.Size = new System.Drawing.Size(61, 26);
            delayValue.TabIndex = 7;
            // durationValue
            durationValue.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            durationValue.Location = new System.Drawing.Point(382, 121);
            durationValue.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            durationValue.Name = "durationValue";
            durationValue.Size = new System.Drawing.Size(61, 26);
            durationValue.TabIndex = 9;
            // durationLabel
            durationLabel.AutoSize = true;
            durationLabel.Location = new System.Drawing.Point(310, 124);
            durationLabel.Name = "durationLabel";
            durationLabel.Size = new System.Drawing.Size(62, 19);
            durationLabel.TabIndex = 8;
            durationLabel.Text = "Duration:";
            // outputLabel
            outputLabel.AutoSize = true;
            outputLabel.Location = new System.Drawing.Point(177, 69);
            outputLabel.Name = "outputLabel";
            outputLabel.Size = new System.Drawing.Size(53, 19);
            outputLabel.TabIndex = 11;
            outputLabel.Text = "Output:";
            // setToLabel
            setToLabel.AutoSize = true;
            setToLabel.Location = new System.Drawing.Point(303, 69);
            setToLabel.Name = "setToLabel";
            setToLabel.Size = new System.Drawing.Size(46, 19);
            setToLabel.TabIndex = 12;
            setToLabel.Text = "Set to:";
            // outputDropdown
            outputDropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            outputDropdown.FormattingEnabled = true;
            outputDropdown.ItemHeight = 23;
            outputDropdown.Location = new System.Drawing.Point(236, 64);
            outputDropdown.Name = "outputDropdown";
            outputDropdown.Size = new System.Drawing.Size(61, 29);
            outputDropdown.TabIndex = 14;
            outputDropdown.MouseWheel += KeyPressHandlers.DoNothing_MouseWheel;
            // setToDropdown
            setToDropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            setToDropdown.FormattingEnabled = true;
            setToDropdown.ItemHeight = 23;
            setToDropdown.Items.AddRange(new object[] {
            "ON",
            "OFF",
            "TOGGLE"});
            setToDropdown.Location = new System.Drawing.Point(355, 64);
            setToDropdown.Name = "setToDropdown";
            setToDropdown.Size = new System.Drawing.Size(88, 29);
            setToDropdown.TabIndex = 13;
            setToDropdown.MouseWheel += KeyPressHandlers.DoNothing_MouseWheel;
            // commandPrefix
            commandPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            commandPrefix.FormattingEnabled = true;
            commandPrefix.ItemHeight = 23;
            commandPrefix.Items.AddRange(new object[] {
            "Select Command",
            "GETINPUT",
            "GETOUTPUT",
            "GETANALOG",
            "OUTPUT",
            "OUTTIME"});
            commandPrefix.Location = new System.Drawing.Point(24, 64);
            commandPrefix.Name = "commandPrefix";
            commandPrefix.Size = new System.Drawing.Size(144, 29);
            commandPrefix.TabIndex = 0;
            commandPrefix.SelectedIndexChanged += CommandPrefix_SelectedIndexChanged;
            commandPrefix.MouseWheel += KeyPressHandlers.DoNothing_MouseWheel;
            // inputOutputSelection
            inputOutputSelection.Location = new System.Drawing.Point(177, 64);
            inputOutputSelection.Name = "inputOutputSelection";
            inputOutputSelection.Size = new System.Drawing.Size(266, 109);
            inputOutputSelection.TabIndex = 15;
            inputOutputSelection.Visible = false;
            // MacroWizardForm
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(466, 218);
            Controls.Add(inputOutputSelection);
            Controls.Add(outputDropdown);
            Controls.Add(setToDropdown);
            Controls.Add(setToLabel);
            Controls.Add(outputLabel);
            Controls.Add(durationValue);
            Controls.Add(durationLabel);
            Controls.Add(delayValue);
            Controls.Add(delayLabel);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(commandPrefix);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MacroWizardForm";
            Resizable = false;
            ShowIcon = false;
            Text = "Wizard for Macro";
            BorderStyle = MetroFramework.Drawing.MetroBorderStyle.FixedSingle;
            ((ISupportInitialize)delayValue).EndInit();
            ((ISupportInitialize)durationValue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
