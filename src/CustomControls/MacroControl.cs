/*
 * A user control for one numbered macro slot, with key and macro command fields and buttons to
 * copy, clear, or open a wizard. Each instance places itself in a vertical stack by its index and
 * sends set or delete commands through the serial service passed to its constructor. SetMacro
 * fills the fields from a reply string. UpdateCommandBox appends commands joined by '|', up to 60
 * characters. The wizard form is handed this control when it is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Sellera.ControlOverrides;
using Sellera.Forms;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Properties;

using MetroFramework.Controls;

namespace Sellera.CustomControls
{
    public partial class MacroControl : UserControl
    {
        private readonly ISerialService serialService;
        /// <summary>
        /// Only one wizard is kept per control: it is reused while open and recreated once
        /// disposed.
        /// </summary>
        private MacroWizardForm macroWizardForm;

        public MacroControl(ISerialService serialService, int index)
        {
            InitializeComponent();

            this.serialService = serialService;

            // Slot numbers start at one. Index 0 becomes macro 1 at y = 0, and index 2 becomes
            // macro 3 at y = 2 × 90 = 180 with the designer height. Height comes from
            // InitializeComponent, so that call must run first.
            MacroNumber = index + 1;
            Location = new Point(0, Height * (MacroNumber - 1));
            macroLabel.Text += string.Format(" {0}", MacroNumber);
        }

        public int MacroNumber { get; }

        public void Reset()
        {
            keyText.Text = string.Empty;
            macroText.Text = string.Empty;
        }

        public void SaveMacro()
        {
            // A key shorter than 4 characters, even an empty one, deletes the slot on the device
            // and clears both fields instead of saving.
            string key = keyText.Text.CleanNewLines();

            if (key.Length < 4)
            {
                serialService.SendCommand(string.Format(Commands.DeleteMacro, MacroNumber));
                Reset();

                return;
            }

            string command = string.Format(Commands.SetMacro, MacroNumber, key,
                macroText.Text.CleanNewLines());
            // Only a failed send shows a message. A successful save gives no feedback.
            serialService.SendCommand(command, onFailure: () => MessageBox.Show(
                "There was an error during saving.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        public void SetMacro(string data)
        {
            // Expects data shaped like "prefix. KEY=\"k\"#MACRO=\"m\"": all text after the first '.',
            // which may hold more of them, split at '#'. Without a '.' or a '#', the indexing
            // throws IndexOutOfRangeException.
            keyText.Text = data.Split(new[] { '.' }, 2)[1].Split('#')[0].Replace(" KEY=", string.Empty).Replace("\"", string.Empty);
            macroText.Text = data.Split(new[] { '.' }, 2)[1].Split('#')[1].Replace("MACRO=", string.Empty).Replace("\"", string.Empty);
        }

        public void UpdateCommandBox(string command)
        {
            // The "|" separator counts too, so the macro never passes 60 characters; the text box
            // MaxLength of 60 applies only to typing.
            if (command.Length + macroText.Text.Length + (string.IsNullOrEmpty(macroText.Text) ? 0 : 1) > 60)
            {
                // For example, with "AB" already present, a 57-character command totals 57 + 2 + 1
                // = 60 and is appended. A 58-character command totals 61 and is rejected here.
                MessageBox.Show(
                    "You cannot add this macro command, because the total length of the macro command would exceed the 60 character limit.",
                    "Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Question);

                return;
            }

            macroText.Text += string.IsNullOrEmpty(macroText.Text) ? command : "|" + command;
            macroText.Text = macroText.Text.CleanNewLines();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (macroWizardForm == null || macroWizardForm.IsDisposed)
            {
                macroWizardForm = new MacroWizardForm(serialService, this);
                macroWizardForm.Show();
            }
            else
            {
                macroWizardForm.Focus();
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // Unlike SaveMacro, copying skips the key-length check, so a short or empty key still
            // produces a set command.
            Clipboard.SetText(string.Format(Commands.SetMacro,
                MacroNumber, keyText.Text, macroText.Text).CleanNewLines());

            MessageBox.Show("Macro copied to clipboard.", "Copy Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
