/*
 * A Windows Forms control that edits gain and offset for four analog ports of one peripheral, with
 * one row of widgets per port. Values reach the text boxes from a parsed list, from a single port
 * update, from defaults or from a preset picked in a row's combo box, and CheckForKnownSensors
 * then moves each combo box to the matching preset or back to its first item. SaveAll turns each
 * filled row into a command sent over the serial service, SaveTuning writes every row as an XML
 * element, and the Copy buttons put part of a row's command on the clipboard. The Calculate
 * buttons open one wizard per port, kept in an array so that a second click focuses the wizard
 * already open.
 */
using Sellera.ControlOverrides;
using Sellera.Forms;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Sellera.CustomControls
{
    /// <summary>
    /// Needs peripheral.Analogs to hold at least four port names, because the constructor and every
    /// per-row method index 0 through 3 directly.
    /// </summary>
    public class PeripheralAnalogTune : MetroUserControl
    {
        private readonly Peripheral peripheral;
        private readonly ISerialService serialService;

        /// <summary>
        /// One slot per row, indexed 0 to 3. A null or disposed entry means no wizard is open for
        /// that port.
        /// </summary>
        private readonly TuneWizardForm[] tuneWizardForms;

        public PeripheralAnalogTune(ISerialService serialService, Peripheral peripheral)
        {
            InitializeComponent();

            tuneWizardForms = new TuneWizardForm[4];

            this.serialService = serialService;
            this.peripheral = peripheral;

            // Stacks the controls by Id, starting at 1. With the designer Height of 170, Id 1 sits
            // at y 0 and Id 3 at y 340.
            Location = new Point(0, (this.peripheral.Id - 1) * Height);
            // Appends to the designer text, so "Peripheral" becomes "Peripheral 2" for Id 2.
            peripheralLabel.Text += string.Format(" {0}", this.peripheral.Id);
            portLabel1.Text += " " + this.peripheral.Analogs[0] + ":";
            portLabel2.Text += " " + this.peripheral.Analogs[1] + ":";
            portLabel3.Text += " " + this.peripheral.Analogs[2] + ":";
            portLabel4.Text += " " + this.peripheral.Analogs[3] + ":";

            // This class reads ConnectedToDevice only here, so the Calculate buttons keep the
            // state they had when the control was built.
            calculateTile1.Enabled = serialService.ConnectedToDevice;
            calculateTile2.Enabled = serialService.ConnectedToDevice;
            calculateTile3.Enabled = serialService.ConnectedToDevice;
            calculateTile4.Enabled = serialService.ConnectedToDevice;
        }

        /// <summary>
        /// Compares each row's exact gain and offset text with every KnownSensors entry, where
        /// Item1 is the gain and Item2 the offset. The comparison is plain string equality, so
        /// "1.0" does not match "1.000000". Setting a combo box's Text can raise its index handler,
        /// which writes back the same preset values.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0017:Simplify object initialization", Justification = "Better visual representation.")]
        public void CheckForKnownSensors()
        {
            bool sensor1Set = false;
            bool sensor2Set = false;
            bool sensor3Set = false;
            bool sensor4Set = false;

            // The loop has no break, so if several entries match a row, the last one wins.
            foreach (KeyValuePair<string, Tuple<string, string>> kvp in Constants.KnownSensors)
            {
                if (gainTextBox1.Text.Equals(kvp.Value.Item1) && offsetTextBox1.Text.Equals(kvp.Value.Item2))
                {
                    analogComboBox1.Text = kvp.Key;
                    sensor1Set = true;
                }

                if (gainTextBox2.Text.Equals(kvp.Value.Item1) && offsetTextBox2.Text.Equals(kvp.Value.Item2))
                {
                    analogComboBox2.Text = kvp.Key;
                    sensor2Set = true;
                }

                if (gainTextBox3.Text.Equals(kvp.Value.Item1) && offsetTextBox3.Text.Equals(kvp.Value.Item2))
                {
                    analogComboBox3.Text = kvp.Key;
                    sensor3Set = true;
                }

                if (gainTextBox4.Text.Equals(kvp.Value.Item1) && offsetTextBox4.Text.Equals(kvp.Value.Item2))
                {
                    analogComboBox4.Text = kvp.Key;
                    sensor4Set = true;
                }
            }

            // Rows with no match go back to the first item. Its handler returns early, so values
            // that were typed in are kept.
            if (!sensor1Set)
            {
                analogComboBox1.SelectedIndex = 0;
            }

            if (!sensor2Set)
            {
                analogComboBox2.SelectedIndex = 0;
            }

            if (!sensor3Set)
            {
                analogComboBox3.SelectedIndex = 0;
            }

            if (!sensor4Set)
            {
                analogComboBox4.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clears only the text boxes. The combo boxes keep their current selection, because
        /// CheckForKnownSensors is not called.
        /// </summary>
        public void Reset()
        {
            gainTextBox1.Text = string.Empty;
            offsetTextBox1.Text = string.Empty;

            gainTextBox2.Text = string.Empty;
            offsetTextBox2.Text = string.Empty;

            gainTextBox3.Text = string.Empty;
            offsetTextBox3.Text = string.Empty;

            gainTextBox4.Text = string.Empty;
            offsetTextBox4.Text = string.Empty;
        }

        /// <summary>
        /// Sends up to four commands in row order. SaveAnalog skips any row whose gain or offset is
        /// empty.
        /// </summary>
        public void SaveAll()
        {
            SaveAnalog(peripheral.Analogs[0], gainTextBox1.Text, offsetTextBox1.Text);
            SaveAnalog(peripheral.Analogs[1], gainTextBox2.Text, offsetTextBox2.Text);
            SaveAnalog(peripheral.Analogs[2], gainTextBox3.Text, offsetTextBox3.Text);
            SaveAnalog(peripheral.Analogs[3], gainTextBox4.Text, offsetTextBox4.Text);
        }

        /// <summary>
        /// Writes four TUNING elements, empty values included, each as text such as "id GAIN=1.5
        /// OFFSET=0.2". The offset goes out as typed, with no comma replacement.
        /// </summary>
        public void SaveTuning(XmlWriter writer)
        {
            SaveAnalogToFile(peripheral.Analogs[0], gainTextBox1.Text, offsetTextBox1.Text);
            SaveAnalogToFile(peripheral.Analogs[1], gainTextBox2.Text, offsetTextBox2.Text);
            SaveAnalogToFile(peripheral.Analogs[2], gainTextBox3.Text, offsetTextBox3.Text);
            SaveAnalogToFile(peripheral.Analogs[3], gainTextBox4.Text, offsetTextBox4.Text);


            void SaveAnalogToFile(string id, string gain, string offset) =>
                writer.WriteElementString(@"TUNING", id + @" GAIN=" + gain + @" OFFSET=" + offset);
        }

        /// <summary>
        /// A port that matches none of the four names changes no text box, but the combo boxes are
        /// still resynced.
        /// </summary>
        public void SetAnalogTune(string port, string gain, string offset)
        {
            if (port.Equals(peripheral.Analogs[0]))
            {
                gainTextBox1.Text = gain;
                offsetTextBox1.Text = offset;
            }
            else if (port.Equals(peripheral.Analogs[1]))
            {
                gainTextBox2.Text = gain;
                offsetTextBox2.Text = offset;
            }
            else if (port.Equals(peripheral.Analogs[2]))
            {
                gainTextBox3.Text = gain;
                offsetTextBox3.Text = offset;
            }
            else if (port.Equals(peripheral.Analogs[3]))
            {
                gainTextBox4.Text = gain;
                offsetTextBox4.Text = offset;
            }

            CheckForKnownSensors();
        }

        /// <summary>
        /// Puts the same gain and offset in all four rows, then resyncs the combo boxes.
        /// </summary>
        public void SetDefaultValues(string gain, string offset)
        {
            gainTextBox1.Text = gain;
            offsetTextBox1.Text = offset;

            gainTextBox2.Text = gain;
            offsetTextBox2.Text = offset;

            gainTextBox3.Text = gain;
            offsetTextBox3.Text = offset;

            gainTextBox4.Text = gain;
            offsetTextBox4.Text = offset;

            CheckForKnownSensors();
        }

        /// <summary>
        /// Each item is read as [port, key=gain, key=offset]. For example, {port, "GAIN=1.5",
        /// "OFFSET=0.2"} puts 1.5 and 0.2 in that port's row. Ports not in the list keep their
        /// values, and a later item for the same port overwrites an earlier one. An item with fewer
        /// than three parts, or a part without '=', throws IndexOutOfRangeException.
        /// </summary>
        public void SetTuneFromList(List<string[]> tuneList)
        {
            foreach(string[] item in tuneList)
            {
                if (item[0].Equals(peripheral.Analogs[0]))
                {
                    gainTextBox1.Text = item[1].Split('=')[1];
                    offsetTextBox1.Text = item[2].Split('=')[1];
                }
                else if (item[0].Equals(peripheral.Analogs[1]))
                {
                    gainTextBox2.Text = item[1].Split('=')[1];
                    offsetTextBox2.Text = item[2].Split('=')[1];
                }
                else if (item[0].Equals(peripheral.Analogs[2]))
                {
                    gainTextBox3.Text = item[1].Split('=')[1];
                    offsetTextBox3.Text = item[2].Split('=')[1];
                }
                else if (item[0].Equals(peripheral.Analogs[3]))
                {
                    gainTextBox4.Text = item[1].Split('=')[1];
                    offsetTextBox4.Text = item[2].Split('=')[1];
                }
            }

            CheckForKnownSensors();
        }

        /// <summary>
        /// Index 0 ("Custom" in the designer list) leaves the text boxes alone. Any other item is
        /// looked up by its displayed text, so every item after the first must be a KnownSensors
        /// key, or the indexer throws KeyNotFoundException.
        /// </summary>
        private void AnalogComboBox1_IndexChanged(object sender, EventArgs e)
        {
            if (analogComboBox1.SelectedIndex == 0)
            {
                return;
            }

            Tuple<string, string> tune = Constants.KnownSensors[analogComboBox1.Text];

            gainTextBox1.Text = tune.Item1;
            offsetTextBox1.Text = tune.Item2;
        }

        private void AnalogComboBox2_IndexChanged(object sender, EventArgs e)
        {
            if (analogComboBox2.SelectedIndex == 0)
            {
                return;
            }

            Tuple<string, string> tune = Constants.KnownSensors[analogComboBox2.Text];

            gainTextBox2.Text = tune.Item1;
            offsetTextBox2.Text = tune.Item2;
        }

        private void AnalogComboBox3_IndexChanged(object sender, EventArgs e)
        {
            if (analogComboBox3.SelectedIndex == 0)
            {
                return;
            }

            Tuple<string, string> tune = Constants.KnownSensors[analogComboBox3.Text];

            gainTextBox3.Text = tune.Item1;
            offsetTextBox3.Text = tune.Item2;
        }

        private void AnalogComboBox4_IndexChanged(object sender, EventArgs e)
        {
            if (analogComboBox4.SelectedIndex == 0)
            {
                return;
            }

            Tuple<string, string> tune = Constants.KnownSensors[analogComboBox4.Text];

            gainTextBox4.Text = tune.Item1;
            offsetTextBox4.Text = tune.Item2;
        }

        /// <summary>
        /// Each Calculate handler passes its zero-based row index, which selects both the port name
        /// and the wizard slot.
        /// </summary>
        private void CalculateTile1_Click(object sender, EventArgs e)
        {
            ShowTuneWizardForm(0);
        }

        private void CalculateTile2_Click(object sender, EventArgs e)
        {
            ShowTuneWizardForm(1);
        }

        private void CalculateTile3_Click(object sender, EventArgs e)
        {
            ShowTuneWizardForm(2);
        }

        private void CalculateTile4_Click(object sender, EventArgs e)
        {
            ShowTuneWizardForm(3);
        }

        /// <summary>
        /// Copies the row's current text as shown, even when it is empty.
        /// </summary>
        private void CopyButton1_Click(object sender, EventArgs e)
        {
            CopyCommand(peripheral.Analogs[0], gainTextBox1.Text, offsetTextBox1.Text);
        }

        private void CopyButton2_Click(object sender, EventArgs e)
        {
            CopyCommand(peripheral.Analogs[1], gainTextBox2.Text, offsetTextBox2.Text);
        }

        private void CopyButton3_Click(object sender, EventArgs e)
        {
            CopyCommand(peripheral.Analogs[2], gainTextBox3.Text, offsetTextBox3.Text);
        }

        private void CopyButton4_Click(object sender, EventArgs e)
        {
            CopyCommand(peripheral.Analogs[3], gainTextBox4.Text, offsetTextBox4.Text);
        }

        /// <summary>
        /// Formats the full command and keeps only the text between the first and second '#'. A
        /// format with no '#' would throw on the index. Commas in the offset are not replaced here.
        /// </summary>
        private void CopyCommand(string id, string gain, string offset)
        {
            Clipboard.SetText(string.Format(Commands.TuneAnalog, id, gain, offset).Split('#')[1]);
            MessageBox.Show(@"Analog tune command copied to clipboard.", @"Copy Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Both values must be non-empty. Only the offset has commas changed to dots, so "0,5" is
        /// sent as "0.5", while the gain is passed through unchanged.
        /// </summary>
        private void SaveAnalog(string id, string gain, string offset)
        {
            if (string.IsNullOrEmpty(gain) || string.IsNullOrEmpty(offset))
            {
                return;
            }

            string dotOffset = offset.Replace(',', '.');
            string command = string.Format(Commands.TuneAnalog, id, gain, dotOffset);
            serialService.SendCommand(command);
        }

        /// <summary>
        /// A new wizard first resets the row to 1.000000 and 0.000000 in the UI and sends gain 1
        /// and offset 0 to the device, so the wizard starts from that tuning.
        /// </summary>
        private void ShowTuneWizardForm(int index)
        {
            if (index > peripheral.Analogs.Length || index < 0)
            {
                return;
            }

            // A wizard that is already open just gets focus, and its row is not reset.
            if (tuneWizardForms[index] == null || tuneWizardForms[index].IsDisposed)
            {
                // SetAnalogTune also runs CheckForKnownSensors, which selects a preset only if
                // KnownSensors holds these exact strings.
                SetAnalogTune(peripheral.Analogs[index], "1.000000", "0.000000");
                SaveAnalog(peripheral.Analogs[index], "1", "0");

                tuneWizardForms[index] = new TuneWizardForm(serialService, peripheral.Analogs[index], this);
                tuneWizardForms[index].Show();
                return;
            }

            tuneWizardForms[index].Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only reaches
        /// the base call.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Disposes the component container only when disposing is true and the container exists,
        /// then always hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four identical rows at about y 28, 63, 98 and 133. Each row has a port label, a
        /// preset combo box, gain and offset boxes filtered by FloatingNumberOnly_KeyPress, and
        /// Copy and Calculate buttons. The constructor depends on it running first, because it
        /// reads Height and appends to the label texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PeripheralAnalogTune));
            peripheralLabel = new MetroLabel();
            portLabel1 = new MetroLabel();
            gainLabel1 = new MetroLabel();
            offsetLabel1 = new MetroLabel();
            gainTextBox1 = new MetroTextBoxItalicPrompt();
            offsetTextBox1 = new MetroTextBoxItalicPrompt();
            offsetTextBox2 = new MetroTextBoxItalicPrompt();
            gainTextBox2 = new MetroTextBoxItalicPrompt();
            offsetLabel2 = new MetroLabel();
            gainLabel2 = new MetroLabel();
            portLabel2 = new MetroLabel();
            offsetTextBox4 = new MetroTextBoxItalicPrompt();
            gainTextBox4 = new MetroTextBoxItalicPrompt();
            offsetLabel4 = new MetroLabel();
            gainLabel4 = new MetroLabel();
            portLabel4 = new MetroLabel();
            offsetTextBox3 = new MetroTextBoxItalicPrompt();
            gainTextBox3 = new MetroTextBoxItalicPrompt();
            offsetLabel3 = new MetroLabel();
            gainLabel3 = new MetroLabel();
            portLabel3 = new MetroLabel();
            calculateTile4 = new Button();
            calculateTile3 = new Button();
            calculateTile2 = new Button();
            calculateTile1 = new Button();
            copyButton1 = new Button();
            copyButton2 = new Button();
            copyButton3 = new Button();
            copyButton4 = new Button();
            analogComboBox1 = new MetroComboBoxNoHover();
            analogComboBox2 = new MetroComboBoxNoHover();
            analogComboBox3 = new MetroComboBoxNoHover();
            analogComboBox4 = new MetroComboBoxNoHover();

            SuspendLayout();

            // peripheralLabel
            peripheralLabel.BackColor = Color.FromArgb(0, 174, 219);
            peripheralLabel.CustomBackground = true;
            peripheralLabel.CustomForeColor = true;
            peripheralLabel.FontWeight = MetroLabelWeight.Bold;
            peripheralLabel.ForeColor = Color.White;
            peripheralLabel.Location = new Point(0, 0);
            peripheralLabel.Name = "peripheralLabel";
            peripheralLabel.Size = new Size(891, 19);
            peripheralLabel.TabIndex = 196;
            peripheralLabel.Text = "Peripheral";
            peripheralLabel.TextAlign = ContentAlignment.MiddleLeft;

            // portLabel1
            portLabel1.Location = new Point(3, 28);
            portLabel1.Name = "portLabel1";
            portLabel1.Size = new Size(118, 29);
            portLabel1.TabIndex = 197;
            portLabel1.Text = "Analog Port";
            portLabel1.TextAlign = ContentAlignment.MiddleCenter;

            // gainLabel1
            gainLabel1.Location = new Point(247, 28);
            gainLabel1.Name = "gainLabel1";
            gainLabel1.Size = new Size(45, 29);
            gainLabel1.TabIndex = 198;
            gainLabel1.Text = "Gain:";
            gainLabel1.TextAlign = ContentAlignment.MiddleCenter;

            // offsetLabel1
            offsetLabel1.Location = new Point(454, 28);
            offsetLabel1.Name = "offsetLabel1";
            offsetLabel1.Size = new Size(55, 29);
            offsetLabel1.TabIndex = 200;
            offsetLabel1.Text = "Offset:";
            offsetLabel1.TextAlign = ContentAlignment.MiddleCenter;

            // gainTextBox1
            gainTextBox1.BackColor = Color.White;
            gainTextBox1.CustomBackground = true;
            gainTextBox1.FontSize = MetroTextBoxSize.Medium;
            gainTextBox1.Location = new Point(298, 28);
            gainTextBox1.Name = "gainTextBox1";
            gainTextBox1.Size = new Size(150, 29);
            gainTextBox1.TabIndex = 204;
            gainTextBox1.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // offsetTextBox1
            offsetTextBox1.BackColor = Color.White;
            offsetTextBox1.CustomBackground = true;
            offsetTextBox1.FontSize = MetroTextBoxSize.Medium;
            offsetTextBox1.Location = new Point(515, 28);
            offsetTextBox1.Name = "offsetTextBox1";
            offsetTextBox1.Size = new Size(150, 29);
            offsetTextBox1.TabIndex = 205;
            offsetTextBox1.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // offsetTextBox2
            offsetTextBox2.BackColor = Color.White;
            offsetTextBox2.CustomBackground = true;
            offsetTextBox2.FontSize = MetroTextBoxSize.Medium;
            offsetTextBox2.Location = new Point(515, 63);
            offsetTextBox2.Name = "offsetTextBox2";
            offsetTextBox2.Size = new Size(150, 29);
            offsetTextBox2.TabIndex = 211;
            offsetTextBox2.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // gainTextBox2
            gainTextBox2.BackColor = Color.White;
            gainTextBox2.CustomBackground = true;
            gainTextBox2.FontSize = MetroTextBoxSize.Medium;
            gainTextBox2.Location = new Point(298, 63);
            gainTextBox2.Name = "gainTextBox2";
            gainTextBox2.Size = new Size(150, 29);
            gainTextBox2.TabIndex = 210;
            gainTextBox2.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // offsetLabel2
            offsetLabel2.Location = new Point(454, 63);
            offsetLabel2.Name = "offsetLabel2";
            offsetLabel2.Size = new Size(55, 29);
            offsetLabel2.TabIndex = 208;
            offsetLabel2.Text = "Offset:";
            offsetLabel2.TextAlign = ContentAlignment.MiddleCenter;

            // gainLabel2
            gainLabel2.Location = new Point(247, 63);
            gainLabel2.Name = "gainLabel2";
            gainLabel2.Size = new Size(45, 29);
            gainLabel2.TabIndex = 207;
            gainLabel2.Text = "Gain:";
            gainLabel2.TextAlign = ContentAlignment.MiddleCenter;

            // portLabel2
            portLabel2.Location = new Point(3, 63);
            portLabel2.Name = "portLabel2";
            portLabel2.Size = new Size(118, 29);
            portLabel2.TabIndex = 206;
            portLabel2.Text = "Analog Port";
            portLabel2.TextAlign = ContentAlignment.MiddleCenter;

            // offsetTextBox4
            offsetTextBox4.BackColor = Color.White;
            offsetTextBox4.CustomBackground = true;
            offsetTextBox4.FontSize = MetroTextBoxSize.Medium;
            offsetTextBox4.Location = new Point(515, 132);
            offsetTextBox4.Name = "offsetTextBox4";
            offsetTextBox4.Size = new Size(150, 29);
            offsetTextBox4.TabIndex = 223;
            offsetTextBox4.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // gainTextBox4
            gainTextBox4.BackColor = Color.White;
            gainTextBox4.CustomBackground = true;
            gainTextBox4.FontSize = MetroTextBoxSize.Medium;
            gainTextBox4.Location = new Point(298, 130);
            gainTextBox4.Name = "gainTextBox4";
            gainTextBox4.Size = new Size(150, 29);
            gainTextBox4.TabIndex = 222;
            gainTextBox4.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // offsetLabel4
            offsetLabel4.Location = new Point(454, 132);
            offsetLabel4.Name = "offsetLabel4";
            offsetLabel4.Size = new Size(55, 29);
            offsetLabel4.TabIndex = 220;
            offsetLabel4.Text = "Offset:";
            offsetLabel4.TextAlign = ContentAlignment.MiddleCenter;

            // gainLabel4
            gainLabel4.Location = new Point(247, 133);
            gainLabel4.Name = "gainLabel4";
            gainLabel4.Size = new Size(45, 29);
            gainLabel4.TabIndex = 219;
            gainLabel4.Text = "Gain:";
            gainLabel4.TextAlign = ContentAlignment.MiddleCenter;

            // portLabel4
            portLabel4.Location = new Point(3, 133);
            portLabel4.Name = "portLabel4";
            portLabel4.Size = new Size(118, 29);
            portLabel4.TabIndex = 218;
            portLabel4.Text = "Analog Port";
            portLabel4.TextAlign = ContentAlignment.MiddleCenter;

            // offsetTextBox3
            offsetTextBox3.BackColor = Color.White;
            offsetTextBox3.CustomBackground = true;
            offsetTextBox3.FontSize = MetroTextBoxSize.Medium;
            offsetTextBox3.Location = new Point(515, 98);
            offsetTextBox3.Name = "offsetTextBox3";
            offsetTextBox3.Size = new Size(150, 29);
            offsetTextBox3.TabIndex = 217;
            offsetTextBox3.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // gainTextBox3
            gainTextBox3.BackColor = Color.White;
            gainTextBox3.CustomBackground = true;
            gainTextBox3.FontSize = MetroTextBoxSize.Medium;
            gainTextBox3.Location = new Point(298, 98);
            gainTextBox3.Name = "gainTextBox3";
            gainTextBox3.Size = new Size(150, 29);
            gainTextBox3.TabIndex = 216;
            gainTextBox3.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);

            // offsetLabel3
            offsetLabel3.Location = new Point(454, 98);
            offsetLabel3.Name = "offsetLabel3";
            offsetLabel3.Size = new Size(55, 29);
            offsetLabel3.TabIndex = 214;
            offsetLabel3.Text = "Offset:";
            offsetLabel3.TextAlign = ContentAlignment.MiddleCenter;

            // gainLabel3
            gainLabel3.Location = new Point(247, 98);
            gainLabel3.Name = "gainLabel3";
            gainLabel3.Size = new Size(45, 29);
            gainLabel3.TabIndex = 213;
            gainLabel3.Text = "Gain:";
            gainLabel3.TextAlign = ContentAlignment.MiddleCenter;

            // portLabel3
            portLabel3.Location = new Point(3, 98);
            portLabel3.Name = "portLabel3";
            portLabel3.Size = new Size(118, 29);
            portLabel3.TabIndex = 212;
            portLabel3.Text = "Analog Port";
            portLabel3.TextAlign = ContentAlignment.MiddleCenter;

            // calculateTile4
            calculateTile4.BackColor = Color.White;
            calculateTile4.FlatStyle = FlatStyle.Flat;
            calculateTile4.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            calculateTile4.ForeColor = Color.FromArgb(0, 174, 219);
            calculateTile4.Image = (Image)resources.GetObject("calculateTile4.Image");
            calculateTile4.ImageAlign = ContentAlignment.MiddleRight;
            calculateTile4.Location = new Point(782, 132);
            calculateTile4.Name = "calculateTile4";
            calculateTile4.Size = new Size(105, 30);
            calculateTile4.TabIndex = 227;
            calculateTile4.Text = "Calculate";
            calculateTile4.TextImageRelation = TextImageRelation.ImageBeforeText;
            calculateTile4.UseVisualStyleBackColor = false;
            calculateTile4.Click += new EventHandler(CalculateTile4_Click);

            // calculateTile3
            calculateTile3.BackColor = Color.White;
            calculateTile3.FlatStyle = FlatStyle.Flat;
            calculateTile3.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            calculateTile3.ForeColor = Color.FromArgb(0, 174, 219);
            calculateTile3.Image = (Image)resources.GetObject("calculateTile3.Image");
            calculateTile3.ImageAlign = ContentAlignment.MiddleRight;
            calculateTile3.Location = new Point(781, 98);
            calculateTile3.Name = "calculateTile3";
            calculateTile3.Size = new Size(105, 29);
            calculateTile3.TabIndex = 226;
            calculateTile3.Text = "Calculate";
            calculateTile3.TextImageRelation = TextImageRelation.ImageBeforeText;
            calculateTile3.UseVisualStyleBackColor = false;
            calculateTile3.Click += new EventHandler(CalculateTile3_Click);

            // calculateTile2
            calculateTile2.BackColor = Color.White;
            calculateTile2.FlatStyle = FlatStyle.Flat;
            calculateTile2.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            calculateTile2.ForeColor = Color.FromArgb(0, 174, 219);
            calculateTile2.Image = (Image)resources.GetObject("calculateTile2.Image");
            calculateTile2.ImageAlign = ContentAlignment.MiddleRight;
            calculateTile2.Location = new Point(781, 63);
            calculateTile2.Name = "calculateTile2";
            calculateTile2.Size = new Size(105, 29);
            calculateTile2.TabIndex = 225;
            calculateTile2.Text = "Calculate";
            calculateTile2.TextImageRelation = TextImageRelation.ImageBeforeText;
            calculateTile2.UseVisualStyleBackColor = false;
            calculateTile2.Click += new EventHandler(CalculateTile2_Click);

            // calculateTile1
            calculateTile1.BackColor = Color.White;
            calculateTile1.FlatStyle = FlatStyle.Flat;
            calculateTile1.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            calculateTile1.ForeColor = Color.FromArgb(0, 174, 219);
            calculateTile1.Image = (Image)resources.GetObject("calculateTile1.Image");
            calculateTile1.ImageAlign = ContentAlignment.MiddleRight;
            calculateTile1.Location = new Point(782, 28);
            calculateTile1.Name = "calculateTile1";
            calculateTile1.Size = new Size(105, 29);
            calculateTile1.TabIndex = 224;
            calculateTile1.Text = "Calculate";
            calculateTile1.TextImageRelation = TextImageRelation.ImageBeforeText;
            calculateTile1.UseVisualStyleBackColor = false;
            calculateTile1.Click += new EventHandler(CalculateTile1_Click);

            // copyButton1
            copyButton1.BackColor = Color.White;
            copyButton1.FlatStyle = FlatStyle.Flat;
            copyButton1.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            copyButton1.ForeColor = Color.FromArgb(0, 174, 219);
            copyButton1.Image = Properties.Resources.ic_copy_blue_small;
            copyButton1.ImageAlign = ContentAlignment.MiddleRight;
            copyButton1.Location = new Point(671, 28);
            copyButton1.Name = "copyButton1";
            copyButton1.Size = new Size(105, 29);
            copyButton1.TabIndex = 228;
            copyButton1.Text = "Copy";
            copyButton1.TextImageRelation = TextImageRelation.ImageBeforeText;
            copyButton1.UseVisualStyleBackColor = false;
            copyButton1.Click += new EventHandler(CopyButton1_Click);

            // copyButton2
            copyButton2.BackColor = Color.White;
            copyButton2.FlatStyle = FlatStyle.Flat;
            copyButton2.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            copyButton2.ForeColor = Color.FromArgb(0, 174, 219);
            copyButton2.Image = Properties.Resources.ic_copy_blue_small;
            copyButton2.ImageAlign = ContentAlignment.MiddleRight;
            copyButton2.Location = new Point(671, 63);
            copyButton2.Name = "copyButton2";
            copyButton2.Size = new Size(105, 29);
            copyButton2.TabIndex = 229;
            copyButton2.Text = "Copy";
            copyButton2.TextImageRelation = TextImageRelation.ImageBeforeText;
            copyButton2.UseVisualStyleBackColor = false;
            copyButton2.Click += new EventHandler(CopyButton2_Click);

            // copyButton3
            copyButton3.BackColor = Color.White;
            copyButton3.FlatStyle = FlatStyle.Flat;
            copyButton3.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            copyButton3.ForeColor = Color.FromArgb(0, 174, 219);
            copyButton3.Image = Properties.Resources.ic_copy_blue_small;
            copyButton3.ImageAlign = ContentAlignment.MiddleRight;
            copyButton3.Location = new Point(671, 98);
            copyButton3.Name = "copyButton3";
            copyButton3.Size = new Size(105, 29);
            copyButton3.TabIndex = 230;
            copyButton3.Text = "Copy";
            copyButton3.TextImageRelation = TextImageRelation.ImageBeforeText;
            copyButton3.UseVisualStyleBackColor = false;
            copyButton3.Click += new EventHandler(CopyButton3_Click);

            // copyButton4
            copyButton4.BackColor = Color.White;
            copyButton4.FlatStyle = FlatStyle.Flat;
            copyButton4.Font = new Font(@"Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            copyButton4.ForeColor = Color.FromArgb(0, 174, 219);
            copyButton4.Image = Properties.Resources.ic_copy_blue_small;
            copyButton4.ImageAlign = ContentAlignment.MiddleRight;
            copyButton4.Location = new Point(671, 133);
            copyButton4.Name = "copyButton4";
            copyButton4.Size = new Size(105, 29);
            copyButton4.TabIndex = 231;
            copyButton4.Text = "Copy";
            copyButton4.TextImageRelation = TextImageRelation.ImageBeforeText;
            copyButton4.UseVisualStyleBackColor = false;
            copyButton4.Click += new EventHandler(CopyButton4_Click);

            // analogComboBox1
            analogComboBox1.FormattingEnabled = true;
            analogComboBox1.ItemHeight = 23;
            analogComboBox1.Items.AddRange(new object[] { @"Custom", @"PTC 1000" });
            analogComboBox1.Location = new Point(127, 28);
            analogComboBox1.Name = "analogComboBox1";
            analogComboBox1.Size = new Size(114, 29);
            analogComboBox1.TabIndex = 232;
            analogComboBox1.SelectedIndexChanged += new EventHandler(AnalogComboBox1_IndexChanged);
            analogComboBox1.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);

            // analogComboBox2
            analogComboBox2.FormattingEnabled = true;
            analogComboBox2.ItemHeight = 23;
            analogComboBox2.Items.AddRange(new object[] { @"Custom", @"PTC 1000" });
            analogComboBox2.Location = new Point(127, 63);
            analogComboBox2.Name = "analogComboBox2";
            analogComboBox2.Size = new Size(114, 29);
            analogComboBox2.TabIndex = 233;
            analogComboBox2.SelectedIndexChanged += new EventHandler(AnalogComboBox2_IndexChanged);
            analogComboBox2.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);

            // analogComboBox3
            analogComboBox3.FormattingEnabled = true;
            analogComboBox3.ItemHeight = 23;
            analogComboBox3.Items.AddRange(new object[] { @"Custom", @"PTC 1000" });
            analogComboBox3.Location = new Point(127, 98);
            analogComboBox3.Name = "analogComboBox3";
            analogComboBox3.Size = new Size(114, 29);
            analogComboBox3.TabIndex = 234;
            analogComboBox3.SelectedIndexChanged += new EventHandler(AnalogComboBox3_IndexChanged);
            analogComboBox3.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);

            // analogComboBox4
            analogComboBox4.FormattingEnabled = true;
            analogComboBox4.ItemHeight = 23;
            analogComboBox4.Items.AddRange(new object[] { @"Custom", @"PTC 1000" });
            analogComboBox4.Location = new Point(127, 133);
            analogComboBox4.Name = "analogComboBox4";
            analogComboBox4.Size = new Size(114, 29);
            analogComboBox4.TabIndex = 235;
            analogComboBox4.SelectedIndexChanged += new EventHandler(AnalogComboBox4_IndexChanged);
            analogComboBox4.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(analogComboBox4);
            Controls.Add(analogComboBox3);
            Controls.Add(analogComboBox2);
            Controls.Add(analogComboBox1);
            Controls.Add(copyButton4);
            Controls.Add(copyButton3);
            Controls.Add(copyButton2);
            Controls.Add(copyButton1);
            Controls.Add(calculateTile4);
            Controls.Add(calculateTile3);
            Controls.Add(calculateTile2);
            Controls.Add(calculateTile1);
            Controls.Add(offsetTextBox4);
            Controls.Add(gainTextBox4);
            Controls.Add(offsetLabel4);
            Controls.Add(gainLabel4);
            Controls.Add(portLabel4);
            Controls.Add(offsetTextBox3);
            Controls.Add(gainTextBox3);
            Controls.Add(offsetLabel3);
            Controls.Add(gainLabel3);
            Controls.Add(portLabel3);
            Controls.Add(offsetTextBox2);
            Controls.Add(gainTextBox2);
            Controls.Add(offsetLabel2);
            Controls.Add(gainLabel2);
            Controls.Add(portLabel2);
            Controls.Add(offsetTextBox1);
            Controls.Add(gainTextBox1);
            Controls.Add(offsetLabel1);
            Controls.Add(gainLabel1);
            Controls.Add(portLabel1);
            Controls.Add(peripheralLabel);
            Name = "PeripheralAnalogTune";
            Size = new Size(890, 170);

            ResumeLayout(false);
        }
        private MetroLabel peripheralLabel;
        private MetroLabel portLabel1;
        private MetroLabel gainLabel1;
        private MetroLabel offsetLabel1;
        /// <summary>
        /// The text boxes and combo boxes are public, so outside code can set them directly without
        /// going through CheckForKnownSensors.
        /// </summary>
        public MetroTextBoxItalicPrompt gainTextBox1;
        public MetroTextBoxItalicPrompt offsetTextBox1;
        public MetroTextBoxItalicPrompt offsetTextBox2;
        public MetroTextBoxItalicPrompt gainTextBox2;
        private MetroLabel offsetLabel2;
        private MetroLabel gainLabel2;
        private MetroLabel portLabel2;
        public MetroTextBoxItalicPrompt offsetTextBox4;
        public MetroTextBoxItalicPrompt gainTextBox4;
        private MetroLabel offsetLabel4;
        private MetroLabel gainLabel4;
        private MetroLabel portLabel4;
        public MetroTextBoxItalicPrompt offsetTextBox3;
        public MetroTextBoxItalicPrompt gainTextBox3;
        private MetroLabel offsetLabel3;
        private MetroLabel gainLabel3;
        private MetroLabel portLabel3;
        private Button calculateTile1;
        private Button calculateTile2;
        private Button calculateTile3;
        private Button calculateTile4;
        private Button copyButton1;
        private Button copyButton2;
        private Button copyButton3;
        private Button copyButton4;
        public MetroComboBoxNoHover analogComboBox1;
        public MetroComboBoxNoHover analogComboBox2;
        public MetroComboBoxNoHover analogComboBox3;
        public MetroComboBoxNoHover analogComboBox4;

        #endregion
    }
}
