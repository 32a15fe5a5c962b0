/*
 * Checks how the tabs read the device's replies: each test hands a reply in the device's text
 * shape to a tab's reader on the UI thread, then reads the filled controls back as strings and
 * compares them. Every test shares one program window through the "program" collection, and tests
 * never run in parallel, so a test sees whatever controls earlier tests left behind. The tests
 * that start with Online wait until the connecting reads are done, so those replies cannot
 * overwrite the rows a test fills afterwards.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Sellera.Tests
{
    /// <summary>
    /// The readers of the device's replies, given replies in the device's own shapes.
    /// </summary>
    [Collection("program")]
    public class ParserTests
    {
        /// <summary>
        /// The one window of the collection, made once and shared by every test in it.
        /// </summary>
        private readonly ProgramWindow window;

        public ParserTests(ProgramWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void ProgramListSetsEachEventAndActionType()
        {
            window.Online();

            var rows = window.Ui(() =>
            {
                // Each line goes to the row of its own number, not to its place in the reply: line
                // "4." comes before "3." and still fills the fourth row. The empty "7. " line
                // leaves the seventh row with no event.
                window.Programs.OnReadProgramListReceived("28 FREE\r\n" +
                    "1. EV_INPUT 101=HL ACT_OUT 1=ON DELAY=0 DURATION=500 NOTIFY=NONE\r\n" +
                    "2. EV_INPUT_DELAY 102=ON DURATION=10 REPEAT=2 ACT_OUT 2=TOGGLE DELAY=5 DURATION=0 NOTIFY=RING NUM=6900000001\r\n" +
                    "4. EV_RING NUM=6900000003 ACT_NOTIFY TYPE=RING  NUM=6900000004\r\n" +
                    "3. EV_ANALOG 101>25.5 HST=1 ACT_NOTIFY TYPE=DOUBLE_RING  NUM=6900000005\r\n" +
                    "5. EV_ANALOG_DELAY 201<3 DURATION=10 REPEAT=1 HST=2 ACT_OUT 101=OFF DELAY=1 DURATION=2 NOTIFY=DOUBLE_RING NUM=6900000006\r\n" +
                    "6. EV_RTC TYPE=ONCE TIME=07:15 DATE=24/12/26 DAYS=_______ ACT_NOTIFY TYPE=SMS  NUM=6900000007  TEXT=Good big morning\r\n" +
                    "7. \r\n");
                return window.Programs.ProgramControls.Take(7).Select(row =>
                {
                    // Event indexes, as the expected rows show: 1 input, 2 input with delay, 3
                    // ring, 4 analog, 5 analog with delay, 6 clock, and 0 for none.
                    switch (row.eventList.SelectedIndex)
                    {
                        case 1:
                        case 2:
                            return $"{row.eventList.SelectedIndex} {row.digitalInputEvent.Text} {row.digitalInputState.Text} " +
                                $"{row.digitalInputEventDelay.Text} {row.digitalRepeat.Text} | {Action(row)}";
                        case 3:
                            return $"3 {row.eventTel.Text} | {Action(row)}";
                        case 4:
                        case 5:
                            return $"{row.eventList.SelectedIndex} {row.analogInputEvent.Text}{row.analogUpDown.Text}{row.analogEventValue.Text} " +
                                $"{row.hstValue.Text} {row.analogDuration.Text} {row.analogRepeat.Text} | {Action(row)}";
                        case 6:
                            return $"6 {row.alarmType.SelectedIndex} {row.alarmTime.Text} {row.alarmDate.Text} | {Action(row)}";
                        default:
                            return $"{row.eventList.SelectedIndex} | {Action(row)}";
                    }
                }).ToArray();
            });

            // Program 3 (EV_ANALOG) shows in the third row as event 4. "101=HL" reads as OFF. For
            // a notify action, RING gives 1, DOUBLE_RING 2 and SMS 0. For an output's notify, RING
            // gives 2 and DOUBLE_RING 3. NOTIFY=NONE leaves the number empty.
            Assert.Equal(new[]
            {
                "1 101 OFF 0 0 | output 1 ON 0 500 0 ",
                "2 102 ON 10 2 | output 2 TOGGLE 5 0 2 6900000001",
                "4 101>25.5 1 0 0 | notify 2 6900000005 ",
                "3 6900000003 | notify 1 6900000004 ",
                "5 201<3 2 10 1 | output 101 OFF 1 2 3 6900000006",
                "6 0 07:15 24/12/26 | notify 0 6900000007 Good big morning",
                "0 | none"
            }, rows);
        }

        [Fact]
        public void MacroListFillsTheRowsItNamesAndEmptiesTheRest()
        {
            window.Ui(() =>
            {
                // Row 1 is not in the reply, so giving it text beforehand shows that the reader
                // clears such rows instead of leaving them as they were.
                window.Macros.MacroControls[1].keyText.Text = "left over";
                // "25." fills the row at index 24 and "3." the row at index 2. The quotes around
                // each key and macro are dropped.
                window.Macros.OnGetMacroReceived("23 FREE\r\n25. KEY=\"4321\" MACRO=\"SETTIME TIME=08.30.00\"\r\n3. KEY=\"1234\" MACRO=\"OUTPUT 1=ON|GETINPUT 1\"\r\n");
                return true;
            });

            Assert.Equal(new[] { "|", "|", "1234|OUTPUT 1=ON|GETINPUT 1", "4321|SETTIME TIME=08.30.00" },
                window.Ui(() => new[] { 0, 1, 2, 24 }.Select(i => window.Macros.MacroControls[i])
                    .Select(row => row.keyText.Text + "|" + row.macroText.Text).ToArray()));
        }

        [Fact]
        public void SettingsWithoutApnTurnGprsAndRoamingOff()
        {
            window.Ui(() =>
            {
                // APN.NAME=- stands for no APN: the expected state has GPRS and roaming off and an
                // empty, disabled name box. PASSWORD goes to the PIN box.
                window.Gprs.OnGetApnReceived("PASSWORD=4321\r\nSUPERVISOR=\r\nAPN.NAME=-\r\nAPN.USER=\r\nAPN.PASS=\r\nURL_1=c.example.com\r\n" +
                    "PORT_1=81\r\nALIVE_1=100\r\nURL_2=\r\nPORT_2=80\r\nALIVE_2=14000\r\nROAM=0\r\n");
                return true;
            });

            // The controls are read inside Ui, so the asserts run on the UI thread that owns them.
            window.Ui(() =>
            {
                var gprs = window.Gprs;
                Assert.False(gprs.gprsToggle.Checked);
                Assert.False(gprs.roamingToggle.Checked);
                Assert.False(gprs.apnName.Enabled);
                Assert.Equal(new[] { "", "c.example.com", "81", "100", "4321" },
                    new[] { gprs.apnName.Text, gprs.url1.Text, gprs.port1Numeric.Text, gprs.alive1Numeric.Text, window.Find<System.Windows.Forms.TextBox>("pinTextBox").Text });
                return true;
            });
        }

        [Fact]
        public void TuneListSetsTheDefaultThenEachPort()
        {
            window.Online();

            var tunings = window.Ui(() =>
            {
                // Each tune row holds four ports, 101 to 104 in the first row and 201 to 204 in
                // the second. The "000" line fills every port that has no line of its own, so
                // ports 101 and 204 show 2.000000 and 1.000000. The combo shows PTC 1000 for port
                // 104's pair and Custom for the others.
                window.Find<Sellera.CustomTabs.AnalogTuneTabContent>("AnalogTuneTabContent").OnReadTuneListReceived(
                    "000 GAIN=2.000000 OFFSET=1.000000\r\n104 GAIN=0.113100 OFFSET=-154.898000\r\n201 GAIN=0.500000 OFFSET=-3.000000\r\n");
                return window.TuneRows().Select(row => string.Join(" ", row.gainTextBox1.Text, row.offsetTextBox1.Text, row.analogComboBox1.Text,
                    row.gainTextBox4.Text, row.offsetTextBox4.Text, row.analogComboBox4.Text)).ToArray();
            });

            Assert.Equal(new[]
            {
                "2.000000 1.000000 Custom 0.113100 -154.898000 PTC 1000",
                "0.500000 -3.000000 Custom 2.000000 1.000000 Custom"
            }, tunings);
        }

        [Fact]
        public void TuneFileReadsTuningsWithoutWhitespaceBetweenThem()
        {
            window.Online();

            var gains = window.Ui(() =>
            {
                // The TUNING elements follow each other with no whitespace between them, and the
                // values for 101 and 102 must still reach the first row's first two ports.
                window.Find<Sellera.CustomTabs.AnalogTuneTabContent>("AnalogTuneTabContent").ReadTuningsFromFile(new XmlTextReader(new StringReader(
                    "<TUNINGS><TUNING>000 GAIN=1.000000 OFFSET=0.000000</TUNING><TUNING>101 GAIN=5.000000 OFFSET=0.000000</TUNING>" +
                    "<TUNING>102 GAIN=6.000000 OFFSET=0.000000</TUNING></TUNINGS>")));
                var row = window.TuneRows()[0];
                return row.gainTextBox1.Text + " " + row.gainTextBox2.Text;
            });

            Assert.Equal("5.000000 6.000000", gains);
        }

        /// <summary>
        /// Renders a row's action as text: index 1 is an output, 2 a notification, and any other
        /// index gives "none". The output's number is trimmed, so an empty number leaves only a
        /// trailing space.
        /// </summary>
        private static string Action(Sellera.CustomControls.ProgramControl row)
        {
            switch (row.actionList.SelectedIndex)
            {
                case 1:
                    return $"output {row.outputAction.Text} {row.outputActionToggle.Text} {row.actionDelay.Text} {row.actionDuration.Text} " +
                        $"{row.outputActionNotify.SelectedIndex} {row.outputActionTel.Text.Trim()}";
                case 2:
                    return $"notify {row.notifyAction.SelectedIndex} {row.notifyTelAction.Text} {row.textAction.Text}";
                default:
                    return "none";
            }
        }
    }
}
