/*
 * Shows a device's GPRS, APN and two-server settings, and moves them between the device over
 * serial, an XML settings file and the shared SelleraModel.Instance.Settings. Incoming data (a
 * serial reply or an XML file) is turned into a new ApnSettings that replaces the model's
 * Settings, and UpdateForm copies the model into the controls. Saving reads the controls directly.
 * Each connectivity change with a device attached requests the settings. Each PropertyChanged on
 * the model rebuilds the profile list and refreshes the form. The GPRS toggle enables or disables
 * every APN and server control through ToggleInterface.
 */
using Sellera.ControlOverrides;
using Sellera.CustomControls;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Sellera.CustomTabs
{
    /// <summary>
    /// Tab for GPRS and APN settings on device
    /// </summary>
    public class GprsTabContent : MetroUserControl, ITabContent
    {
        /// <summary>
        /// Set in the constructor and used both by the connectivity handler and by SaveSettings to
        /// send commands and read IncomingData.
        /// </summary>
        private readonly ISerialService serialService;
        private IContainer components;
        public NumericUpDown alive1Numeric;
        public NumericUpDown port1Numeric;
        public MetroLabel mainUrlLabel;
        public MetroLabel mainAliveLabel;
        public MetroLabel mainPortLabel;
        public MetroTextBoxItalicPrompt url1;
        public MetroTextBoxItalicPrompt apnPassword;
        public MetroTextBoxItalicPrompt apnUser;
        public NumericUpDown alive2Numeric;
        public NumericUpDown port2Numeric;
        public MetroTextBoxItalicPrompt url2;
        public MetroTextBoxItalicPrompt apnName;
        public MetroLabel apnNameLabel;
        public MetroLabel roamingLabel;
        public MetroLabel passwordLabel;
        public MetroLabel userLabel;
        public MetroLabel gprsLabel;
        public MetroComboBoxNoHover apnProfileComboBox;
        public MetroLabel apnProfileLabel;
        public ToggleControl roamingToggle;
        public ToggleControl gprsToggle;
        public MetroLabel mainServerLabel;
        public MetroLabel metroLabel2;
        public MetroLabel secondaryAliveLabel;
        public MetroLabel secondaryUrlLabel;
        public MetroLabel secondaryPortLabel;

        /// <summary>
        /// InitializeComponent must run first because ToggleInterface reads and sets controls it
        /// creates; with gprsToggle unchecked by default, all APN and server inputs start disabled.
        /// </summary>
        public GprsTabContent(ISerialService serialService)
        {
            InitializeComponent();
            ToggleInterface();
            this.serialService = serialService;
            // Fires on every connectivity change but only queries when connected; the reply goes
            // through Utilities.HandleResponse to OnGetApnReceived, and a failed send shows the
            // generic error message.
            this.serialService.ConnectivityChanged += (sender, args) => {
                if (serialService.ConnectedToDevice)
                {
                    this.serialService.SendCommand(Commands.GetGprsSettings, () => { Utilities.HandleResponse(OnGetApnReceived, serialService.IncomingData); }, null, Utilities.SomethingWentWrongMessage);
                }
            };
            // Setting SelectedIndex to 0 raises the combo's selection handler, which may fill the
            // APN fields from the first profile; UpdateForm runs afterwards so the model's values
            // win and the matching profile is reselected. An empty ApnProfiles makes the index
            // assignment throw.
            SelleraModel.Instance.PropertyChanged += (sender, args) => {
                apnProfileComboBox.Items.Clear();
                foreach (var profile in Constants.ApnProfiles)
                {
                    apnProfileComboBox.Items.Add(profile.Key);
                }
                apnProfileComboBox.SelectedIndex = 0;
                UpdateForm();
            };
        }

        /// <summary>
        /// Handles GETSETTINGS response and populates SelleraModel.Settings accordingly
        /// </summary>
        /// <param name="data">Message received</param>
        public void OnGetApnReceived(string data)
        {
            // Removing carriage returns lets the split on '\n' yield clean values, e.g.
            // "PORT=80\r\n" becomes "PORT=80" rather than ending in '\r'.
            data = data.Replace("\r", string.Empty);

            var settingsCommand = data.Split('\n');
            // The reply is read by position: line 0 is the PIN, line 1 the supervisor, and so on
            // up to line 11 for roaming. Each line is expected as "key=value"; the APN and server
            // texts keep any '=' of their own. A reply with fewer than 12 lines, or a line without
            // '=', throws here before the model is touched.
            var pin = settingsCommand[0].Split('=')[1];
            var supervisor = settingsCommand[1].Split('=')[1];
            // A value of "-" in the APN line means GPRS is off; SaveSettings sends the same "-"
            // when the toggle is off.
            var isGprsEnabled = !settingsCommand[2].Split('=')[1].Equals("-");
            var apnUser = settingsCommand[3].Split(new[] { '=' }, 2)[1];
            var apnPassword = settingsCommand[4].Split(new[] { '=' }, 2)[1];
            var url1 = settingsCommand[5].Split(new[] { '=' }, 2)[1];
            // Port and alive lines use an unlimited split, so only the text between the first and
            // second '=' is kept.
            var port1 = settingsCommand[6].Split('=')[1];
            var alive1 = settingsCommand[7].Split('=')[1];
            var url2 = settingsCommand[8].Split(new[] { '=' }, 2)[1];
            var port2 = settingsCommand[9].Split('=')[1];
            var alive2 = settingsCommand[10].Split('=')[1];
            // Only the exact value "0" reads as roaming off; any other value, including an empty
            // one, reads as on.
            var roamingEnabled = settingsCommand[11].Split('=')[1] != "0";

            var settings = new ApnSettings
            {
                Supervisor = supervisor,
                Pin = pin,
                GprsEnabled = isGprsEnabled,
                ApnUser = apnUser,
                ApnPassword = apnPassword,
                Url1 = url1,
                Port1 = port1,
                Alive1 = alive1,
                Url2 = url2,
                Port2 = port2,
                Alive2 = alive2,
                RoamingEnabled = roamingEnabled,
            };

            // When GPRS is off the "-" marker is not shown as an APN name; the field becomes empty
            // instead. PinEnabled is not part of this reply and keeps its default.
            settings.ApnName = settings.GprsEnabled ? settingsCommand[2].Split(new[] { '=' }, 2)[1] : string.Empty;
            // Replaces the whole settings object, so fields not parsed here do not carry over from
            // the previous model state.
            SelleraModel.Instance.Settings = settings;
            UpdateForm();
        }
        public void OnTabHidden() { }

        public void OnTabVisible() { }

        /// <summary>
        /// Reads gprs and apn settings from XmlTextReader, usually scrolled to reading SETTINGS section
        /// </summary>
        /// <param name="reader">XmlTextReader with file opened</param>
        public void ReadSettingsFromFile(XmlTextReader reader)
        {
            // ReadToFollowing only moves forward, so the elements must appear in exactly this
            // order, as SaveToFile writes them. If one is missing, the reader runs past it, and
            // the reads that follow no longer land on their elements. GPRS, ENABLE_PASSWORD and
            // ROAM count as true only for the exact text "ENABLED".
            var settings = new ApnSettings();

            reader.ReadToFollowing("GPRS");
            settings.GprsEnabled = reader.ReadElementContentAsString().Equals("ENABLED");

            reader.ReadToFollowing("PASSWORD");
            settings.Pin = reader.ReadElementContentAsString();

            reader.ReadToFollowing("ENABLE_PASSWORD");
            settings.PinEnabled = reader.ReadElementContentAsString().Equals("ENABLED");

            reader.ReadToFollowing("SUPERVISOR");
            settings.Supervisor = reader.ReadElementContentAsString();

            reader.ReadToFollowing("APN_NAME");
            settings.ApnName = reader.ReadElementContentAsString();

            reader.ReadToFollowing("APN_USER");
            settings.ApnUser = reader.ReadElementContentAsString();

            reader.ReadToFollowing("APN_PASS");
            settings.ApnPassword = reader.ReadElementContentAsString();

            reader.ReadToFollowing("URL1");
            settings.Url1 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("PORT1");
            settings.Port1 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("ALIVE1");
            settings.Alive1 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("URL2");
            settings.Url2 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("PORT2");
            settings.Port2 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("ALIVE2");
            settings.Alive2 = reader.ReadElementContentAsString();

            reader.ReadToFollowing("ROAM");
            settings.RoamingEnabled = reader.ReadElementContentAsString().Equals("ENABLED");

            // Only the model is updated here; this method does not call UpdateForm.
            SelleraModel.Instance.Settings = settings;
        }

        /// <summary>
        /// Saves settings directly to device
        /// </summary>
        /// <param name="password">PIN</param>
        /// <param name="supervisor">Supervisor</param>
        public void SaveSettings(string password, string supervisor)
        {
            // With GPRS off, the APN name is replaced by "-", which OnGetApnReceived reads back as
            // disabled.
            var apnNameValue = gprsToggle.Checked ? apnName.Text : "-";
            var roaming = roamingToggle.Checked ? "ON" : "OFF";

            // The argument order must match the placeholders in Commands.SetApn. Numeric values
            // are taken from the controls' Text, as displayed.
            string command = string.Format(Commands.SetApn, apnNameValue, apnUser.Text, apnPassword.Text, url1.Text, port1Numeric.Text, alive1Numeric.Text, url2.Text, port2Numeric.Text, alive2Numeric.Text, roaming, password, supervisor);

            serialService.SendCommand(command, () => {
                // Only the exact reply "OK\r\n" counts as success; any other text, including "OK"
                // without the line ending, shows the error message.
                if (serialService.IncomingData != "OK\r\n")
                {
                    Utilities.SomethingWentWrongMessage();
                }
            }, null, Utilities.SomethingWentWrongMessage);

        }

        /// <summary>
        /// Saves gprs and apn settings to a file
        /// </summary>
        /// <param name="writer">XmlWriter with file opened</param>
        /// <param name="pin">PIN</param>
        /// <param name="supervisor">Supervisor</param>
        public void SaveToFile(XmlWriter writer, string pin, string supervisor)
        {
            // Writes only the SETTINGS element into the caller's writer. Element order matters
            // because ReadSettingsFromFile reads these elements strictly in sequence.
            // ENABLE_PASSWORD is always written as ENABLED.
            writer.WriteStartElement("SETTINGS");

            writer.WriteElementString("GPRS", gprsToggle.Checked ? "ENABLED" : "DISABLED");
            writer.WriteElementString("PASSWORD", pin);
            writer.WriteElementString("ENABLE_PASSWORD", "ENABLED");
            writer.WriteElementString("SUPERVISOR", supervisor);
            writer.WriteElementString("APN_NAME", apnName.Text);
            writer.WriteElementString("APN_USER", apnUser.Text);
            writer.WriteElementString("APN_PASS", apnPassword.Text);
            writer.WriteElementString("URL1", url1.Text);
            writer.WriteElementString("PORT1", port1Numeric.Text);
            writer.WriteElementString("ALIVE1", alive1Numeric.Text);
            writer.WriteElementString("URL2", url2.Text);
            writer.WriteElementString("PORT2", port2Numeric.Text);
            writer.WriteElementString("ALIVE2", alive2Numeric.Text);
            writer.WriteElementString("ROAM", roamingToggle.Checked ? "ENABLED" : "DISABLED");

            writer.WriteEndElement();

        }

        /// <summary>
        /// Handles selection on APN profile combobox and autofills field to selected network
        /// </summary>
        private void ApnProfileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's display text is the lookup key; each profile value holds the name, user
            // and password at indexes 0, 1 and 2.
            var selectedProfileName = apnProfileComboBox.Text;

            var selectedProfile = Constants.ApnProfiles[selectedProfileName];

            // A profile with an empty APN name leaves the current fields untouched, so the user's
            // own values are not wiped.
            if (string.IsNullOrEmpty(selectedProfile[0]))
            {
                return;
            }

            apnName.Text = selectedProfile[0];
            apnUser.Text = selectedProfile[1];
            apnPassword.Text = selectedProfile[2];
        }

        /// <summary>
        /// Sets APN section disabled/enabled depending on status of the ToggleControl #gprsToggle
        /// </summary>
        private void GprsToggle_CheckedChanged(object sender, EventArgs e)
        {
            ToggleInterface();
        }

        /// <summary>
        /// Disables every control of the GPRS/APN section if gprsToggle is disabled
        /// </summary>
        private void ToggleInterface()
        {
            // The GPRS toggle and the labels are left enabled, so GPRS can be switched back on.
            apnProfileComboBox.Enabled = gprsToggle.Checked;
            apnName.Enabled = gprsToggle.Checked;
            apnUser.Enabled = gprsToggle.Checked;
            apnPassword.Enabled = gprsToggle.Checked;
            roamingToggle.Enabled = gprsToggle.Checked;
            url1.Enabled = gprsToggle.Checked;
            port1Numeric.Enabled = gprsToggle.Checked;
            alive1Numeric.Enabled = gprsToggle.Checked;
            url2.Enabled = gprsToggle.Checked;
            port2Numeric.Enabled = gprsToggle.Checked;
            alive2Numeric.Enabled = gprsToggle.Checked;
        }

        /// <summary>
        /// Updates UI based on SelleraModel.Settings
        /// </summary>
        private void UpdateForm()
        {
            // ToggleInterface is also called at the end, so enabled states follow the new toggle
            // value even if setting Checked here raises no event.
            gprsToggle.Checked = SelleraModel.Instance.Settings.GprsEnabled;
            apnName.Text = SelleraModel.Instance.Settings.ApnName;
            apnUser.Text = SelleraModel.Instance.Settings.ApnUser;
            apnPassword.Text = SelleraModel.Instance.Settings.ApnPassword;
            url1.Text = SelleraModel.Instance.Settings.Url1;
            port1Numeric.Text = SelleraModel.Instance.Settings.Port1;
            alive1Numeric.Text = SelleraModel.Instance.Settings.Alive1;
            url2.Text = SelleraModel.Instance.Settings.Url2;
            port2Numeric.Text = SelleraModel.Instance.Settings.Port2;
            alive2Numeric.Text = SelleraModel.Instance.Settings.Alive2;
            roamingToggle.Checked = SelleraModel.Instance.Settings.RoamingEnabled;

            // The first profile whose name, user and password all match exactly is selected. For
            // example, fields equal to a profile's three values select that profile's key. If none
            // match, the combo keeps its current text.
            foreach(var profile in Constants.ApnProfiles)
            {
                if (apnName.Text.Equals(profile.Value[0]) && apnUser.Text.Equals(profile.Value[1]) && apnPassword.Text.Equals(profile.Value[2]))
                {
                    apnProfileComboBox.Text = profile.Key;
                    break;
                }
            }


            ToggleInterface();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and it exists, then lets
        /// the base class release the child controls.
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
        /// BeginInit and EndInit bracket the NumericUpDown setup, so Maximum (1,000,000) takes
        /// effect alongside Value. Otherwise the default maximum of 100 would not fit the alive
        /// value of 14000. Ports default to 80. Both selection and toggle events are wired here, so
        /// the designer-time assignments run before serialService is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.gprsLabel = new MetroLabel();
            this.alive1Numeric = new NumericUpDown();
            this.port1Numeric = new NumericUpDown();
            this.mainUrlLabel = new MetroLabel();
            this.mainAliveLabel = new MetroLabel();
            this.mainPortLabel = new MetroLabel();
            this.url1 = new MetroTextBoxItalicPrompt();
            this.alive2Numeric = new NumericUpDown();
            this.port2Numeric = new NumericUpDown();
            this.url2 = new MetroTextBoxItalicPrompt();
            this.roamingToggle = new ToggleControl();
            this.apnProfileLabel = new MetroLabel();
            this.apnPassword = new MetroTextBoxItalicPrompt();
            this.apnUser = new MetroTextBoxItalicPrompt();
            this.roamingLabel = new MetroLabel();
            this.apnNameLabel = new MetroLabel();
            this.userLabel = new MetroLabel();
            this.passwordLabel = new MetroLabel();
            this.apnName = new MetroTextBoxItalicPrompt();
            this.gprsToggle = new ToggleControl();
            this.mainServerLabel = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.secondaryAliveLabel = new MetroLabel();
            this.secondaryUrlLabel = new MetroLabel();
            this.secondaryPortLabel = new MetroLabel();
            this.apnProfileComboBox = new MetroComboBoxNoHover();
            ((ISupportInitialize)(this.alive1Numeric)).BeginInit();
            ((ISupportInitialize)(this.port1Numeric)).BeginInit();
            ((ISupportInitialize)(this.alive2Numeric)).BeginInit();
            ((ISupportInitialize)(this.port2Numeric)).BeginInit();
            this.SuspendLayout();
            // 
            // gprsLabel
            // 
            this.gprsLabel.Location = new Point(50, 4);
            this.gprsLabel.Name = "gprsLabel";
            this.gprsLabel.Size = new Size(65, 29);
            this.gprsLabel.TabIndex = 5;
            this.gprsLabel.Text = "GPRS:";
            this.gprsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // alive1Numeric
            // 
            this.alive1Numeric.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.alive1Numeric.Location = new Point(503, 109);
            this.alive1Numeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.alive1Numeric.Name = "alive1Numeric";
            this.alive1Numeric.Size = new Size(100, 26);
            this.alive1Numeric.TabIndex = 0;
            this.alive1Numeric.Value = new decimal(new int[] { 14000, 0, 0, 0 });
            // 
            // port1Numeric
            // 
            this.port1Numeric.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.port1Numeric.Location = new Point(503, 74);
            this.port1Numeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.port1Numeric.Name = "port1Numeric";
            this.port1Numeric.Size = new Size(100, 26);
            this.port1Numeric.TabIndex = 1;
            this.port1Numeric.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // mainUrlLabel
            // 
            this.mainUrlLabel.Location = new Point(448, 36);
            this.mainUrlLabel.Name = "mainUrlLabel";
            this.mainUrlLabel.Size = new Size(49, 29);
            this.mainUrlLabel.TabIndex = 2;
            this.mainUrlLabel.Text = "URL:";
            this.mainUrlLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mainAliveLabel
            // 
            this.mainAliveLabel.Location = new Point(448, 106);
            this.mainAliveLabel.Name = "mainAliveLabel";
            this.mainAliveLabel.Size = new Size(49, 29);
            this.mainAliveLabel.TabIndex = 3;
            this.mainAliveLabel.Text = "Alive:";
            this.mainAliveLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mainPortLabel
            // 
            this.mainPortLabel.Location = new Point(448, 71);
            this.mainPortLabel.Name = "mainPortLabel";
            this.mainPortLabel.Size = new Size(49, 29);
            this.mainPortLabel.TabIndex = 4;
            this.mainPortLabel.Text = "Port:";
            this.mainPortLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // url1
            // 
            this.url1.BackColor = Color.White;
            this.url1.CustomBackground = true;
            this.url1.FontSize = MetroTextBoxSize.Medium;
            this.url1.Location = new Point(503, 36);
            this.url1.Name = "url1";
            this.url1.Size = new Size(388, 29);
            this.url1.TabIndex = 5;
            // 
            // alive2Numeric
            // 
            this.alive2Numeric.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.alive2Numeric.Location = new Point(503, 246);
            this.alive2Numeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.alive2Numeric.Name = "alive2Numeric";
            this.alive2Numeric.Size = new Size(100, 26);
            this.alive2Numeric.TabIndex = 0;
            this.alive2Numeric.Value = new decimal(new int[] { 14000, 0, 0, 0 });
            // 
            // port2Numeric
            // 
            this.port2Numeric.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.port2Numeric.Location = new Point(503, 211);
            this.port2Numeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.port2Numeric.Name = "port2Numeric";
            this.port2Numeric.Size = new Size(100, 26);
            this.port2Numeric.TabIndex = 1;
            this.port2Numeric.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // url2
            // 
            this.url2.BackColor = Color.White;
            this.url2.CustomBackground = true;
            this.url2.FontSize = MetroTextBoxSize.Medium;
            this.url2.Location = new Point(503, 173);
            this.url2.Name = "url2";
            this.url2.Size = new Size(388, 29);
            this.url2.TabIndex = 5;
            // 
            // roamingToggle
            // 
            this.roamingToggle.AutoSize = true;
            this.roamingToggle.Checked = false;
            this.roamingToggle.Location = new Point(121, 176);
            this.roamingToggle.Name = "roamingToggle";
            this.roamingToggle.Size = new Size(52, 29);
            this.roamingToggle.TabIndex = 15;
            // 
            // apnProfileLabel
            // 
            this.apnProfileLabel.Location = new Point(31, 36);
            this.apnProfileLabel.Name = "apnProfileLabel";
            this.apnProfileLabel.Size = new Size(84, 29);
            this.apnProfileLabel.TabIndex = 13;
            this.apnProfileLabel.Text = "APN Profile:";
            this.apnProfileLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // apnPassword
            // 
            this.apnPassword.BackColor = Color.White;
            this.apnPassword.CustomBackground = true;
            this.apnPassword.FontSize = MetroTextBoxSize.Medium;
            this.apnPassword.Location = new Point(121, 141);
            this.apnPassword.Name = "apnPassword";
            this.apnPassword.Size = new Size(237, 29);
            this.apnPassword.TabIndex = 1;
            // 
            // apnUser
            // 
            this.apnUser.BackColor = Color.White;
            this.apnUser.CustomBackground = true;
            this.apnUser.FontSize = MetroTextBoxSize.Medium;
            this.apnUser.Location = new Point(121, 106);
            this.apnUser.Name = "apnUser";
            this.apnUser.Size = new Size(237, 29);
            this.apnUser.TabIndex = 2;
            // 
            // roamingLabel
            // 
            this.roamingLabel.Location = new Point(31, 173);
            this.roamingLabel.Name = "roamingLabel";
            this.roamingLabel.Size = new Size(84, 29);
            this.roamingLabel.TabIndex = 7;
            this.roamingLabel.Text = "Roaming:";
            this.roamingLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // apnNameLabel
            // 
            this.apnNameLabel.Location = new Point(31, 71);
            this.apnNameLabel.Name = "apnNameLabel";
            this.apnNameLabel.Size = new Size(84, 29);
            this.apnNameLabel.TabIndex = 6;
            this.apnNameLabel.Text = "APN Name:";
            this.apnNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // userLabel
            // 
            this.userLabel.Location = new Point(31, 106);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new Size(84, 29);
            this.userLabel.TabIndex = 9;
            this.userLabel.Text = "User:";
            this.userLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new Point(31, 141);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new Size(84, 29);
            this.passwordLabel.TabIndex = 8;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // apnName
            // 
            this.apnName.BackColor = Color.White;
            this.apnName.CustomBackground = true;
            this.apnName.FontSize = MetroTextBoxSize.Medium;
            this.apnName.Location = new Point(121, 71);
            this.apnName.Name = "apnName";
            this.apnName.Size = new Size(237, 29);
            this.apnName.TabIndex = 5;
            // 
            // gprsToggle
            // 
            this.gprsToggle.AutoSize = true;
            this.gprsToggle.Checked = false;
            this.gprsToggle.Location = new Point(121, 4);
            this.gprsToggle.Name = "gprsToggle";
            this.gprsToggle.Size = new Size(52, 29);
            this.gprsToggle.TabIndex = 8;
            this.gprsToggle.CheckedChanged += new EventHandler(this.GprsToggle_CheckedChanged);
            // 
            // mainServerLabel
            // 
            this.mainServerLabel.FontWeight = MetroLabelWeight.Bold;
            this.mainServerLabel.Location = new Point(448, 4);
            this.mainServerLabel.Name = "mainServerLabel";
            this.mainServerLabel.Size = new Size(109, 29);
            this.mainServerLabel.TabIndex = 17;
            this.mainServerLabel.Text = "Main Server";
            this.mainServerLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.FontWeight = MetroLabelWeight.Bold;
            this.metroLabel2.Location = new Point(448, 141);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(141, 29);
            this.metroLabel2.TabIndex = 18;
            this.metroLabel2.Text = "Secondary Server";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // secondaryAliveLabel
            // 
            this.secondaryAliveLabel.Location = new Point(448, 243);
            this.secondaryAliveLabel.Name = "secondaryAliveLabel";
            this.secondaryAliveLabel.Size = new Size(49, 29);
            this.secondaryAliveLabel.TabIndex = 20;
            this.secondaryAliveLabel.Text = "Alive:";
            this.secondaryAliveLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // secondaryUrlLabel
            // 
            this.secondaryUrlLabel.Location = new Point(448, 173);
            this.secondaryUrlLabel.Name = "secondaryUrlLabel";
            this.secondaryUrlLabel.Size = new Size(49, 29);
            this.secondaryUrlLabel.TabIndex = 19;
            this.secondaryUrlLabel.Text = "URL:";
            this.secondaryUrlLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // secondaryPortLabel
            // 
            this.secondaryPortLabel.Location = new Point(448, 208);
            this.secondaryPortLabel.Name = "secondaryPortLabel";
            this.secondaryPortLabel.Size = new Size(49, 29);
            this.secondaryPortLabel.TabIndex = 21;
            this.secondaryPortLabel.Text = "Port:";
            this.secondaryPortLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // apnProfileComboBox
            // 
            this.apnProfileComboBox.FormattingEnabled = true;
            this.apnProfileComboBox.ItemHeight = 23;
            this.apnProfileComboBox.Location = new Point(121, 36);
            this.apnProfileComboBox.Name = "apnProfileComboBox";
            this.apnProfileComboBox.Size = new Size(237, 29);
            this.apnProfileComboBox.TabIndex = 14;
            this.apnProfileComboBox.SelectedIndexChanged += new EventHandler(this.ApnProfileComboBox_SelectedIndexChanged);
            this.apnProfileComboBox.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // GprsTabContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.secondaryAliveLabel);
            this.Controls.Add(this.secondaryUrlLabel);
            this.Controls.Add(this.secondaryPortLabel);
            this.Controls.Add(this.alive2Numeric);
            this.Controls.Add(this.alive1Numeric);
            this.Controls.Add(this.port2Numeric);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.port1Numeric);
            this.Controls.Add(this.url2);
            this.Controls.Add(this.mainServerLabel);
            this.Controls.Add(this.url1);
            this.Controls.Add(this.mainAliveLabel);
            this.Controls.Add(this.mainUrlLabel);
            this.Controls.Add(this.mainPortLabel);
            this.Controls.Add(this.roamingToggle);
            this.Controls.Add(this.apnProfileComboBox);
            this.Controls.Add(this.apnProfileLabel);
            this.Controls.Add(this.apnPassword);
            this.Controls.Add(this.gprsToggle);
            this.Controls.Add(this.gprsLabel);
            this.Controls.Add(this.apnUser);
            this.Controls.Add(this.apnName);
            this.Controls.Add(this.roamingLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.apnNameLabel);
            this.Controls.Add(this.userLabel);
            this.Name = "GprsTabContent";
            this.Size = new Size(913, 330);
            ((ISupportInitialize)(this.alive1Numeric)).EndInit();
            ((ISupportInitialize)(this.port1Numeric)).EndInit();
            ((ISupportInitialize)(this.alive2Numeric)).EndInit();
            ((ISupportInitialize)(this.port2Numeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
