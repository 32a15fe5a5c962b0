/*
 * Drives the window's editing tools through the shared ProgramWindow. Fields are set on the UI
 * thread with Ui, buttons are clicked, and the boxes they open are answered by title. The tests
 * then check which fields are visible, the clipboard, the device's replies or the text the boxes
 * keep. The Program row tests trace how list choices map to panels and to the PROGRAM SET command,
 * and the macro tests cover the wizard and the 60-character limit. The Testing and tune tests
 * follow live readings from the device. Utilities and KeyPressHandlers are called directly, with
 * Typed playing the part of a text box that reacts to key presses.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sellera.CustomControls;
using Sellera.Helpers;
using Xunit;

namespace Sellera.Tests
{
    /// <summary>
    /// The editing tools: the Program, Macros, GPRS, Testing and Analog Tune tabs, the macro and
    /// tune wizards and the terminal.
    /// </summary>
    [Collection("program")]
    public class EditingTests
    {
        /// <summary>
        /// The window is shared with the other classes of the "program" collection, so rows keep
        /// what earlier tests typed unless a test resets them.
        /// </summary>
        private readonly ProgramWindow window;

        public EditingTests(ProgramWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void ProgramRowShowsTheFieldsOfItsTypesClearsAndCopies()
        {
            window.Online();
            // Control.Visible is true only while every parent is shown too, so the Program tab
            // must be selected before visibility is read.
            window.SelectTab("Program");
            var row = window.Ui(() => window.Programs.ProgramControls[0]);

            // Selects each index of a list in turn, each in its own Ui call, and names which of
            // the given controls are then visible, joined with spaces. For the event list, index 2
            // gives "digitalInputPanel digitalRepeat".
            string[] Shown(ComboBox list, int count, params string[] names) => Enumerable.Range(0, count).Select(index => window.Ui(() =>
            {
                list.SelectedIndex = index;
                return string.Join(" ", names.Where(name => window.Find<Control>(row, name).Visible));
            })).ToArray();

            Assert.Equal(new[] { "", "digitalInputPanel", "digitalInputPanel digitalRepeat", "ringPanel", "analogPanel", "analogPanel analogRepeat", "rtcPanel" },
                Shown(row.eventList, 7, "digitalInputPanel", "digitalRepeat", "ringPanel", "analogPanel", "analogRepeat", "rtcPanel"));
            // Alarm type 0 shows the date and type 2 the days; type 1 shows neither.
            Assert.Equal(new[] { "alarmDate", "", "alarmDays" }, Shown(row.alarmType, 3, "alarmDate", "alarmDays"));
            Assert.Equal(new[] { "", "outPanel", "notifyPanel" }, Shown(row.actionList, 3, "outPanel", "notifyPanel"));
            window.Ui(() => row.actionList.SelectedIndex = 1);
            // With action 1, the notify list decides the number box: index 0 hides it, and the
            // three other types show it.
            Assert.Equal(new[] { "", "outputActionTel", "outputActionTel", "outputActionTel" }, Shown(row.outputActionNotify, 4, "outputActionTel"));
            window.Ui(() => row.actionList.SelectedIndex = 2);
            // With action 2, notify type 0 shows the message box, and the two other types hide it.
            Assert.Equal(new[] { "textAction", "", "" }, Shown(row.notifyAction, 3, "textAction"));

            window.Ui(() =>
            {
                // Event 3 is the ring event. The action list is still at 2, and the notify list is
                // still at index 2 from the last Shown call, which is why the copied command ends
                // in TYPE=DOUBLE_RING.
                row.eventList.SelectedIndex = 3;
                row.eventTel.Text = "6900000003";
                row.notifyTelAction.Text = "6900000004";
                return true;
            });
            // Copy puts the command on the clipboard and opens a box titled Done, which
            // ClickAndAnswer closes.
            window.ClickAndAnswer(row, "copyButton", "Done");
            Assert.Equal("PROGRAM SET 1 EV_RING NUM=6900000003 ACT_NOTIFY TYPE=DOUBLE_RING NUM=6900000004", window.Ui(Clipboard.GetText));

            // The wheel over a list, which Mono raises with plain MouseEventArgs.
            window.Ui(() => typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(row.eventList, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) }));

            // Clear puts both lists back to index 0 and empties the number boxes.
            window.Ui(() => { window.Find<Button>(row, "clearButton").PerformClick(); return true; });
            Assert.Equal(new[] { "0", "0", "", "" }, window.Ui(() => new[]
            {
                row.eventList.SelectedIndex.ToString(), row.actionList.SelectedIndex.ToString(), row.eventTel.Text, row.notifyTelAction.Text
            }));

            // A row left at None has nothing to copy, and the clipboard keeps what it held.
            window.Ui(() => { window.Find<Button>(row, "copyButton").PerformClick(); return true; });
            Assert.StartsWith("PROGRAM SET 1 EV_RING", window.Ui(Clipboard.GetText));
        }

        [Fact]
        public void ProgramRowBuildsTheCommandOfEachEventAndActionType()
        {
            window.Online();
            window.SelectTab("Program");
            var rows = window.Ui(() => window.Programs.ProgramControls.Take(7).ToArray());
            window.Ui(() =>
            {
                // Rows keep what earlier tests on the shared window typed, so each row is reset
                // before it is filled.
                foreach (var row in rows)
                    row.Reset();
                // Event 1 with state OFF becomes EV_INPUT 101=HL, and notify 0 becomes NOTIFY=NONE
                // with no number.
                Input(rows[0], 1, "101", "OFF", "0", "0");
                Output(rows[0], "2", "OFF", "0", "0", 0, "");
                // Event 2 becomes EV_INPUT_DELAY, which adds DURATION and REPEAT. Notify 2 writes
                // NOTIFY=RING with the number.
                Input(rows[1], 2, "102", "ON", "10", "2");
                Output(rows[1], "1", "TOGGLE", "5", "100", 2, "6900000001");
                rows[2].eventList.SelectedIndex = 3;
                rows[2].eventTel.Text = "6900000003";
                Notify(rows[2], 1, "6900000004", "");
                // Event 4 becomes EV_ANALOG 101>25.5 HST=1, with the comparison and the value run
                // together and no DURATION or REPEAT. Event 5 in the next row adds both before
                // HST.
                Analog(rows[3], 4, "101", ">", "25.5", "1", "0", "0");
                Notify(rows[3], 2, "6900000005", "");
                Analog(rows[4], 5, "201", "<", "3", "2", "10", "1");
                Output(rows[4], "101", "ON", "1", "2", 3, "6900000006");
                // Alarm type 0 becomes TYPE=ONCE with the date, and notify 0 is SMS with its text
                // in quotes. Type 1 in row 7 is DAILY and writes no date.
                Clock(rows[5], 0, "07:15", "24/12/26");
                Notify(rows[5], 0, "6900000007", "Good morning");
                Clock(rows[6], 1, "23:59", "");
                Output(rows[6], "202", "ON", "0", "0", 1, "6900000008");
                return true;
            });

            var commands = rows.Select(row =>
            {
                // Each row is copied and the clipboard read before the next copy replaces it.
                window.ClickAndAnswer(row, "copyButton", "Done");
                return window.Ui(Clipboard.GetText);
            }).ToArray();

            Assert.Equal(new[]
            {
                "PROGRAM SET 1 EV_INPUT 101=HL ACT_OUT 2=OFF DELAY=0 DURATION=0 NOTIFY=NONE",
                "PROGRAM SET 2 EV_INPUT_DELAY 102=ON DURATION=10 REPEAT=2 ACT_OUT 1=TOGGLE DELAY=5 DURATION=100 NOTIFY=RING NUM=6900000001",
                "PROGRAM SET 3 EV_RING NUM=6900000003 ACT_NOTIFY TYPE=RING NUM=6900000004",
                "PROGRAM SET 4 EV_ANALOG 101>25.5 HST=1 ACT_NOTIFY TYPE=DOUBLE_RING NUM=6900000005",
                "PROGRAM SET 5 EV_ANALOG_DELAY 201<3 DURATION=10 REPEAT=1 HST=2 ACT_OUT 101=ON DELAY=1 DURATION=2 NOTIFY=DOUBLE_RING NUM=6900000006",
                "PROGRAM SET 6 EV_RTC TYPE=ONCE TIME=07:15 DATE=24/12/26 ACT_NOTIFY TYPE=SMS NUM=6900000007 TEXT=\"Good morning\"",
                "PROGRAM SET 7 EV_RTC TYPE=DAILY TIME=23:59 ACT_OUT 202=ON DELAY=0 DURATION=0 NOTIFY=SMS NUM=6900000008"
            }, commands);
        }

        [Fact]
        public void MacroRowClearsAndCopies()
        {
            // No Online here: filling and copying a macro row is checked without the device.
            window.SelectTab("Macros");
            var row = window.Ui(() => window.Macros.MacroControls[0]);
            window.Ui(() => { row.keyText.Text = "1234"; row.macroText.Text = "OUTPUT 1=ON"; return true; });

            // The box after a macro copy is titled Copy Success.
            window.ClickAndAnswer(row, "copyButton", "Copy Success");
            Assert.Equal("MACRO SET 1 KEY=\"1234\" MACRO=\"OUTPUT 1=ON\"", window.Ui(Clipboard.GetText));

            window.Ui(() => { window.Find<Button>(row, "clearButton").PerformClick(); return true; });
            // Clear empties both boxes, so the joined text is only the separator.
            Assert.Equal("|", window.Ui(() => row.keyText.Text + "|" + row.macroText.Text));
        }

        [Fact]
        public void MacroWizardAppendsTheCommandItBuilds()
        {
            window.Online();
            window.SelectTab("Macros");
            var row = window.Ui(() => window.Macros.MacroControls[1]);
            // The text is emptied first, so the result holds only what the two wizard runs add.
            window.Ui(() => row.macroText.Text = "");

            var wizard = OpenMacroWizard(row);
            window.Ui(() =>
            {
                // Command 1 with ports ticked as 3, 1 and 102 gives GETINPUT 1 3 102: the ports
                // come out in a different order from the ticks.
                window.Find<ComboBox>(wizard, "commandPrefix").SelectedIndex = 1;
                var ports = window.Find<CheckedListBox>(wizard, "inputOutputSelection");
                foreach (var port in new[] { "3", "1", "102" })
                    ports.SetItemChecked(ports.Items.IndexOf(port), true);
                return true;
            });
            // OK closes the wizard, and its command is added to the row.
            window.Answer(wizard.Text, "OK");
            wizard = OpenMacroWizard(row);
            window.Ui(() =>
            {
                // Command 5 with output 201, state index 1, delay 100 and duration 500 gives
                // OUTTIME 201=OFF DELAY=100 DURATION=500. It is appended after a "|".
                window.Find<ComboBox>(wizard, "commandPrefix").SelectedIndex = 5;
                window.Find<ComboBox>(wizard, "outputDropdown").Text = "201";
                window.Find<ComboBox>(wizard, "setToDropdown").SelectedIndex = 1;
                window.Find<NumericUpDown>(wizard, "delayValue").Value = 100;
                window.Find<NumericUpDown>(wizard, "durationValue").Value = 500;
                return true;
            });
            window.Answer(wizard.Text, "OK");

            Assert.Equal("GETINPUT 1 3 102|OUTTIME 201=OFF DELAY=100 DURATION=500", window.Ui(() => row.macroText.Text));
        }

        [Fact]
        public void MacroKeepsToSixtyCharactersWithItsSeparators()
        {
            var row = window.Ui(() => window.Macros.MacroControls[4]);

            window.Ui(() =>
            {
                // 49 characters, a "|" and the 10 of GETINPUT 1 make exactly 60, which is taken.
                row.macroText.Text = new string('A', 49);
                row.UpdateCommandBox("GETINPUT 1");
                return true;
            });
            Assert.Equal(new string('A', 49) + "|GETINPUT 1", window.Ui(() => row.macroText.Text));

            // One character more makes 61: the command is refused with a Creation Failed box, and
            // the text is left as it was. The box blocks UpdateCommandBox, so the call goes
            // through Later.
            window.Ui(() => row.macroText.Text = new string('A', 50));
            window.Later(() => row.UpdateCommandBox("GETINPUT 1"));
            window.Answer("Creation Failed", "OK");

            Assert.Equal(new string('A', 50), window.Ui(() => row.macroText.Text));
        }

        [Fact]
        public void GprsToggleEnablesTheFieldsAndProfilesFillTheApn()
        {
            var gprs = window.Gprs;

            // Off, then on: the four fields report enabled only while the toggle is checked.
            var enabled = new[] { false, true }.Select(on => window.Ui(() =>
            {
                gprs.gprsToggle.Checked = on;
                return gprs.apnName.Enabled && gprs.url1.Enabled && gprs.roamingToggle.Enabled && gprs.apnProfileComboBox.Enabled;
            })).ToArray();
            // Each profile fills name, user and password, joined with spaces, so an empty user and
            // password leave two trailing spaces. Custom keeps what the profile before it wrote,
            // so its entry repeats the previous one.
            var profiles = new[] { "Vodafone", "Wind", "Cosmote", "Custom" }.Select(profile => window.Ui(() =>
            {
                gprs.apnProfileComboBox.SelectedIndex = gprs.apnProfileComboBox.Items.IndexOf(profile);
                return string.Join(" ", gprs.apnName.Text, gprs.apnUser.Text, gprs.apnPassword.Text);
            })).ToArray();

            Assert.Equal(new[] { false, true }, enabled);
            Assert.Equal(new[] { "internet.vodafone.gr user pass", "gint.b-online.gr wap wap", "internet  ", "internet  " }, profiles);
        }

        [Fact]
        public void TestingTabFollowsTheDeviceWhileShown()
        {
            window.Online();
            foreach (var command in new[] { "OUTPUT 1=OFF", "OUTPUT 2=ON", "OUTPUT 102=ON" })
                Assert.Equal("OK\r\n", window.Send(command));
            // Switched off again behind the reads that showing the tab sends: the toggles show the
            // outputs on, and that must not switch them on again.
            window.Ui(() =>
            {
                window.SelectTab("Testing");
                window.SerialService.SendCommand("OUTPUT 2=OFF");
                window.SerialService.SendCommand("OUTPUT 102=OFF");
                return true;
            });
            var testing = window.Find<Control>("TestingTabContent");
            // The row highest in the panel is taken, whatever the order of the panel's children.
            var peripheral = window.Ui(() => window.Find<Control>(testing, "peripheralPanel").Controls.OfType<PeripheralControl>().OrderBy(row => row.Top).First());
            bool Checked(Control parent, string name) => window.Find<CheckBox>(parent, name).Checked;
            string Analog() => window.Find<Label>(peripheral, "analog1ValueLabel").Text;

            // The toggles show output 2 on, as first read, while the device below reports it off.
            // Showing a reading on a toggle therefore sent no OUTPUT command.
            ProgramWindow.WaitFor(() => Checked(testing, "output2Toggle") && Checked(peripheral, "output2Toggle"));
            Assert.Equal("OUTPUT 2=OFF\r\nOUTPUT 102=OFF\r\n", window.Send("GETOUTPUT 2 102"));
            ProgramWindow.WaitFor(() => Checked(testing, "input2Toggle") && Checked(peripheral, "input2Toggle"));
            Assert.False(window.Ui(() => Checked(testing, "input1Toggle") || Checked(peripheral, "input1Toggle")));
            // The first wait returns the first reading other than 1024. The second passes only
            // once a later reading differs from it, so readings keep arriving while the tab is
            // shown.
            var value = ProgramWindow.WaitFor(() => Analog() == "1024" ? null : Analog());
            ProgramWindow.WaitFor(() => Analog() != value);

            // Commands run in order, so each reply below comes after the toggle's own command.
            window.Click(window.Find<CheckBox>(testing, "output1Toggle"));
            Assert.Equal("OUTPUT 1=ON\r\n", window.Send("GETOUTPUT 1"));
            window.Click(window.Find<CheckBox>(testing, "output1Toggle"));
            Assert.Equal("OUTPUT 1=OFF\r\n", window.Send("GETOUTPUT 1"));

            window.SelectTab("Program");
            Thread.Sleep(2000);
            // Commands run in order, so the reads sent before the tab was hidden are answered now.
            window.Send("VERSION");
            // The value read after the VERSION reply must stay the same three seconds later, so
            // the hidden tab no longer updates it.
            value = window.Ui(Analog);
            Thread.Sleep(3000);
            Assert.Equal(value, window.Ui(Analog));

            // Reading the peripherals again builds new rows, and the old ones are let go.
            window.Click("peripheralButton");
            ProgramWindow.WaitFor(() => peripheral.IsDisposed);
        }

        [Fact]
        public void AnalogTuneSensorFillsTheRowAndCopies()
        {
            window.Online();
            window.SelectTab("Analog Tune");
            var row = window.TuneRows()[0];

            // Sensor index 1 in the second half gives input 102 gain 0.113100 and offset
            // -154.898000, and copyButton2 copies TUNE 102 with those values.
            window.Ui(() => row.analogComboBox2.SelectedIndex = 1);
            window.ClickAndAnswer(row, "copyButton2", "Copy Success");

            Assert.Equal("0.113100 -154.898000", window.Ui(() => row.gainTextBox2.Text + " " + row.offsetTextBox2.Text));
            Assert.Equal("TUNE 102 GAIN=0.113100 OFFSET=-154.898000", window.Ui(Clipboard.GetText));
        }

        [Fact]
        public void TuneWizardPutsTheLineThroughTwoReadingsIntoTheRow()
        {
            window.Online();
            // A tune other than gain 1 and offset 0 is stored first, so the check that opening the
            // wizard sets those values means something.
            Assert.Equal("OK\r\n", window.Send("TUNE 101 GAIN=2 OFFSET=3"));
            window.SelectTab("Analog Tune");
            var row = window.TuneRows()[0];
            // Readings and tune values keep '.' as the decimal mark in any culture, so they are
            // parsed with the invariant culture.
            double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

            // The device's numbers and the tune written back keep their '.' in any culture.
            window.InCommaCulture(() =>
            {
                window.Ui(() => { window.Find<Button>(row, "calculateTile1").PerformClick(); return true; });
                var wizard = window.Window("Wizard for Tune 101");
                Assert.Contains("\r\n101 GAIN=1.000000 OFFSET=0.000000\r\n", window.Send("GETTUNE"));
                string Reading(string name) => window.Find<Label>(wizard, name).Text;
                // Each point waits for a nonzero reading and then for a change, so the value is
                // taken from live readings.
                var live = ProgramWindow.WaitFor(() => Reading("analogValue1") == "0" ? null : Reading("analogValue1"));
                ProgramWindow.WaitFor(() => Reading("analogValue1") != live);
                var a = window.Ui(() =>
                {
                    // The asserts put the first point at 0, so its target box is left as it is.
                    window.Find<Button>(wizard, "done1Button").PerformClick();
                    return Number(Reading("analogValue1"));
                });
                // The second reading must differ from the first, or b - a would be zero in the
                // gain below.
                ProgramWindow.WaitFor(() => Reading("analogValue2") != "0" && Number(Reading("analogValue2")) != a);
                var b = window.Ui(() =>
                {
                    window.Find<TextBox>(wizard, "value2TextBox").Text = "10";
                    window.Find<Button>(wizard, "done2Button").PerformClick();
                    return Number(Reading("analogValue2"));
                });
                window.Answer(wizard.Text, "OK");

                // The line through (a, 0) and (b, 10) has gain 10/(b - a) and offset -10a/(b - a).
                // For example, readings of 100 and 500 give 0.025 and -2.5. The gain is compared
                // to four decimals and the offset within 0.02.
                Assert.Equal(10 / (b - a), window.Ui(() => Number(row.gainTextBox1.Text)), 4);
                Assert.Equal(-10 * a / (b - a), window.Ui(() => Number(row.offsetTextBox1.Text)), 0.02);
            });
        }

        [Fact]
        public void TwoPointsGiveTheGainAndOffsetOfTheLineThroughThem()
        {
            // Readings 100 and 500 mapped to 0 and 10 give a slope of 10/400 = 0.025 and an
            // intercept of 0 - 0.025 × 100 = -2.5.
            Assert.Equal(0.025, Utilities.Slope(100, 500, 0, 10), 10);
            Assert.Equal(-2.5, Utilities.Intercept(100, 500, 0, 10), 10);
        }

        [Fact]
        public void TimeAndPriorityFieldsTakeEachAllowedDigitOnce()
        {
            // Runs Macro_KeyPress for one kind of time field over the keys and checks what the box
            // keeps.
            void Time(TypeOfToken token, string keys, string expected) =>
                Assert.Equal(expected, Typed((sender, e) => KeyPressHandlers.Macro_KeyPress(sender, e, token), keys));

            Time(TypeOfToken.Hours, "2", "2");
            Time(TypeOfToken.Hours, "17", "17");
            // After 2, the digit 5 is refused, so hours cannot reach 25; 17 is kept whole.
            Time(TypeOfToken.Hours, "25", "2");
            Time(TypeOfToken.Minutes, "59", "59");
            Time(TypeOfToken.Seconds, "a1\b", "");
            // The fraction keeps two digits: the third key, 4, is refused.
            Time(TypeOfToken.MicroSeconds, "934", "93");
            // A priority keeps one digit: after 1, both 4 and 0 are refused.
            Assert.Equal("1", Typed(KeyPressHandlers.Priority_KeyPress, "140"));
            Assert.Equal("", Typed(KeyPressHandlers.Priority_KeyPress, "3\b"));
        }

        [Fact]
        public void TerminalSendsAsTypedShowsRepliesAndRecallsCommands()
        {
            window.Online();
            // Ctrl+T on the main form opens the terminal window.
            window.Press(window.MainForm, Keys.Control | Keys.T);
            var terminal = window.Window("Serial Terminal");
            var command = window.Find<TextBox>(terminal, "commandText");
            var monitor = window.Find<TextBox>(terminal, "monitorText");

            foreach (var text in new[] { "GETINPUT 1 2", "GETOUTPUT 1" })
            {
                // Send empties the command box, so waiting for an empty box marks each send as
                // done.
                window.Ui(() => { command.Text = text; window.Find<Button>(terminal, "sendButton").PerformClick(); return true; });
                ProgramWindow.WaitFor(() => command.Text == "");
            }
            // Each reply is followed by a blank line and a --- separator, in the order the
            // commands were sent.
            Assert.StartsWith("INPUT 1=OFF\r\nINPUT 2=ON\r\n\r\n---", window.Ui(() => monitor.Text));
            Assert.Contains("\r\nOUTPUT 1=OFF\r\n\r\n---", window.Ui(() => monitor.Text));

            // Up steps back through the sent commands from the newest, and Down steps forward
            // again.
            var recalled = new[] { Keys.Up, Keys.Up, Keys.Down }.Select(key =>
            {
                window.Press(command, key);
                return window.Ui(() => command.Text);
            }).ToArray();
            Assert.Equal(new[] { "GETOUTPUT 1", "GETINPUT 1 2", "GETOUTPUT 1" }, recalled);

            window.Ui(() => { window.Find<Button>(terminal, "clearButton").PerformClick(); return true; });
            Assert.Equal("", window.Ui(() => monitor.Text));

            // A second Ctrl+T brings the open terminal to the front instead of opening another.
            window.Press(window.MainForm, Keys.Control | Keys.T);
            ProgramWindow.WaitFor(() => terminal.ContainsFocus);
            Assert.Single(Application.OpenForms.OfType<Sellera.Forms.TerminalForm>());
            // Closed here, as the window is shared with the tests that follow.
            window.Ui(() => { terminal.Close(); return true; });
        }

        /// <summary>
        /// Types keys into a new text box through a KeyPress handler; a key the handler leaves
        /// unhandled is inserted, or deletes the last character for Backspace, as the box does.
        /// </summary>
        private static string Typed(Action<object, KeyPressEventArgs> handler, string keys)
        {
            // A box that is never shown is enough, since only its Text is used.
            var box = new TextBox();
            foreach (var key in keys)
            {
                var press = new KeyPressEventArgs(key);
                handler(box, press);
                // Keys the handler marks Handled are dropped, as a real box would drop them.
                if (!press.Handled)
                    box.Text = key == '\b' ? box.Text.Substring(0, box.Text.Length - 1) : box.Text + key;
            }
            return box.Text;
        }

        private Form OpenMacroWizard(MacroControl row)
        {
            window.Ui(() => { window.Find<Button>(row, "addButton").PerformClick(); return true; });
            // The wizard's title carries the row's macro number.
            return window.Window("Wizard for Macro " + row.MacroNumber);
        }

        /// <summary>
        /// Event 1 is EV_INPUT and 2 is EV_INPUT_DELAY; duration and repeat reach the command only
        /// for event 2.
        /// </summary>
        private static void Input(ProgramControl row, int type, string input, string state, string duration, string repeat)
        {
            row.eventList.SelectedIndex = type;
            row.digitalInputEvent.Text = input;
            row.digitalInputState.Text = state;
            row.digitalInputEventDelay.Text = duration;
            row.digitalRepeat.Text = repeat;
        }

        /// <summary>
        /// Event 4 is EV_ANALOG and 5 is EV_ANALOG_DELAY; duration and repeat reach the command
        /// only for event 5.
        /// </summary>
        private static void Analog(ProgramControl row, int type, string analog, string comparison, string value, string hst, string duration, string repeat)
        {
            row.eventList.SelectedIndex = type;
            row.analogInputEvent.Text = analog;
            row.analogUpDown.Text = comparison;
            row.analogEventValue.Text = value;
            row.hstValue.Text = hst;
            row.analogDuration.Text = duration;
            row.analogRepeat.Text = repeat;
        }

        private static void Clock(ProgramControl row, int type, string time, string date)
        {
            // The event is always 6, the clock event; type picks the alarm type: 0 ONCE, 1 DAILY,
            // 2 ONDAYS.
            row.eventList.SelectedIndex = 6;
            row.alarmType.SelectedIndex = type;
            row.alarmTime.Text = time;
            row.alarmDate.Text = date;
        }

        private static void Output(ProgramControl row, string output, string state, string delay, string duration, int notify, string number)
        {
            // Action 1 is the output action; notify 0 to 3 write NONE, SMS, RING and DOUBLE_RING.
            row.actionList.SelectedIndex = 1;
            row.outputAction.Text = output;
            row.outputActionToggle.Text = state;
            row.actionDelay.Text = delay;
            row.actionDuration.Text = duration;
            row.outputActionNotify.SelectedIndex = notify;
            row.outputActionTel.Text = number;
        }

        private static void Notify(ProgramControl row, int type, string number, string text)
        {
            // Action 2 is the notify action; types 0 to 2 write SMS, RING and DOUBLE_RING, and
            // only SMS shows the text box.
            row.actionList.SelectedIndex = 2;
            row.notifyAction.SelectedIndex = type;
            row.notifyTelAction.Text = number;
            row.textAction.Text = text;
        }
    }
}
