/*
 * Exercises the main window's bottom buttons end to end through a shared ProgramWindow. Commands
 * go straight to the device with Send, buttons are clicked, and the tabs are read back on the UI
 * thread through Ui. A button that opens a modal box or file dialog is pressed through Later, so
 * the test thread stays free to answer it with Answer or ChooseFile. SaveBackup and LoadBackup
 * chain those steps into a round trip through a temporary file. Snapshot flattens every editable
 * field, so two states of the tabs can be compared line by line.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Sellera.Tests
{
    /// <summary>
    /// The bottom buttons of the main window: reading, saving, clearing and restarting the device,
    /// and backup files.
    /// </summary>
    [Collection("program")]
    public class DataTests
    {
        /// <summary>
        /// Two programs, two macros, settings and a tuning, as the program itself writes them.
        /// </summary>
        private static readonly string[] DeviceData =
        {
            "PROGRAM CLEAN", "MACRO CLEAN", "TUNE CLEAN",
            "PROGRAM SET 1 EV_INPUT 101=LH ACT_OUT 1=ON DELAY=0 DURATION=500 NOTIFY=SMS NUM=6900000001",
            "PROGRAM SET 2 EV_RTC TYPE=ONDAYS TIME=08:30 DAYS=_M___F_ ACT_NOTIFY TYPE=SMS NUM=6900000002 TEXT=\"Good morning\"",
            "MACRO SET 1 KEY=\"1234\" MACRO=\"OUTPUT 1=ON|GETINPUT 1\"",
            "MACRO SET 2 KEY=\"5678\" MACRO=\"GETOUTPUT 1 2\"",
            "SETTINGS APN.NAME=\"internet\" APN.USER=\"\" APN.PASS=\"\" URL_1=\"a.example.com\" PORT_1=5000 ALIVE_1=14000 " +
            "URL_2=\"b.example.com\" PORT_2=80 ALIVE_2=14000 roam=ON PASSWORD=1234 SUPERVISOR=\"6900000009\"",
            "TUNE 101 GAIN=0.113100 OFFSET=-154.898000"
        };

        /// <summary>
        /// xUnit hands the same window to every class in the "program" collection and runs that
        /// collection one test at a time. Each test here therefore first calls Online, directly or
        /// through SaveBackup, and loads the device state it needs instead of relying on what an
        /// earlier test left.
        /// </summary>
        private readonly ProgramWindow window;

        public DataTests(ProgramWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void ReloadDataShowsWhatTheDeviceHolds()
        {
            window.Online();
            // PROGRAM CLEAN, MACRO CLEAN and TUNE CLEAN open DeviceData, so programs, macros and
            // tunes stored by an earlier test are gone before the new ones go in.
            Load(DeviceData);

            window.Reload();

            window.Ui(() =>
            {
                var input = window.Programs.ProgramControls[0];
                // Every field is compared as text in one array, so a failure shows all the values
                // at once. Traced from the first DeviceData program: EV_INPUT selects event index
                // 1, and the device's 101=LH shows as input 101 in state ON. ACT_OUT 1=ON selects
                // action index 1 with output 1 ON, and NOTIFY=SMS selects index 1 of the notify
                // list beside the number.
                Assert.Equal(new[] { "1", "101", "ON", "1", "1", "ON", "0", "500", "1", "6900000001" },
                    new[] { input.eventList.SelectedIndex.ToString(), input.digitalInputEvent.Text, input.digitalInputState.Text,
                        input.actionList.SelectedIndex.ToString(), input.outputAction.Text, input.outputActionToggle.Text,
                        input.actionDelay.Text, input.actionDuration.Text, input.outputActionNotify.SelectedIndex.ToString(),
                        input.outputActionTel.Text });
                var clock = window.Programs.ProgramControls[1];
                // From the second program: EV_RTC selects event index 6 and TYPE=ONDAYS selects
                // alarm type 2. DAYS=_M___F_ has letters at positions 1 and 5, so just those day
                // boxes are ticked and the joined indices read "1 5". ACT_NOTIFY selects action 2,
                // TYPE=SMS selects notify index 0, and the text appears without its quotes.
                Assert.Equal(new[] { "6", "2", "08:30", "1 5", "2", "0", "6900000002", "Good morning" },
                    new[] { clock.eventList.SelectedIndex.ToString(), clock.alarmType.SelectedIndex.ToString(), clock.alarmTime.Text,
                        string.Join(" ", clock.alarmDays.CheckedIndices.Cast<int>()), clock.actionList.SelectedIndex.ToString(),
                        clock.notifyAction.SelectedIndex.ToString(), clock.notifyTelAction.Text, clock.textAction.Text });
                // Row 3 got no PROGRAM SET, so its event list stays at index 0.
                Assert.Equal(0, window.Programs.ProgramControls[2].eventList.SelectedIndex);

                // Three rows give six strings, key then macro for each. Take(5) stops at the third
                // key, which is empty because only macros 1 and 2 exist.
                Assert.Equal(new[] { "1234", "OUTPUT 1=ON|GETINPUT 1", "5678", "GETOUTPUT 1 2", "" },
                    window.Macros.MacroControls.Take(3).SelectMany(row => new[] { row.keyText.Text, row.macroText.Text }).Take(5));

                var gprs = window.Gprs;
                Assert.True(gprs.gprsToggle.Checked);
                Assert.True(gprs.roamingToggle.Checked);
                // The PIN and Supervisor boxes are found by name on the window rather than through
                // the GPRS tab. They show PASSWORD and SUPERVISOR from the SETTINGS line, and
                // roam=ON ticks the roaming toggle.
                Assert.Equal(new[] { "Cosmote", "internet", "a.example.com", "5000", "b.example.com", "80", "1234", "6900000009" },
                    new[] { gprs.apnProfileComboBox.Text, gprs.apnName.Text, gprs.url1.Text, gprs.port1Numeric.Text, gprs.url2.Text,
                        gprs.port2Numeric.Text, window.Find<TextBox>("pinTextBox").Text, window.Find<TextBox>("supervisorTextBox").Text });

                var tune = window.TuneRows()[0];
                // TUNE 101 fills the first half of the first tune row. The sensor box shows the
                // entry whose selection in the save test gives these same values. The second half,
                // input 102, reads gain 1 and offset 0, the values a cleared tune reads back with.
                Assert.Equal(new[] { "PTC 1000", "0.113100", "-154.898000", "1.000000", "0.000000" },
                    new[] { tune.analogComboBox1.Text, tune.gainTextBox1.Text, tune.offsetTextBox1.Text, tune.gainTextBox2.Text,
                        tune.offsetTextBox2.Text });
                // Ui returns the function's result, as its other uses show, so a block made only
                // of asserts ends with a dummy true.
                return true;
            });
        }

        [Fact]
        public void SaveDataWritesTheTabsToTheDevice()
        {
            window.Online();
            // The device starts with default settings and only macro 3, so after Reload that macro
            // is the only one in the rows.
            Load("PROGRAM CLEAN", "MACRO CLEAN", "TUNE CLEAN", "SETTINGS DEFAULT", "MACRO SET 3 KEY=\"9999\" MACRO=\"GETINPUT 1\"");
            window.Reload();

            window.Ui(() =>
            {
                var input = window.Programs.ProgramControls[0];
                input.eventList.SelectedIndex = 1;
                input.digitalInputEvent.Text = "101";
                input.digitalInputState.Text = "ON";
                input.actionList.SelectedIndex = 1;
                input.outputAction.Text = "1";
                input.outputActionToggle.Text = "ON";
                input.actionDuration.Text = "500";
                input.outputActionNotify.SelectedIndex = 1;
                input.outputActionTel.Text = "6900000001";
                var clock = window.Programs.ProgramControls[1];
                clock.eventList.SelectedIndex = 6;
                clock.alarmType.SelectedIndex = 2;
                clock.alarmTime.Text = "08:30";
                clock.alarmDays.SetItemChecked(1, true);
                clock.alarmDays.SetItemChecked(5, true);
                clock.actionList.SelectedIndex = 2;
                clock.notifyAction.SelectedIndex = 0;
                clock.notifyTelAction.Text = "6900000002";
                clock.textAction.Text = "Good morning";

                window.Macros.MacroControls[0].keyText.Text = "1234";
                window.Macros.MacroControls[0].macroText.Text = "OUTPUT 1=ON|GETINPUT 1";
                window.Macros.MacroControls[1].keyText.Text = "5678";
                window.Macros.MacroControls[1].macroText.Text = "GETOUTPUT 1 2";
                // Macro 3 keeps the text GETINPUT 1 from the reload and is given the key 12.
                window.Macros.MacroControls[2].keyText.Text = "12";

                var gprs = window.Gprs;
                gprs.gprsToggle.Checked = true;
                gprs.apnName.Text = "internet";
                gprs.url1.Text = "a.example.com";
                gprs.port1Numeric.Text = "5000";
                gprs.url2.Text = "b.example.com";
                gprs.roamingToggle.Checked = true;
                window.Find<TextBox>("pinTextBox").Text = "1234";
                window.Find<TextBox>("supervisorTextBox").Text = "6900000009";

                // Index 1 of the first sensor box gives input 101 gain 0.113100 and offset
                // -154.898000, which GETTUNE expects below. The second box is left alone, so input
                // 102 is written with gain 1 and offset 0.
                window.TuneRows()[0].analogComboBox1.SelectedIndex = 1;
                return true;
            });

            window.Click("saveButton");
            // The device is queried only once Save and Refresh are both enabled again, so the
            // queries follow the save's own commands.
            ProgramWindow.WaitFor(() => window.Find<Button>("saveButton").Enabled && window.Find<Button>("refreshButton").Enabled);

            // The listing is compared byte for byte, so it follows the device's own layout. That
            // means 33 free with two programs stored, DATE=00/00/00 in the days program, two
            // spaces before NUM and TEXT, and the text without quotes.
            Assert.Equal(
                "33 FREE\r\n1. EV_INPUT 101=LH ACT_OUT 1=ON DELAY=0 DURATION=500 NOTIFY=SMS NUM=6900000001\r\n" +
                "2. EV_RTC TYPE=ONDAYS TIME=08:30 DATE=00/00/00 DAYS=_M___F_ ACT_NOTIFY TYPE=SMS  NUM=6900000002  TEXT=Good morning\r\n",
                window.Send("GETPROGRAM"));
            // 23 free with only macros 1 and 2 listed: macro 3, loaded before Reload and given key
            // 12, is no longer on the device.
            Assert.Equal("23 FREE\r\n1. KEY=\"1234\" MACRO=\"OUTPUT 1=ON|GETINPUT 1\"\r\n2. KEY=\"5678\" MACRO=\"GETOUTPUT 1 2\"\r\n",
                window.Send("GETMACRO"));
            // The device lists the settings one per line in its own order and writes roaming as
            // ROAM=1. PORT_2 and both ALIVE values were never typed here; they come from the
            // reloaded fields.
            Assert.Equal("PASSWORD=1234\r\nSUPERVISOR=6900000009\r\nAPN.NAME=internet\r\nAPN.USER=\r\nAPN.PASS=\r\nURL_1=a.example.com\r\n" +
                "PORT_1=5000\r\nALIVE_1=14000\r\nURL_2=b.example.com\r\nPORT_2=80\r\nALIVE_2=14000\r\nROAM=1\r\n", window.Send("GETSETTINGS"));
            Assert.Contains("\r\n101 GAIN=0.113100 OFFSET=-154.898000\r\n102 GAIN=1.000000 OFFSET=0.000000\r\n", window.Send("GETTUNE"));

            // After the save, the typed values are still in the tabs, while the key 12 of macro 3
            // reads back empty.
            window.Ui(() =>
            {
                Assert.Equal("6900000002", window.Programs.ProgramControls[1].notifyTelAction.Text);
                Assert.Equal("GETOUTPUT 1 2", window.Macros.MacroControls[1].macroText.Text);
                Assert.Equal("", window.Macros.MacroControls[2].keyText.Text);
                Assert.Equal("b.example.com", window.Gprs.url2.Text);
                Assert.Equal("-154.898000", window.TuneRows()[0].offsetTextBox1.Text);
                return true;
            });
        }

        [Fact]
        public void DeleteDataClearsTheDeviceOnlyAfterYes()
        {
            window.Online();
            Load(DeviceData);
            window.Reload();

            // The click opens a modal question, so it is queued with Later and the test thread
            // answers the box by its title and button.
            window.Later(() => window.Find<Button>("clearButton").PerformClick());
            window.Answer("Delete All", "No");
            // After No, the device still lists the two programs of DeviceData.
            Assert.StartsWith("33 FREE", window.Send("GETPROGRAM"));

            window.Later(() => window.Find<Button>("clearButton").PerformClick());
            window.Answer("Delete All", "Yes");
            ProgramWindow.WaitFor(() => window.Find<Button>("clearButton").Enabled && window.Find<Button>("refreshButton").Enabled);

            // After Yes, the counts rise to 35 free programs and 25 free macros. The settings are
            // blanked, with the APN name reading "-", and tune 101 is back to gain 1 and offset 0;
            // the tabs below show the same empty state.
            Assert.Equal("35 FREE\r\n", window.Send("GETPROGRAM"));
            Assert.Equal("25 FREE\r\n", window.Send("GETMACRO"));
            Assert.StartsWith("PASSWORD=\r\nSUPERVISOR=\r\nAPN.NAME=-\r\n", window.Send("GETSETTINGS"));
            Assert.Contains("\r\n101 GAIN=1.000000 OFFSET=0.000000\r\n", window.Send("GETTUNE"));
            window.Ui(() =>
            {
                Assert.Equal(0, window.Programs.ProgramControls[0].eventList.SelectedIndex);
                Assert.Equal("", window.Macros.MacroControls[0].keyText.Text);
                Assert.False(window.Gprs.gprsToggle.Checked);
                Assert.Equal("", window.Find<TextBox>("pinTextBox").Text);
                Assert.Equal("1.000000", window.TuneRows()[0].gainTextBox1.Text);
                return true;
            });
        }

        [Fact]
        public void RestartTellsToWait()
        {
            window.Online();

            window.Later(() => window.Find<Button>("restartButton").PerformClick());

            // Nothing else is checked: the test needs a box titled "Restarting." and closes it
            // with OK.
            window.Answer("Restarting.", "OK");
        }

        [Fact]
        public void SaveFileWritesABackupOfTheTabs()
        {
            var path = SaveBackup();

            var backup = XElement.Load(path);
            // XElement.Load reads the whole file into memory, so deleting it here leaves the
            // checks below unaffected.
            File.Delete(path);
            // The root holds exactly these five sections, in this order.
            Assert.Equal(new[] { "SETTINGS", "MACROS", "PROGRAM_LIST", "PERIPHERALS", "TUNINGS" },
                backup.Elements().Select(element => element.Name.LocalName));
            // Each setting is its own element, read through a string cast. GPRS and ROAM are
            // written as ENABLED.
            Assert.Equal(new[] { "ENABLED", "1234", "6900000009", "internet", "a.example.com", "5000", "ENABLED" },
                new[] { "GPRS", "PASSWORD", "SUPERVISOR", "APN_NAME", "URL1", "PORT1", "ROAM" }
                    .Select(name => (string) backup.Element("SETTINGS").Element(name)));
            // Each macro element holds two values, key then text; the third macro is present, but
            // both of its values are empty.
            Assert.Equal(new[] { "1234", "OUTPUT 1=ON|GETINPUT 1", "5678", "GETOUTPUT 1 2", "", "" },
                backup.Element("MACROS").Elements().Take(3).SelectMany(macro => macro.Elements().Select(value => (string) value)));
            // Every leaf of a program is joined with spaces, and the programs with "|". The input
            // state is saved as ON rather than the device's LH, and an unused row is written as
            // two NOT_SET leaves.
            Assert.Equal(
                "EV_INPUT 101 ON ACT_OUT 1 ON 0 500 SMS 6900000001|EV_RTC ONDAYS 08:30 _M___F_ ACT_NOTIFY SMS 6900000002 Good morning|NOT_SET NOT_SET",
                string.Join("|", backup.Element("PROGRAM_LIST").Elements().Take(3)
                    .Select(program => string.Join(" ", program.Descendants().Where(value => !value.HasElements).Select(value => (string) value)))));
            // The peripheral count comes first, then one type line for each peripheral, two here.
            Assert.Equal(new[] { "2", "TYPE=T1 (INPUTS=4 OUTPUTS=2 ANALOG=4)", "TYPE=T1 (INPUTS=4 OUTPUTS=2 ANALOG=4)" },
                backup.Element("PERIPHERALS").Elements().Select(value => (string) value));
            // The tunings begin with a 000 entry ahead of 101 and 102; only the first three are
            // compared.
            Assert.Equal(new[] { "000 GAIN=1.000000 OFFSET=0.000000", "101 GAIN=0.113100 OFFSET=-154.898000", "102 GAIN=1.000000 OFFSET=0.000000" },
                backup.Element("TUNINGS").Elements().Take(3).Select(value => (string) value));
        }

        [Fact]
        public void LoadFileOfflineRebuildsTheTabsAndPeripheralsFromABackup()
        {
            var path = SaveBackup();
            // The snapshot is taken online with DeviceData loaded, and going offline must change
            // it; otherwise the equality after loading would prove nothing.
            var saved = Snapshot();
            window.Offline();
            Assert.NotEqual(saved, Snapshot());

            LoadBackup(path);

            // Going offline removes the Analog Tune tab. Its return, together with the equal
            // snapshot, shows that the peripherals and tune rows were rebuilt from the file.
            Assert.Contains("Analog Tune", window.TabNames());
            Assert.Equal(saved, Snapshot());
        }

        [Fact]
        public void LoadFileOnlineFillsTheTabsButLeavesTheDevice()
        {
            var path = SaveBackup();
            // The programs are cleared and read back, so the Program tab is empty before the file
            // is loaded.
            Load("PROGRAM CLEAN");
            window.Reload();

            LoadBackup(path);

            Assert.Equal("500", window.Ui(() => window.Programs.ProgramControls[0].actionDuration.Text));
            // The row shows the file's duration of 500, yet the device still lists no programs:
            // Load File fills the tabs without writing the programs to the device.
            Assert.Equal("35 FREE\r\n", window.Send("GETPROGRAM"));
        }

        /// <summary>
        /// Fills the device, reads it into the tabs and saves them with Save File to a new file.
        /// </summary>
        private string SaveBackup()
        {
            window.Online();
            Load(DeviceData);
            window.Reload();
            // A new GUID keeps the temporary name from matching any earlier backup.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ird");
            // The dialog is modal, so the click is queued with Later while ChooseFile types the
            // path into Save As and presses Save.
            window.Later(() => window.Find<Button>("exportButton").PerformClick());
            window.ChooseFile("Save As", path, "Save");
            return path;
        }

        /// <summary>
        /// Reads a file with Load File, then deletes it.
        /// </summary>
        private void LoadBackup(string path)
        {
            window.Later(() => window.Find<Button>("importButton").PerformClick());
            window.ChooseFile("Open", path, "Open");
            // A box titled OK follows the load and is closed first; the file is deleted only after
            // that.
            window.Answer("OK", "OK");
            File.Delete(path);
        }

        /// <summary>
        /// Sends commands to the device, each of which must be taken.
        /// </summary>
        private void Load(params string[] commands)
        {
            // The device answers an accepted command with OK and a line break, so any other reply
            // fails at the command that caused it.
            foreach (var command in commands)
                Assert.Equal("OK\r\n", window.Send(command));
        }

        /// <summary>
        /// Every field of the Program, Macros, GPRS and Analog Tune tabs and of the PIN and
        /// Supervisor boxes, one line each.
        /// </summary>
        private string[] Snapshot() => window.Ui(() =>
            window.Programs.ProgramControls.Cast<Control>().Concat(window.Macros.MacroControls).Concat(new[] { window.Gprs })
                .Concat(window.TuneRows()).Concat(new[] { window.Find<Control>("pinTextBox"), window.Find<Control>("supervisorTextBox") })
                .SelectMany(Fields).ToArray());

        /// <summary>
        /// Describes a control and, recursively, every child, one line each. A line holds the name,
        /// the selected index of a list, the checked state of a check box, the text and the ticked
        /// indices of a checked list. Parts that do not apply stay blank, so a plain box url1
        /// holding a.example.com gives "url1:   a.example.com ".
        /// </summary>
        private static string[] Fields(Control control) =>
            new[] { $"{control.Name}: {(control as ListControl)?.SelectedIndex} {(control as CheckBox)?.Checked} {control.Text} " +
                    string.Join(",", (control as CheckedListBox)?.CheckedIndices.Cast<int>() ?? Enumerable.Empty<int>()) }
                .Concat(control.Controls.Cast<Control>().SelectMany(Fields)).ToArray();
    }
}
