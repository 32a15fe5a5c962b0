/*
 * Shows one analog tune control per peripheral in the shared model and moves gain and offset
 * tuning lines between those controls, the device and an XML file. The control list is rebuilt
 * whenever the model reports a change. On each connection the device is asked for its tune list,
 * and that reply, like a TUNINGS block read from file, is applied through SetTunings. A line
 * starting with 000 carries the default gain and offset, which are kept here and written back as
 * the first TUNING on save, so a saved file reloads with the same defaults.
 */
using Sellera.CustomControls;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Sellera.CustomTabs
{
    public class AnalogTuneTabContent : MetroFramework.Controls.MetroUserControl, ITabContent
    {
        private readonly ISerialService serialService;

        /// <summary>
        /// Default gain and offset start as 1 and 0 and change only when a 000 line is applied;
        /// SaveToFile writes them out as the first tuning line whether or not they were ever
        /// replaced.
        /// </summary>
        private string defaultGain;
        private string defaultOffset;

        private IContainer components;
        private MetroFramework.Controls.MetroPanel analogPortsPanel;
        private MetroFramework.Controls.MetroLabel peripheralsLabel;

        public AnalogTuneTabContent(ISerialService serialService)
        {
            InitializeComponent();
            this.serialService = serialService;

            defaultGain = "1";
            defaultOffset = "0";
            // Only a change that leaves the device connected requests the tune list, and the reply
            // text is passed through Utilities.HandleResponse to OnReadTuneListReceived.
            this.serialService.ConnectivityChanged += (object sender, EventArgs args) =>
            {
                if (this.serialService.ConnectedToDevice)
                {
                    this.serialService.SendCommand(Commands.GetTune, () =>
                    {
                        Utilities.HandleResponse(OnReadTuneListReceived, this.serialService.IncomingData);
                    }, null, Utilities.SomethingWentWrongMessage);
                }
            };
            // Any model property change relabels the count and rebuilds every tune control, so
            // values shown before are dropped until tunings are applied again.
            SelleraModel.Instance.PropertyChanged += (object sender, EventArgs args) =>
            {
                peripheralsLabel.Text = $"Peripherals: {SelleraModel.Instance.Peripherals.Count}";
                CreatePeripherals();
            };
        }

        /// <summary>
        /// Each control is reset first so that ports missing from the reply don't keep old values.
        /// Carriage returns become spaces rather than being removed, so a line such as "000 GAIN=1
        /// OFFSET=0\r" splits into four tokens with an empty last one, which the default-line
        /// parsing ignores because it reads tokens only by position.
        /// </summary>
        public void OnReadTuneListReceived(string data)
        {
            // clear controls
            foreach (Control control in analogPortsPanel.Controls)
            {
                if (control is PeripheralAnalogTune tuneControl)
                {
                    tuneControl.Reset();
                }
            }

            data = data.Replace('\r', ' ');
            var tuneLines = data.Split('\n');
            SetTunings(tuneLines);
        }

        public void OnTabHidden()
        {
        }

        public void OnTabVisible()
        {
        }

        /// <summary>
        /// Reads TUNING elements after the first TUNINGS element, skipping empty ones; nothing is
        /// applied when TUNINGS is absent or holds none.
        /// </summary>
        public void ReadTuningsFromFile(XmlTextReader reader)
        {
            if (!reader.ReadToFollowing("TUNINGS"))
            {
                return;
            }
            var tunings = new List<string>();
            // An element read to its end leaves the reader on the next one, which may already be
            // a TUNING when no whitespace stands between them.
            while (reader.IsStartElement("TUNING") || reader.ReadToFollowing("TUNING"))
            {
                var tune = reader.ReadElementContentAsString();
                if (!string.IsNullOrEmpty(tune))
                {
                    tunings.Add(tune);
                }
            }
            // An empty list is not passed on because SetTunings reads its first entry without a
            // length check and would throw.
            if (tunings.Any())
            {
                SetTunings(tunings.ToArray());
            }
        }

        public void SaveToFile(XmlWriter writer)
        {
            writer.WriteStartElement("TUNINGS");
            // The defaults go first so that SetTunings, which takes entry 0 as the default line,
            // picks them up again when the file is read back.
            writer.WriteElementString("TUNING", "000" + " GAIN=" + defaultGain + " OFFSET=" + defaultOffset);

            foreach (Control control in analogPortsPanel.Controls)
            {
                if (control is PeripheralAnalogTune tuneControl)
                {
                    tuneControl.SaveTuning(writer);
                }
            }
            writer.WriteEndElement();
        }

        public void SaveTuning()
        {
            foreach (Control control in analogPortsPanel.Controls)
            {
                if (control is PeripheralAnalogTune tuneControl)
                {
                    tuneControl.SaveAll();
                }
            }
        }

        private void CreatePeripherals()
        {
            // The collection is copied first because removing controls while enumerating the live
            // ControlCollection would break the loop; removed controls are disposed here because
            // removal alone does not dispose them.
            foreach (Control control in analogPortsPanel.Controls.Cast<Control>().ToList())
            {
                if (control is PeripheralAnalogTune)
                {
                    analogPortsPanel.Controls.Remove(control);
                    control.Dispose();
                }
            }
            foreach (var peripheral in SelleraModel.Instance.Peripherals)
            {
                analogPortsPanel.Controls.Add(new PeripheralAnalogTune(serialService, peripheral));
            }
        }

        /// <summary>
        /// Entry 0 is treated as the default line: only when its first token is 000 are gain and
        /// offset taken from the text after '=' in tokens 1 and 2. For example, "000 GAIN=2
        /// OFFSET=5" gives gain 2 and offset 5, and those values are pushed to every control. Entry
        /// 0 is left out of the list handed to the controls whether or not it matched; each later
        /// line, split on spaces, is given whole to each control.
        /// </summary>
        private void SetTunings(string[] tuneLines)
        {
            string[] defaultLine = tuneLines[0].Split(' ');

            if (defaultLine[0].Equals("000"))
            {
                defaultGain = defaultLine[1].Split('=')[1];
                defaultOffset = defaultLine[2].Split('=')[1];

                foreach (Control control in analogPortsPanel.Controls)
                {
                    if (control is PeripheralAnalogTune tuneControl)
                    {
                        tuneControl.SetDefaultValues(defaultGain, defaultOffset);
                    }
                }
            }

            var tunes = new List<string[]>();
            for (int i = 1; i < tuneLines.Length; i++)
            {
                string[] tuneData = tuneLines[i].Split(' ');
                tunes.Add(tuneData);
            }
            foreach (Control control in analogPortsPanel.Controls)
            {
                if (control is PeripheralAnalogTune tuneControl)
                {
                    tuneControl.SetTuneFromList(tunes);
                }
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
        /// Lays out the count label above a scrolling panel anchored on all four sides, which grows
        /// with the tab and holds the per-peripheral tune controls added at run time.
        /// </summary>
        private void InitializeComponent()
        {
            analogPortsPanel = new MetroFramework.Controls.MetroPanel();
            peripheralsLabel = new MetroFramework.Controls.MetroLabel();
            SuspendLayout();
            // analogPortsPanel
            analogPortsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            analogPortsPanel.AutoScroll = true;
            analogPortsPanel.HorizontalScrollbar = true;
            analogPortsPanel.HorizontalScrollbarBarColor = true;
            analogPortsPanel.HorizontalScrollbarHighlightOnWheel = false;
            analogPortsPanel.HorizontalScrollbarSize = 10;
            analogPortsPanel.Location = new System.Drawing.Point(2, 32);
            analogPortsPanel.Name = "analogPortsPanel";
            analogPortsPanel.Size = new System.Drawing.Size(908, 411);
            analogPortsPanel.TabIndex = 9;
            analogPortsPanel.VerticalScrollbar = true;
            analogPortsPanel.VerticalScrollbarBarColor = true;
            analogPortsPanel.VerticalScrollbarHighlightOnWheel = false;
            analogPortsPanel.VerticalScrollbarSize = 10;
            // peripheralsLabel
            peripheralsLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            peripheralsLabel.Location = new System.Drawing.Point(0, 0);
            peripheralsLabel.Name = "peripheralsLabel";
            peripheralsLabel.Size = new System.Drawing.Size(119, 29);
            peripheralsLabel.TabIndex = 224;
            peripheralsLabel.Text = "Peripherals:";
            peripheralsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // AnalogTuneTabContent
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(peripheralsLabel);
            Controls.Add(analogPortsPanel);
            Name = "AnalogTuneTabContent";
            Size = new System.Drawing.Size(913, 446);
            ResumeLayout(false);
        }
    }
}
