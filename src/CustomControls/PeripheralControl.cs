/*
 * Shows one peripheral as a row of controls: two outputs, four inputs and four analog readings. It
 * talks to the device through the shared ISerialService. The constructor names each column from
 * the Peripheral's lists and stacks the row by peripheral id. GetInputState and GetOutputState
 * send query commands, and their callbacks pass the service's incoming data to parsers. The
 * parsers match each NAME=VALUE line against the peripheral's names and update the matching
 * control. Clicking an output toggle sends a manual on or off command for that output.
 */
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Sellera.CustomControls
{
    public class PeripheralControl : MetroUserControl
    {
        private readonly Peripheral peripheral;
        private readonly ISerialService serialService;
        private IContainer components;
        private MetroLabel analog4Label;
        private MetroLabel analog3Label;
        private MetroLabel analog2Label;
        private MetroLabel analog1Label;
        private MetroLabel analog4ValueLabel;
        private MetroLabel analog3ValueLabel;
        private MetroLabel analog2ValueLabel;
        private MetroLabel analog1ValueLabel;
        private MetroLabel peripheralLabel;
        private MetroLabel input4Label;
        private ToggleControl input4Toggle;
        private ToggleControl input3Toggle;
        private MetroLabel input3Label;
        private ToggleControl input2Toggle;
        private MetroLabel input2Label;
        private ToggleControl input1Toggle;
        private MetroLabel input1Label;
        private ToggleControl output2Toggle;
        private MetroLabel output2Label;
        private ToggleControl output1Toggle;
        private MetroLabel output1Label;
        private MetroLabel columnSplitter1;
        private MetroLabel columnSplitter2;

        /// <summary>
        /// The peripheral must hold at least two outputs, four inputs and four analogs, because the
        /// constructor reads those indexes directly. The names written to the labels are also the
        /// keys the reply parsers match on.
        /// </summary>
        public PeripheralControl(ISerialService serialService, Peripheral peripheral)
        {
            InitializeComponent();

            this.serialService = serialService;
            this.peripheral = peripheral;

            // Height is read after InitializeComponent, so each row sits one control height below
            // the previous one. With the designer height of 90, Id 3 gives y = (3 - 1) * 90 = 180,
            // and Id 1 sits at the top.
            Location = new Point(0, (this.peripheral.Id - 1) * Height);
            peripheralLabel.Text += string.Format(" {0}", this.peripheral.Id);

            output1Label.Text = this.peripheral.Outputs[0];
            output2Label.Text = this.peripheral.Outputs[1];

            input1Label.Text = this.peripheral.Inputs[0];
            input2Label.Text = this.peripheral.Inputs[1];
            input3Label.Text = this.peripheral.Inputs[2];
            input4Label.Text = this.peripheral.Inputs[3];

            analog1Label.Text = this.peripheral.Analogs[0];
            analog2Label.Text = this.peripheral.Analogs[1];
            analog3Label.Text = this.peripheral.Analogs[2];
            analog4Label.Text = this.peripheral.Analogs[3];
        }

        /// <summary>
        /// Sends two separate queries, inputs first and then analogs. Each callback reads
        /// serialService.IncomingData only when it runs, so it parses whatever the service holds at
        /// that moment.
        /// </summary>
        public void GetInputState()
        {
            serialService.SendCommand(
                peripheral.GetInputCommand(),
                () =>
                {
                    Utilities.HandleResponse(OnGetInputsReceived, serialService.IncomingData);
                }, null, Utilities.SomethingWentWrongMessage);

            serialService.SendCommand(
                peripheral.GetAnalogCommand(),
                () =>
                {
                    Utilities.HandleResponse(OnGetAnalogsReceived, serialService.IncomingData);
                }, null, Utilities.SomethingWentWrongMessage);
        }

        /// <summary>
        /// Output state is queried apart from inputs and analogs, so a caller refreshing the whole
        /// row must call both methods.
        /// </summary>
        public void GetOutputState()
        {
            serialService.SendCommand(
                peripheral.GetOutputCommand(),
                () =>
                {
                    Utilities.HandleResponse(OnGetOutputsReceived, serialService.IncomingData);
                }, null, Utilities.SomethingWentWrongMessage);
        }

        private void OnGetAnalogsReceived(string data)
        {
            // Replace strips every "ANALOG " in the reply, not just a leading one. Each remaining
            // line must have the form NAME=VALUE, because values[1] is read without checking its
            // length.
            foreach (string line in Utilities.GetLineArray(data.Replace("ANALOG ", string.Empty)))
            {
                var values = line.Split('=');
                if (values[0].Equals(peripheral.Analogs[0]))
                {
                    analog1ValueLabel.Text = values[1];
                }
                else if (values[0].Equals(peripheral.Analogs[1]))
                {
                    analog2ValueLabel.Text = values[1];
                }
                else if (values[0].Equals(peripheral.Analogs[2]))
                {
                    analog3ValueLabel.Text = values[1];
                }
                else if (values[0].Equals(peripheral.Analogs[3]))
                {
                    analog4ValueLabel.Text = values[1];
                }
            }
        }

        /// <summary>
        /// Only the exact text "ON" checks a toggle; "OFF", "on" or any other value clears it.
        /// Lines whose name matches no input are skipped, and a name repeated in the reply keeps
        /// its last value. Because of the else-if chain, two inputs with the same name would only
        /// ever update the first toggle. As with analogs, a line without "=" makes values[1] throw.
        /// </summary>
        private void OnGetInputsReceived(string data)
        {
            foreach (var line in Utilities.GetLineArray(data.Replace("INPUT ", string.Empty)))
            {
                var values = line.Split('=');

                if (values[0].Equals(peripheral.Inputs[0]))
                {
                    input1Toggle.Checked = values[1].Equals("ON");
                }
                else if (values[0].Equals(peripheral.Inputs[1]))
                {
                    input2Toggle.Checked = values[1].Equals("ON");
                }
                else if (values[0].Equals(peripheral.Inputs[2]))
                {
                    input3Toggle.Checked = values[1].Equals("ON");
                }
                else if (values[0].Equals(peripheral.Inputs[3]))
                {
                    input4Toggle.Checked = values[1].Equals("ON");
                }
            }
        }

        /// <summary>
        /// Parses the same way as inputs, limited to the two output names. For example, "OUTPUT
        /// A=ON" loses its prefix to become "A=ON", splits into "A" and "ON", and checks
        /// output1Toggle when Outputs[0] is "A".
        /// </summary>
        private void OnGetOutputsReceived(string data)
        {
            foreach (var line in Utilities.GetLineArray(data.Replace("OUTPUT ", string.Empty)))
            {
                var values = line.Split('=');

                if (values[0].Equals(peripheral.Outputs[0]))
                {
                    output1Toggle.Checked = values[1].Equals("ON");
                }
                else if (values[0].Equals(peripheral.Outputs[1]))
                {
                    output2Toggle.Checked = values[1].Equals("ON");
                }
            }
        }

        private void Output1Toggle_Click(object sender, EventArgs e)
        {
            // Only the operator's click switches the output: GetOutputState sets Checked too, and
            // that must not send the state back. Switching on sends OUTTIME with DELAY and
            // DURATION both "0". Switching off sends a plain OUTPUT ...=OFF. No reply callback is
            // given, so the toggle keeps the operator's choice until the next GetOutputState.
            serialService.SendCommand(output1Toggle.Checked 
                ? string.Format(Commands.ManualOn, peripheral.Outputs[0], "0", "0") 
                : string.Format(Commands.ManualOff, peripheral.Outputs[0]));
        }

        private void Output2Toggle_Click(object sender, EventArgs e)
        {
            // This mirrors Output1Toggle_Click for the second output name.
            serialService.SendCommand(output2Toggle.Checked 
                ? string.Format(Commands.ManualOn, peripheral.Outputs[1], "0", "0") 
                : string.Format(Commands.ManualOff, peripheral.Outputs[1]));
        }

        /// <summary>
        /// base.Dispose runs whatever the flag, and it also disposes the labels and toggles added
        /// to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the row out as three column groups, outputs, inputs and analogs, divided by two
        /// thin coloured splitter labels. Input toggles are disabled, so they only display device
        /// state, while the two output toggles stay enabled and are wired to the Click handlers.
        /// The value labels show "1024" until the first analog reply overwrites them.
        /// </summary>
        private void InitializeComponent()
        {
            this.analog4Label = new MetroFramework.Controls.MetroLabel();
            this.analog3Label = new MetroFramework.Controls.MetroLabel();
            this.analog2Label = new MetroFramework.Controls.MetroLabel();
            this.analog1Label = new MetroFramework.Controls.MetroLabel();
            this.analog4ValueLabel = new MetroFramework.Controls.MetroLabel();
            this.analog3ValueLabel = new MetroFramework.Controls.MetroLabel();
            this.analog2ValueLabel = new MetroFramework.Controls.MetroLabel();
            this.analog1ValueLabel = new MetroFramework.Controls.MetroLabel();
            this.peripheralLabel = new MetroFramework.Controls.MetroLabel();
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
            this.columnSplitter1 = new MetroFramework.Controls.MetroLabel();
            this.columnSplitter2 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // analog4Label
            // 
            this.analog4Label.Location = new System.Drawing.Point(796, 22);
            this.analog4Label.Name = "analog4Label";
            this.analog4Label.Size = new System.Drawing.Size(80, 29);
            this.analog4Label.TabIndex = 203;
            this.analog4Label.Text = "4";
            this.analog4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog3Label
            // 
            this.analog3Label.Location = new System.Drawing.Point(710, 22);
            this.analog3Label.Name = "analog3Label";
            this.analog3Label.Size = new System.Drawing.Size(80, 29);
            this.analog3Label.TabIndex = 202;
            this.analog3Label.Text = "3";
            this.analog3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog2Label
            // 
            this.analog2Label.Location = new System.Drawing.Point(624, 22);
            this.analog2Label.Name = "analog2Label";
            this.analog2Label.Size = new System.Drawing.Size(80, 29);
            this.analog2Label.TabIndex = 201;
            this.analog2Label.Text = "2";
            this.analog2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog1Label
            // 
            this.analog1Label.Location = new System.Drawing.Point(538, 22);
            this.analog1Label.Name = "analog1Label";
            this.analog1Label.Size = new System.Drawing.Size(80, 29);
            this.analog1Label.TabIndex = 200;
            this.analog1Label.Text = "1";
            this.analog1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog4ValueLabel
            // 
            this.analog4ValueLabel.Location = new System.Drawing.Point(796, 54);
            this.analog4ValueLabel.Name = "analog4ValueLabel";
            this.analog4ValueLabel.Size = new System.Drawing.Size(80, 33);
            this.analog4ValueLabel.TabIndex = 199;
            this.analog4ValueLabel.Text = "1024";
            this.analog4ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog3ValueLabel
            // 
            this.analog3ValueLabel.Location = new System.Drawing.Point(710, 54);
            this.analog3ValueLabel.Name = "analog3ValueLabel";
            this.analog3ValueLabel.Size = new System.Drawing.Size(80, 33);
            this.analog3ValueLabel.TabIndex = 198;
            this.analog3ValueLabel.Text = "1024";
            this.analog3ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog2ValueLabel
            // 
            this.analog2ValueLabel.Location = new System.Drawing.Point(624, 54);
            this.analog2ValueLabel.Name = "analog2ValueLabel";
            this.analog2ValueLabel.Size = new System.Drawing.Size(80, 33);
            this.analog2ValueLabel.TabIndex = 197;
            this.analog2ValueLabel.Text = "1024";
            this.analog2ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // analog1ValueLabel
            // 
            this.analog1ValueLabel.Location = new System.Drawing.Point(538, 54);
            this.analog1ValueLabel.Name = "analog1ValueLabel";
            this.analog1ValueLabel.Size = new System.Drawing.Size(80, 33);
            this.analog1ValueLabel.TabIndex = 196;
            this.analog1ValueLabel.Text = "1024";
            this.analog1ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // peripheralLabel
            // 
            this.peripheralLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.peripheralLabel.CustomBackground = true;
            this.peripheralLabel.CustomForeColor = true;
            this.peripheralLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.peripheralLabel.ForeColor = System.Drawing.Color.White;
            this.peripheralLabel.Location = new System.Drawing.Point(0, 0);
            this.peripheralLabel.Name = "peripheralLabel";
            this.peripheralLabel.Size = new System.Drawing.Size(891, 19);
            this.peripheralLabel.TabIndex = 195;
            this.peripheralLabel.Text = "Peripheral";
            this.peripheralLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // input4Label
            // 
            this.input4Label.Location = new System.Drawing.Point(441, 22);
            this.input4Label.Name = "input4Label";
            this.input4Label.Size = new System.Drawing.Size(80, 29);
            this.input4Label.TabIndex = 194;
            this.input4Label.Text = "4";
            this.input4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input4Toggle
            // 
            this.input4Toggle.AutoSize = true;
            this.input4Toggle.Checked = false;
            this.input4Toggle.Enabled = false;
            this.input4Toggle.Location = new System.Drawing.Point(450, 54);
            this.input4Toggle.Name = "input4Toggle";
            this.input4Toggle.Size = new System.Drawing.Size(60, 33);
            this.input4Toggle.TabIndex = 193;
            // 
            // input3Toggle
            // 
            this.input3Toggle.AutoSize = true;
            this.input3Toggle.Checked = false;
            this.input3Toggle.Enabled = false;
            this.input3Toggle.Location = new System.Drawing.Point(364, 54);
            this.input3Toggle.Name = "input3Toggle";
            this.input3Toggle.Size = new System.Drawing.Size(60, 33);
            this.input3Toggle.TabIndex = 192;
            // 
            // input3Label
            // 
            this.input3Label.Location = new System.Drawing.Point(355, 22);
            this.input3Label.Name = "input3Label";
            this.input3Label.Size = new System.Drawing.Size(80, 29);
            this.input3Label.TabIndex = 191;
            this.input3Label.Text = "3";
            this.input3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input2Toggle
            // 
            this.input2Toggle.AutoSize = true;
            this.input2Toggle.Checked = false;
            this.input2Toggle.Enabled = false;
            this.input2Toggle.Location = new System.Drawing.Point(278, 54);
            this.input2Toggle.Name = "input2Toggle";
            this.input2Toggle.Size = new System.Drawing.Size(60, 33);
            this.input2Toggle.TabIndex = 190;
            // 
            // input2Label
            // 
            this.input2Label.Location = new System.Drawing.Point(269, 22);
            this.input2Label.Name = "input2Label";
            this.input2Label.Size = new System.Drawing.Size(80, 29);
            this.input2Label.TabIndex = 189;
            this.input2Label.Text = "2";
            this.input2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // input1Toggle
            // 
            this.input1Toggle.AutoSize = true;
            this.input1Toggle.Checked = false;
            this.input1Toggle.Enabled = false;
            this.input1Toggle.Location = new System.Drawing.Point(191, 54);
            this.input1Toggle.Name = "input1Toggle";
            this.input1Toggle.Size = new System.Drawing.Size(60, 33);
            this.input1Toggle.TabIndex = 188;
            // 
            // input1Label
            // 
            this.input1Label.Location = new System.Drawing.Point(183, 22);
            this.input1Label.Name = "input1Label";
            this.input1Label.Size = new System.Drawing.Size(80, 29);
            this.input1Label.TabIndex = 187;
            this.input1Label.Text = "1";
            this.input1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // output2Toggle
            // 
            this.output2Toggle.AutoSize = true;
            this.output2Toggle.Checked = false;
            this.output2Toggle.Location = new System.Drawing.Point(98, 54);
            this.output2Toggle.Name = "output2Toggle";
            this.output2Toggle.Size = new System.Drawing.Size(60, 33);
            this.output2Toggle.TabIndex = 186;
            this.output2Toggle.Click += new System.EventHandler(this.Output2Toggle_Click);
            // 
            // output2Label
            // 
            this.output2Label.Location = new System.Drawing.Point(89, 22);
            this.output2Label.Name = "output2Label";
            this.output2Label.Size = new System.Drawing.Size(80, 29);
            this.output2Label.TabIndex = 185;
            this.output2Label.Text = "2";
            this.output2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // output1Toggle
            // 
            this.output1Toggle.AutoSize = true;
            this.output1Toggle.Checked = false;
            this.output1Toggle.Location = new System.Drawing.Point(11, 54);
            this.output1Toggle.Name = "output1Toggle";
            this.output1Toggle.Size = new System.Drawing.Size(60, 33);
            this.output1Toggle.TabIndex = 184;
            this.output1Toggle.Click += new System.EventHandler(this.Output1Toggle_Click);
            // 
            // output1Label
            // 
            this.output1Label.Location = new System.Drawing.Point(3, 22);
            this.output1Label.Name = "output1Label";
            this.output1Label.Size = new System.Drawing.Size(80, 29);
            this.output1Label.TabIndex = 183;
            this.output1Label.Text = "1";
            this.output1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // columnSplitter1
            // 
            this.columnSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.columnSplitter1.CustomBackground = true;
            this.columnSplitter1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.columnSplitter1.Location = new System.Drawing.Point(172, 22);
            this.columnSplitter1.Name = "columnSplitter1";
            this.columnSplitter1.Size = new System.Drawing.Size(5, 67);
            this.columnSplitter1.TabIndex = 204;
            // 
            // columnSplitter2
            // 
            this.columnSplitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.columnSplitter2.CustomBackground = true;
            this.columnSplitter2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.columnSplitter2.Location = new System.Drawing.Point(527, 21);
            this.columnSplitter2.Name = "columnSplitter2";
            this.columnSplitter2.Size = new System.Drawing.Size(5, 67);
            this.columnSplitter2.TabIndex = 205;
            // 
            // PeripheralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columnSplitter2);
            this.Controls.Add(this.columnSplitter1);
            this.Controls.Add(this.analog4Label);
            this.Controls.Add(this.analog3Label);
            this.Controls.Add(this.analog2Label);
            this.Controls.Add(this.analog1Label);
            this.Controls.Add(this.analog4ValueLabel);
            this.Controls.Add(this.analog3ValueLabel);
            this.Controls.Add(this.analog2ValueLabel);
            this.Controls.Add(this.analog1ValueLabel);
            this.Controls.Add(this.peripheralLabel);
            this.Controls.Add(this.input4Label);
            this.Controls.Add(this.input4Toggle);
            this.Controls.Add(this.input3Toggle);
            this.Controls.Add(this.input3Label);
            this.Controls.Add(this.input2Toggle);
            this.Controls.Add(this.input2Label);
            this.Controls.Add(this.input1Toggle);
            this.Controls.Add(this.input1Label);
            this.Controls.Add(this.output2Toggle);
            this.Controls.Add(this.output2Label);
            this.Controls.Add(this.output1Toggle);
            this.Controls.Add(this.output1Label);
            this.Name = "PeripheralControl";
            this.Size = new System.Drawing.Size(891, 90);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
