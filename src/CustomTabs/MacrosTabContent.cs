/*
 * Keeps one MacroControl per macro slot and moves their contents between the connected device, the
 * screen and an XML file. When the serial service reports a connection, it sends a GetMacro
 * command and hands the reply to OnGetMacroReceived, which clears every slot and then fills the
 * ones the device reports. On disconnect all slots are reset. SaveToFile writes the slots as XML,
 * and ReadMacrosFromFile reads them back in the same order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sellera.CustomControls;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using MetroFramework.Controls;

namespace Sellera.CustomTabs
{
    public class MacrosTabContent : MetroUserControl, ITabContent
    {
        private readonly ISerialService serialService;
        private IContainer components;
        private MetroPanel macrosPanel;

        public MacrosTabContent(ISerialService serialService)
        {
            // This must run first, because it creates macrosPanel, which the loop below fills.
            InitializeComponent();

            this.serialService = serialService;

            // Runs on every connectivity change. Connecting requests the device's macros, and
            // disconnecting clears the slots so stale text is not shown.
            this.serialService.ConnectivityChanged += (sender, args) =>
            {
                if (this.serialService.ConnectedToDevice)
                {
                    this.serialService.SendCommand(Commands.GetMacro, () =>
                    {
                        Utilities.HandleResponse(OnGetMacroReceived, this.serialService.IncomingData);
                    }, null, Utilities.SomethingWentWrongMessage);
                }
                else
                {
                    ResetAllMacros();
                }
            };

            MacroControls = new MacroControl[MacrosNumber];

            // Each control receives its zero-based slot index along with the shared serial
            // service.
            for (int i = 0; i < MacrosNumber; i++)
            {
                MacroControls[i] = new MacroControl(serialService, i);
                macrosPanel.Controls.Add(MacroControls[i]);
            }
        }

        /// <summary>
        /// Controls containing Key Number, buttons and Macro text field.
        /// </summary>
        public MacroControl[] MacroControls { get; }

        /// <summary>
        /// Action to be taken when data is received from serial port with identifier: "GETMACRO"
        /// </summary>
        public void OnGetMacroReceived(string data)
        {
            // Carriage returns are removed so that splitting on '\n' leaves no trailing '\r' on
            // any line.
            data = data.Replace("\r", string.Empty);

            // The space before "MACRO=" becomes '#', so each line passed to SetMacro uses that
            // separator.
            data = data.Replace(" MACRO=", "#MACRO=");

            string[] lines = data.Split('\n');

            // The first two characters of the header line are a number subtracted from
            // MacrosNumber. For example, a header beginning "07" means MacrosNumber minus 7 macro
            // lines follow.
            int numberOfMacrosInDevice = MacrosNumber - int.Parse(lines[0].Substring(0, 2));

            // Every slot is cleared before filling, so slots the device does not report end up
            // empty, including when the count is zero or negative.
            ResetAllMacros();

            if (numberOfMacrosInDevice <= 0)
            {
                return;
            }

            for (int i = 1; i <= numberOfMacrosInDevice; i++)
            {
                // The text before the first '.' is a one-based key number. A line starting "3."
                // fills slot index 2.
                int macroKey = Convert.ToInt32(lines[i].Split('.')[0]) - 1;

                MacroControls[macroKey].SetMacro(lines[i]);
            }
        }

        /// <summary>
        /// Action to be taken when this tab is hidden.
        /// </summary>
        public void OnTabHidden()
        {
        }

        /// <summary>
        /// Action to be taken when this tab is visible.
        /// </summary>
        public void OnTabVisible()
        {
        }

        /// <summary>
        /// Reads all macros from the xml.
        /// </summary>
        public void ReadMacrosFromFile(XmlTextReader reader)
        {
            for (int i = 0; i < MacrosNumber; i++)
            {
                // This expects a KEY element followed by a MACRO element for each slot, in slot
                // order, which is the layout SaveToFile writes.
                reader.ReadToFollowing("KEY");

                MacroControls[i].keyText.Text = reader.ReadElementContentAsString();

                reader.ReadToFollowing("MACRO");

                MacroControls[i].macroText.Text = reader.ReadElementContentAsString();
            }
        }

        /// <summary>
        /// Resets all macros to default.
        /// </summary>
        public void ResetAllMacros()
        {
            for (int i = 0; i < MacrosNumber; i++)
            {
                MacroControls[i].Reset();
            }
        }

        /// <summary>
        /// Save all the macros inside the flash of controller.
        /// </summary>
        public void SaveAllMacros()
        {
            for (int i = 0; i < MacrosNumber; i++)
            {
                MacroControls[i].SaveMacro();
            }
        }

        /// <summary>
        /// Saves all macros to an XML.
        /// </summary>
        public void SaveToFile(XmlWriter writer)
        {
            // Layout: one MACROS root holding a MACRO element per slot, each containing KEY and
            // MACRO children.
            writer.WriteStartElement("MACROS");

            for (int i = 0; i < MacrosNumber; i++)
            {
                writer.WriteStartElement("MACRO");

                writer.WriteElementString("KEY", MacroControls[i].keyText.Text.CleanNewLines());
                writer.WriteElementString("MACRO", MacroControls[i].macroText.Text.CleanNewLines());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing explicitly and only if one
            // was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            macrosPanel = new MetroPanel();
            SuspendLayout();
            // 
            // macrosPanel
            // 
            macrosPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            macrosPanel.AutoScroll = true;
            macrosPanel.HorizontalScrollbar = true;
            macrosPanel.HorizontalScrollbarBarColor = true;
            macrosPanel.HorizontalScrollbarHighlightOnWheel = false;
            macrosPanel.HorizontalScrollbarSize = 10;
            macrosPanel.Location = new Point(2, 3);
            macrosPanel.Name = "macrosPanel";
            macrosPanel.Size = new Size(908, 440);
            macrosPanel.TabIndex = 1;
            macrosPanel.VerticalScrollbar = true;
            macrosPanel.VerticalScrollbarBarColor = true;
            macrosPanel.VerticalScrollbarHighlightOnWheel = false;
            macrosPanel.VerticalScrollbarSize = 10;
            // 
            // MacrosTabContent
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(macrosPanel);
            Name = "MacrosTabContent";
            Size = new Size(913, 446);
            ResumeLayout(false);
        }
    }
}
