/*
 * Hosts the tool's main window, which edits a device's programs, macros, GPRS settings and analog
 * tunings over one shared serial service and saves them to or loads them from an XML file. The
 * constructor builds one content control per tab around the same ISerialService, then listens for
 * connection changes and for changes on the shared SelleraModel.Instance. A connection change
 * fetches peripherals, may start a background signal-polling loop, and rebuilds which tabs and
 * buttons are available. The button handlers send a series of SendCommand calls, each with a
 * success callback and a failure callback. The last command's callback reports errors gathered by
 * the earlier ones, then often triggers a full reload. Export and import walk the XML in one fixed
 * section order, because the reader only moves forward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Sellera.CustomTabs;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using Sellera.Properties;
using Sellera.Services;
using MetroFramework.Forms;

namespace Sellera.Forms
{
    public partial class MainForm : MetroForm
    {
        /// <summary>
        /// Delay in milliseconds between two GetSignal requests in the StartSignalTracking loop.
        /// </summary>
        private const int SignalTrackingInterval = 5000;
        /// <summary>
        /// Compared against the parsed device version in HasNewFeaturesSupport. Below it, a
        /// connected device gets the PIN and supervisor fields disabled and no signal polling.
        /// </summary>
        private const double SupervisorAndSignalMinimumVersion = 4.6;

        /// <summary>
        /// The four tab contents kept as fields are the ones that save, refresh, export and import
        /// call directly. The testing tab's content stays a local in the constructor.
        /// </summary>
        private readonly AnalogTuneTabContent analogTuneTabContent;
        private readonly GprsTabContent gprsTabContent;
        private readonly MacrosTabContent macrosTabContent;
        private readonly ProgramTabContent programTabContent;
        /// <summary>
        /// The one serial service passed to every tab content and to the terminal window, so all of
        /// them talk through the same connection.
        /// </summary>
        private readonly ISerialService serialService;

        /// <summary>
        /// Guards StartSignalTracking so that at most one polling loop is started at a time. It is
        /// set before the loop starts and cleared only after the loop exits.
        /// </summary>
        private bool signalTrackingRunning;
        /// <summary>
        /// Reused by Ctrl+T while it is open. It is only recreated once it has been disposed.
        /// </summary>
        private TerminalForm terminalForm;

        public MainForm()
        {
            InitializeComponent();
            try
            {
                // Prefers an ic_brand.png placed next to the executable. Any failure, such as a
                // missing or unreadable file, falls back to the embedded logo.
                logoPictureBox.BackgroundImage =
                    Image.FromFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                   @"\ic_brand.png");
            }
            catch
            {
                logoPictureBox.BackgroundImage = Resources.ic_brand_logo;
            }

            // StartSignalTracking later relies on MainThread to run its icon reset on the form's
            // thread, because that loop runs on the thread pool.
            MainThread.Initialize(this);
            GlobalCursor.Initialize(this);

            serialService = new SerialService();
            // Subscriptions are made before any tab content exists. Connection events only start
            // after OnLoad starts the watchdog.
            serialService.ConnectivityChanged += SerialService_OnConnectivityChanged;
            SelleraModel.Instance.PropertyChanged += OnInstance_OnPropertyChanged;
            tabControl.SelectedIndexChanged += OnTabControl_OnSelectedIndexChanged;

            Text += $" v{Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5)}";

            //Program tab
            programTabContent = new ProgramTabContent(serialService);
            programTabContent.Dock = DockStyle.Fill;
            programTabContent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            programTabPage.Controls.Add(programTabContent);

            //Macros tab
            macrosTabContent = new MacrosTabContent(serialService);
            macrosTabContent.Dock = DockStyle.Fill;
            macrosTabContent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            macrosTabPage.Controls.Add(macrosTabContent);

            //GPRS tab
            gprsTabContent = new GprsTabContent(serialService);
            // Unlike the other tabs, the GPRS content is added without Dock.Fill, so it keeps its
            // own size.
            gprsTabPage.Controls.Add(gprsTabContent);

            //Testing tab
            var testingTabContent = new TestingTabContent(serialService);
            testingTabContent.Dock = DockStyle.Fill;
            testingTabContent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            // manualControlTabPage is not in tabControl at design time. UpdateDeviceInterface adds
            // it only while a device is connected.
            manualControlTabPage.Controls.Add(testingTabContent);

            //Analog Tune tab
            analogTuneTabContent = new AnalogTuneTabContent(serialService);
            analogTuneTabContent.Dock = DockStyle.Fill;
            analogTuneTabContent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            analogTuneTabPage.Controls.Add(analogTuneTabContent);

            // Sets the tabs, buttons and fields for whatever connection state the new service
            // reports before the form is shown.
            UpdateDeviceInterface();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The watchdog starts only after base.OnLoad, so connectivity callbacks reach a fully
            // loaded form.
            serialService.StartAutoConnectWatchdog();
        }

        /// <summary>
        /// Wipes the device with DisableSave, CleanProgram, CleanMacros, DefaultSettings, TuneClean
        /// and then EnableSave. Only DefaultSettings and TuneClean also check for an exact "OK\r\n"
        /// reply.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"Clear all data from Sellera+? This cannot be undone.", "Delete All",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            clearButton.Enabled = false;
            var hasError = false;

            serialService.SendCommand(Commands.DisableSave, null, null, () => { hasError = true; });
            serialService.SendCommand(Commands.CleanProgram, null, null, () => { hasError = true; });
            serialService.SendCommand(Commands.CleanMacros, null, null, () => { hasError = true; });
            serialService.SendCommand(Commands.DefaultSettings, () =>
            {
                if (serialService.IncomingData != "OK\r\n")
                {
                    hasError = true;
                }
            }, null, () => { hasError = true; });

            serialService.SendCommand(Commands.TuneClean, () =>
            {
                if (serialService.IncomingData != "OK\r\n")
                {
                    hasError = true;
                }
            }, null, () => { hasError = true; });

            // EnableSave's success callback is where the button comes back and errors are
            // reported. The reload then shows the device's state after clearing. If EnableSave
            // itself fails, no reload happens.
            serialService.SendCommand(Commands.EnableSave, () =>
            {
                clearButton.Enabled = true;

                if (hasError)
                {
                    Utilities.SomethingWentWrongMessage();
                }

                RefreshButton_Click(sender, e);
            }, null, () =>
            {
                Utilities.SomethingWentWrongMessage();
                clearButton.Enabled = true;
            });
        }

        /// <summary>
        /// Turns one text line per peripheral into Peripheral models and stores them on the shared
        /// model. Each line is expected to look like the export format, e.g. "TYPE=T1 (INPUTS=19
        /// OUTPUTS=12 ANALOG=4)".
        /// </summary>
        private void CreatePeripherals(string[] peripheralsData)
        {
            var peripherals = new List<Peripheral>();
            int index = 0;

            foreach (var line in peripheralsData)
            {
                // On "TYPE=T1" the match is "TYPE=T1", which becomes "T1". A line with no TYPE=
                // token is skipped.
                var match = Regex.Match(line, "TYPE=(([A-Z]+[0-9]+)|[A-Z]+)");

                if (!match.Success)
                {
                    continue;
                }

                var type = match.Captures[0].Value.Replace("TYPE=", string.Empty);
                // UNUSED slots are skipped without advancing index. The kept peripherals are
                // therefore numbered 1, 2, 3… with no gaps.
                if (type.Equals("UNUSED") || string.IsNullOrEmpty(type))
                {
                    continue;
                }

                var outputCount = int.Parse(Regex.Match(line, "OUTPUTS=[0-9]+").Captures[0].Value
                    .Replace("OUTPUTS=", string.Empty));
                var inputCount = int.Parse(Regex.Match(line, "INPUTS=[0-9]+").Captures[0].Value
                    .Replace("INPUTS=", string.Empty));
                var analogCount = int.Parse(Regex.Match(line, "ANALOG=[0-9]+").Captures[0].Value
                    .Replace("ANALOG=", string.Empty));

                //INPUTS=19 OUTPUTS=12 ANALOG=4
                var peripheralModel = new Peripheral(index + 1, inputCount, outputCount, analogCount);

                for (int i = 0; i < inputCount; i++)
                {
                    // Channel names combine the peripheral number and the channel number. On the
                    // second kept peripheral, input 3 becomes 2*100+3 = "203". Outputs and analogs
                    // use the same scheme, each starting again at x01.
                    peripheralModel.Inputs[i] = ((index + 1) * 100 + (i + 1)).ToString();
                }

                for (int i = 0; i < outputCount; i++)
                {
                    peripheralModel.Outputs[i] = ((index + 1) * 100 + (i + 1)).ToString();
                }

                for (int i = 0; i < analogCount; i++)
                {
                    peripheralModel.Analogs[i] = ((index + 1) * 100 + (i + 1)).ToString();
                }

                peripherals.Add(peripheralModel);
                index++;
            }

            SelleraModel.Instance.Peripherals = peripherals;

            // The analog tune tab is shown only when there is at least one peripheral. The
            // ContainsKey check keeps it from being added twice.
            if (SelleraModel.Instance.Peripherals.Any())
            {
                if (!tabControl.TabPages.ContainsKey(analogTuneTabPage.Name))
                    tabControl.Controls.Add(analogTuneTabPage);
            }
            else
            {
                tabControl.RemoveTab(analogTuneTabPage.Name);
            }
        }

        /// <summary>
        /// Reads forward from the reader's current position, so it must run after the program
        /// section has been read. Returns false, building nothing, when PERIPHERALS or COUNT is
        /// missing or COUNT is not an integer.
        /// </summary>
        private bool CreateVirtualPeripherals(XmlReader reader)
        {
            if (!reader.ReadToFollowing("PERIPHERALS"))
            {
                return false;
            }

            if (!reader.ReadToFollowing("COUNT"))
            {
                return false;
            }

            if (!int.TryParse(reader.ReadElementContentAsString(), out int peripheralCount))
            {
                return false;
            }

            var peripherals = new List<string>();

            // Exactly COUNT PERIPHERAL elements are read. Empty ones are dropped before
            // CreatePeripherals, which numbers only what remains.
            for (int i = 0; i < peripheralCount; i++)
            {
                reader.ReadToFollowing("PERIPHERAL");

                var peripheral = reader.ReadElementContentAsString();
                if (!string.IsNullOrEmpty(peripheral))
                {
                    peripherals.Add(peripheral);
                }
            }

            CreatePeripherals(peripherals.ToArray());
            return true;
        }

        /// <summary>
        /// Writes a SelleraData root holding, in this order, the GPRS settings with the PIN and
        /// supervisor text, macros, programs, a PERIPHERALS block and the analog tunings.
        /// ImportButton_Click reads them back in the same order.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                FileName = @"SelleraData.ird",
                Filter = @"ird files (*.ird)|*.ird",
                FilterIndex = 2,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                saveFileDialog.Dispose();
                return;
            }

            Stream stream;

            try
            {
                stream = saveFileDialog.OpenFile();
            }
            catch
            {
                // Any failure to open the chosen file is reported as the file being in use.
                MessageBox.Show("File already in use.", "Cannot Open File", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                saveFileDialog.Dispose();
                return;
            }

            var settings = new XmlWriterSettings { Indent = true, IndentChars = "\t", NewLineOnAttributes = true };
            using (var xmlWriter = XmlWriter.Create(stream, settings))
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("SelleraData");

                gprsTabContent.SaveToFile(xmlWriter, pinTextBox.Text, supervisorTextBox.Text);
                macrosTabContent.SaveToFile(xmlWriter);
                programTabContent.SaveToFile(xmlWriter);

                //Save all analog peripherals
                xmlWriter.WriteStartElement("PERIPHERALS");
                // COUNT is written before the PERIPHERAL elements so that CreateVirtualPeripherals
                // knows how many to read.
                xmlWriter.WriteElementString("COUNT", SelleraModel.Instance.Peripherals.Count.ToString());


                foreach (var peripheral in SelleraModel.Instance.Peripherals)
                {
                    // Every peripheral is written with type T1. Only the three counts survive a
                    // save and load, in the format CreatePeripherals parses.
                    xmlWriter.WriteElementString("PERIPHERAL",
                        $@"TYPE=T1 (INPUTS={peripheral.Inputs.Length} OUTPUTS={peripheral.Outputs.Length} ANALOG={peripheral.Analogs.Length})");
                }

                xmlWriter.WriteEndElement();
                analogTuneTabContent.SaveToFile(xmlWriter);

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }

            stream.Close();
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// True only for a connected device whose version string parses as a number of at least
        /// 4.6. For example, "4.6" or "5.0" gives true, "4.5" gives false, and an empty string or
        /// "4.6.1", which does not parse, gives false.
        /// </summary>
        private bool HasNewFeaturesSupport()
        {
            var version = serialService.ConnectedDeviceVersion;

            if (string.IsNullOrEmpty(version))
            {
                return false;
            }

            var hasNewFeaturesSupport = false;
            // The version is read off the device with a '.', whatever the culture.
            if (double.TryParse(version, NumberStyles.Float, CultureInfo.InvariantCulture, out var numericVersion))
            {
                hasNewFeaturesSupport = numericVersion >= SupervisorAndSignalMinimumVersion;
            }

            return hasNewFeaturesSupport;
        }

        /// <summary>
        /// Loads a file written by ExportButton_Click. Sections are read in the order they were
        /// written, because XmlTextReader cannot go back.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                FileName = @"SelleraData.ird",
                Filter = @"ird files (*.ird)|*.ird",
                FilterIndex = 2,
                RestoreDirectory = true
            };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Stream stream;

            try
            {
                stream = openFileDialog.OpenFile();
            }
            catch
            {
                MessageBox.Show("File already in use.", "Cannot Open File", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                openFileDialog.Dispose();
                return;
            }

            using (var xmlTextReader = new XmlTextReader(stream))
            {
                // The document type is ignored and no resolver is set, so loading the file does
                // not fetch external resources.
                xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
                xmlTextReader.XmlResolver = null;

                xmlTextReader.Read();

                gprsTabContent.ReadSettingsFromFile(xmlTextReader);
                macrosTabContent.ReadMacrosFromFile(xmlTextReader);
                xmlTextReader.MoveToContent();
                programTabContent.ReadProgramsFromFile(xmlTextReader);

                if (!serialService.ConnectedToDevice)
                {
                    /* Offline, create virtual peripherals from backup file to load analog values from backup file */
                    tabControl.RemoveTab(analogTuneTabPage.Name);
                    // Offline, the file's PERIPHERALS block builds the peripherals, and
                    // CreatePeripherals re-adds the analog tune tab if any exist. Tunings are read
                    // only if that block parsed.
                    if (CreateVirtualPeripherals(xmlTextReader))
                    {
                        analogTuneTabContent.ReadTuningsFromFile(xmlTextReader);
                    }
                }
                else
                {
                    // Online, the connected device's own peripherals are kept, and the file's
                    // tunings are read only if the device reports at least one peripheral.
                    var peripherals = SelleraModel.Instance.Peripherals;
                    /* Online, check if the currently connected device currently supports analog tuning 
                     * otherwise silently error */
                    if (peripherals.Any())
                    {
                        analogTuneTabContent.ReadTuningsFromFile(xmlTextReader);
                    }
                }

                xmlTextReader.Close();
            }

            stream.Close();
            openFileDialog.Dispose();

            // Shown whenever reading ends without an exception, whether or not the optional
            // sections were found.
            MessageBox.Show("Loaded the saved configuration.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void SelleraButton_Click(object sender, EventArgs e)
        {
            serialService.AutoConnect();
        }

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Modifiers must be exactly Control, so Ctrl+Shift+T does not open the terminal. The
            // designer's KeyPreview lets the form see the key before the focused control does.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.T)
            {
                if (terminalForm == null || terminalForm.IsDisposed)
                {
                    terminalForm = new TerminalForm(serialService);
                    terminalForm.Show();
                }
                else
                {
                    terminalForm.Focus();
                }
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole application rather than just this form, so a terminal window left
            // open closes too.
            Application.Exit();
        }

        /// <summary>
        /// Runs on any model change without checking which property changed. It replaces the
        /// designer's "Analog Peripherals: 0" text and overwrites whatever was typed into the PIN
        /// and supervisor fields.
        /// </summary>
        private void OnInstance_OnPropertyChanged(object sender, EventArgs args)
        {
            peripheralButton.Text = $@"Peripherals: {SelleraModel.Instance.Peripherals.Count}";
            pinTextBox.Text = SelleraModel.Instance.Settings.Pin;
            supervisorTextBox.Text = SelleraModel.Instance.Settings.Supervisor;
        }

        /// <summary>
        /// Tells every ITabContent whether its page is now the selected one. ToggleButtons runs
        /// once for each content found on the selected page, so the buttons follow the new tab.
        /// </summary>
        private void OnTabControl_OnSelectedIndexChanged(object sender, EventArgs args)
        {
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                foreach (var tabComponent in tabPage.Controls)
                {
                    if (tabComponent is ITabContent tabContent)
                    {
                        if (tabPage == tabControl.SelectedTab)
                        {
                            ToggleButtons();
                            tabContent.OnTabVisible();
                        }
                        else
                        {
                            tabContent.OnTabHidden();
                        }
                    }
                }
            }
        }

        private void PeripheralButton_Click(object sender, EventArgs e)
        {
            SendGetPeripherals();
        }

        /// <summary>
        /// Reloads programs, macros, GPRS settings and tunings in that order, and each reply is
        /// handed to its tab. Program and macro failures are collected and reported from GetTune's
        /// success callback.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            refreshButton.Enabled = false;
            var hasError = false;

            serialService.SendCommand(Commands.GetProgram, () =>
            {
                Utilities.HandleResponse(programTabContent.OnReadProgramListReceived, serialService.IncomingData);
            }, null, () => { hasError = true; });
            serialService.SendCommand(Commands.GetMacro, () =>
            {
                Utilities.HandleResponse(macrosTabContent.OnGetMacroReceived, serialService.IncomingData);
            }, null, () => { hasError = true; });
            serialService.SendCommand(Commands.GetGprsSettings, () =>
            {
                Utilities.HandleResponse(gprsTabContent.OnGetApnReceived, serialService.IncomingData);
            }, null, () => { refreshButton.Enabled = true; });
            // refreshButton is re-enabled here, in GetTune's success callback, or in
            // GetGprsSettings' failure callback. A GetTune failure only shows the message.
            serialService.SendCommand(Commands.GetTune, () =>
            {
                Utilities.HandleResponse(analogTuneTabContent.OnReadTuneListReceived, serialService.IncomingData);
                refreshButton.Enabled = true;

                if (hasError)
                {
                    Utilities.SomethingWentWrongMessage();
                }
            }, null, Utilities.SomethingWentWrongMessage);
        }

        private void RestartButton_Click(object sender, EventArgs e)
        {
            serialService.SendCommand(Commands.Restart, () =>
            {
                // Only an exact "OK\r\n" reply counts as a restart. Any other reply and a failed
                // send both show the error message.
                if (serialService.IncomingData.Equals("OK\r\n"))
                {
                    MessageBox.Show(
                        @"Please wait a few seconds for the device to restart. Don't send any commands or change any settings, as your changes may be lost.",
                        "Restarting.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Utilities.SomethingWentWrongMessage();
            }, null, Utilities.SomethingWentWrongMessage);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            saveButton.Enabled = false;

            /* Turn off save mode while updating to get peripherals in correct time*/
            serialService.SendCommand(Commands.DisableSave, () =>
            {
                if (!serialService.IncomingData.Equals("OK\r\n"))
                {
                    Utilities.SomethingWentWrongMessage();
                }
            }, null, () => { saveButton.Enabled = true; });

            // Each tab content sends its own data between DisableSave and EnableSave. The PIN and
            // supervisor values come from this form's text boxes.
            programTabContent.SaveAllPrograms();
            macrosTabContent.SaveAllMacros();
            gprsTabContent.SaveSettings(pinTextBox.Text, supervisorTextBox.Text);
            analogTuneTabContent.SaveTuning();

            // After EnableSave succeeds the form reloads, so the tabs show what the device
            // actually stored.
            serialService.SendCommand(Commands.EnableSave, () =>
            {
                saveButton.Enabled = true;
                RefreshButton_Click(this, EventArgs.Empty);
            }, null, () => { saveButton.Enabled = true; });
        }

        /// <summary>
        /// Asks for the peripheral list, then for the tunings. The reply to GetPeripherals is split
        /// into lines, one per peripheral, for CreatePeripherals.
        /// </summary>
        private void SendGetPeripherals()
        {
            peripheralButton.Enabled = false;
            serialService.SendCommand(Commands.GetPeripherals, () =>
            {
                Utilities.HandleResponse(data =>
                {
                    var lines = Utilities.GetLineArray(data);
                    CreatePeripherals(lines);
                }, serialService.IncomingData);
                peripheralButton.Enabled = true;
            }, null, Utilities.SomethingWentWrongMessage);
            serialService.SendCommand(Commands.GetTune, () =>
            {
                Utilities.HandleResponse(analogTuneTabContent.OnReadTuneListReceived, serialService.IncomingData);
            }, null, Utilities.SomethingWentWrongMessage);
        }

        /// <summary>
        /// Connecting fetches peripherals, and a disconnect plays the system Hand sound. Signal
        /// polling starts only for a connected device that passes HasNewFeaturesSupport. The
        /// interface is rebuilt in both cases.
        /// </summary>
        private void SerialService_OnConnectivityChanged(object sender, EventArgs e)
        {
            var isConnectedToDevice = serialService.ConnectedToDevice;

            if (isConnectedToDevice)
            {
                SendGetPeripherals();
            }
            else
            {
                SystemSounds.Hand.Play();
            }

            if (HasNewFeaturesSupport() && isConnectedToDevice)
            {
                StartSignalTracking();
            }

            UpdateDeviceInterface();
        }

        /// <summary>
        /// Polls signal strength on the thread pool every SignalTrackingInterval while the device
        /// stays connected. The loop ends by itself after a disconnect.
        /// </summary>
        private void StartSignalTracking()
        {
            if (signalTrackingRunning)
            {
                return;
            }

            signalTrackingRunning = true;
            Task.Run(async () =>
            {
                while (serialService.ConnectedToDevice)
                {
                    serialService.SendCommand(Commands.GetSignal,
                        () =>
                        {
                            Utilities.HandleResponse(response =>
                            {
                                // Line breaks are removed and the text after the first '=' is
                                // kept, so a reply ending in "=17\r\n" gives "17". Text that is
                                // not an integer leaves the icon unchanged.
                                var signalStrengthText = response.Replace("\r", string.Empty)
                                    .Replace("\n", string.Empty)
                                    .Split('=')[1];

                                if (!int.TryParse(signalStrengthText, out var signalStrengthInt))
                                {
                                    return;
                                }

                                /* 99 - no signal
                                           31-24 * Excellent
                                           23-16 * Good
                                           15-8  * Ok
                                           7-1   * bad
                                           0     * no signal */
                                switch (signalStrengthInt)
                                {
                                    // 99 is matched before the range cases, because 99 >= 24 would
                                    // otherwise pick the excellent icon. Tracing 17: it is not 99
                                    // and is below 24 but at least 16, so the good icon is shown.
                                    // Zero and negatives fall to the default.
                                    case 99:
                                        signalImage.BackgroundImage = Resources.ic_no_signal;
                                        break;
                                    case int strength when strength >= 24:
                                        signalImage.BackgroundImage = Resources.ic_excellent_signal;
                                        break;
                                    case int strength when strength >= 16:
                                        signalImage.BackgroundImage = Resources.ic_good_signal;
                                        break;
                                    case int strength when strength >= 8:
                                        signalImage.BackgroundImage = Resources.ic_ok_signal;
                                        break;
                                    case int strength when strength >= 1:
                                        signalImage.BackgroundImage = Resources.ic_bad_signal;
                                        break;
                                    default:
                                        signalImage.BackgroundImage = Resources.ic_no_signal;
                                        break;
                                }
                            }, serialService.IncomingData);
                        },
                        null,
                        Utilities.SomethingWentWrongMessage, enqueueIfEmpty: true);

                    await Task.Delay(SignalTrackingInterval);
                }

                // The flag is cleared before the reset so a later reconnect can start a new loop.
                // The icon change is sent to the form's thread because this code runs on the
                // thread pool.
                signalTrackingRunning = false;
                MainThread.BeginInvokeOnMainThread(() => { signalImage.BackgroundImage = Resources.ic_no_signal; });
            });
        }

        private void ToggleButtons()
        {
            var isDeviceConnected = serialService.ConnectedToDevice;
            // The testing page is recognised by its visible text "Testing", as set in the
            // designer.
            var isTestMode = tabControl.SelectedTab.Text.Equals("Testing");
            // Saving, reloading and clearing need a connected device and a tab other than Testing.
            // The cursor lock follows the opposite condition.
            saveButton.Enabled = !isTestMode && isDeviceConnected;
            refreshButton.Enabled = !isTestMode && isDeviceConnected;
            clearButton.Enabled = !isTestMode && isDeviceConnected;
            GlobalCursor.ChangeCursorLock(isTestMode || !isDeviceConnected);
        }

        /// <summary>
        /// Disconnecting removes the analog tune and testing tabs and resets the shared model.
        /// Connecting adds the testing tab back.
        /// </summary>
        private void UpdateDeviceInterface()
        {
            var isConnectedToDevice = serialService.ConnectedToDevice;
            if (!isConnectedToDevice)
            {
                tabControl.RemoveTab(analogTuneTabPage.Name);
                tabControl.RemoveTab(manualControlTabPage.Name);
                SelleraModel.Instance.Reset();
            }
            else
            {
                tabControl.Controls.Add(manualControlTabPage);
            }

            // For example, version "4.6" on port COM3 reads "IR2 v4.6 (COM3)".
            selleraButton.Text = isConnectedToDevice
                ? $@"IR2 v{serialService.ConnectedDeviceVersion} ({serialService.ConnectedPortName})"
                : @"No device found";
            selleraButton.BackColor = isConnectedToDevice ? Styles.AccentColor : Styles.ErrorColor;
            peripheralButton.Enabled = isConnectedToDevice;
            restartButton.Enabled = isConnectedToDevice;

            ToggleButtons();

            var hasNewFeaturesSupport = HasNewFeaturesSupport();
            // Offline, both fields stay editable, so their values can still go into an exported
            // file. Connected, they are editable only when the device meets
            // SupervisorAndSignalMinimumVersion.
            pinTextBox.Enabled = isConnectedToDevice ? hasNewFeaturesSupport : true;
            supervisorTextBox.Enabled = isConnectedToDevice ? hasNewFeaturesSupport : true;

            if (!hasNewFeaturesSupport || !isConnectedToDevice)
            {
                signalImage.BackgroundImage = Resources.ic_no_signal;
            }
        }
    }
}
