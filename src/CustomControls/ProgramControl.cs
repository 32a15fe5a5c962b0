/*
 * Edits one numbered program, made of an event and an action, and turns it into a command string
 * for the serial service. The event and action combo boxes decide which overlapping sub-panels are
 * visible. SetProgram fills the fields from a ProgramData. CreateCommand reads the fields back
 * into text. SaveProgram sends that text, or a delete command when it comes out empty. A handler
 * on the shared SelleraModel rebuilds the output, digital-input and analog-input choice lists from
 * its peripherals while keeping whatever the user typed. Copy places the command on the clipboard,
 * and Clear empties the fields through Reset.
 */
using Sellera.ControlOverrides;
using Sellera.Helpers;
using Sellera.Models;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Sellera.Helpers.Constants;
using static Sellera.Helpers.KeyPressHandlers;

namespace Sellera.CustomControls
{
    public class ProgramControl : MetroUserControl
    {
        /// <summary>
        /// One-based program number (constructor index + 1). It is used for the label text, the
        /// vertical placement and both command formats.
        /// </summary>
        private readonly int programNumber;
        /// <summary>
        /// Used only by SaveProgram to send either the set-program command or the delete command.
        /// </summary>
        private readonly Interfaces.ISerialService serialService;
        private IContainer components;

        /// <summary>
        /// The switches below work on SelectedIndex, so they depend on the item order that
        /// InitializeComponent gives each combo box. Reordering those items changes the commands
        /// that are produced.
        /// </summary>
        public MetroPanel actionBox;
        public NumericUpDown actionDelay;
        public MetroLabel actionDelayLabel;
        public NumericUpDown actionDuration;
        public MetroLabel actionDurationLabel;
        public MetroLabel actionLabel;
        public MetroComboBoxNoHover actionList;
        public MetroLabel actionOutputLabel;
        public MaskedTextBox alarmDate;
        public CheckedListBox alarmDays;
        public MaskedTextBox alarmTime;
        public MetroComboBoxNoHover alarmType;
        public NumericUpDown analogDuration;
        public MetroLabel analogDurationLabel;
        public MetroTextBoxItalicPrompt analogEventValue;
        public MetroComboBoxNoHover analogInputEvent;
        public MetroLabel analogInputLabel;
        public MetroPanel analogPanel;
        public NumericUpDown analogRepeat;
        public MetroLabel analogRepeatLabel;
        public MetroComboBoxNoHover analogUpDown;
        public MetroLabel dateLabel;
        public MetroLabel digitalDurationLabel;
        public MetroComboBoxNoHover digitalInputEvent;
        public NumericUpDown digitalInputEventDelay;
        public MetroLabel digitalInputEventLabel;
        public MetroPanel digitalInputPanel;
        public MetroComboBoxNoHover digitalInputState;
        public NumericUpDown digitalRepeat;
        public MetroLabel digitalRepeatLabel;
        public MetroPanel eventBox;
        public MetroLabel eventLabel;
        public MetroComboBoxNoHover eventList;
        public MetroTextBoxItalicPrompt eventTel;
        public MetroLabel eventTelLabel;
        public MetroLabel hstLabel;
        public MetroTextBoxItalicPrompt hstValue;
        public MetroComboBoxNoHover notifyAction;
        public MetroLabel notifyActionLabel;
        public MetroPanel notifyPanel;
        public MetroTextBoxItalicPrompt notifyTelAction;
        public MetroLabel notifyTelActionLabel;
        public MetroPanel outPanel;
        public MetroComboBoxNoHover outputAction;
        public MetroComboBoxNoHover outputActionNotify;
        public MetroLabel outputActionNotifyLabel;
        public MetroTextBoxItalicPrompt outputActionTel;
        public MetroLabel outputActionTelLabel;
        public MetroComboBoxNoHover outputActionToggle;
        public MetroLabel programLabel;
        public MetroPanel ringPanel;
        public MetroPanel rtcPanel;
        public MetroLabel rtcTimeLabel;
        public MetroLabel rtcTypeLabel;
        public MetroLabel smsLabel;
        public MetroTextBoxItalicPrompt textAction;
        public MetroLabel time24Label;
        private Button copyButton;
        private Button clearButton;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// `index` is zero-based.
        /// </summary>
        public ProgramControl(Interfaces.ISerialService serialService, int index)
        {
            this.InitializeComponent();

            this.programNumber = index + 1;
            this.serialService = serialService;

            // The handler is not invoked here. The output and input choice lists therefore keep
            // only their designer contents until the model raises its first PropertyChanged.
            SelleraModel.Instance.PropertyChanged += this.OnInstance_OnPropertyChanged;

            // Stacks the controls vertically by program number. With the designer height of 162,
            // index 2 gives programNumber 3 and a location of (4, 324).
            this.Location = new Point(4, this.Height * (this.programNumber - 1));

            // Appends the number to the designer text, so "Program" becomes, for example, "Program
            // 3".
            this.programLabel.Text += string.Format(" {0}", this.programNumber);

            /* combo box */
            this.eventList.SelectedIndex = 0;
            // Each assignment raises that combo box's SelectedIndexChanged handler, so these lines
            // also set the first visible layout. Event and action 0 (None) hide their panels.
            // Output notify 0 (NONE) hides the phone field. Notify 1 (RING) hides the SMS text
            // box.
            this.alarmType.SelectedIndex = 0;
            this.actionList.SelectedIndex = 0;
            this.outputActionToggle.SelectedIndex = 0;
            this.outputActionNotify.SelectedIndex = 0;
            this.notifyAction.SelectedIndex = 1;
        }

        /// <summary>
        /// Returns the inputs to empty or zero. alarmType, outputActionNotify and notifyAction keep
        /// their current selections.
        /// </summary>
        public void Reset()
        {
            // Index 0 (None) hides every event panel through EventList_SelectedIndexChanged. The
            // fields below are still cleared while hidden, so switching back shows them empty.
            eventList.SelectedIndex = 0;

            // digital
            digitalInputEvent.Text = string.Empty;
            digitalInputState.Text = string.Empty;
            // These are NumericUpDown controls, reset through their Text rather than through
            // Value.
            digitalInputEventDelay.Text = "0";
            digitalRepeat.Text = "0";

            // ring
            eventTel.Text = string.Empty;

            // analog
            analogInputEvent.Text = string.Empty;
            analogUpDown.Text = string.Empty;
            analogEventValue.Text = string.Empty;
            analogDuration.Text = "0";
            analogRepeat.Text = "0";
            hstValue.Text = "0";

            // rtc
            alarmTime.Text = string.Empty;
            alarmDate.Text = string.Empty;
            // Items 0 to 6 are Sunday through Saturday, in the designer order that CreateCommand
            // and SetProgram also rely on.
            alarmDays.SetItemChecked(0, false);
            alarmDays.SetItemChecked(1, false);
            alarmDays.SetItemChecked(2, false);
            alarmDays.SetItemChecked(3, false);
            alarmDays.SetItemChecked(4, false);
            alarmDays.SetItemChecked(5, false);
            alarmDays.SetItemChecked(6, false);

            // action
            actionList.SelectedIndex = 0;

            // output action
            outputAction.Text = string.Empty;
            outputActionToggle.Text = string.Empty;
            actionDelay.Text = "0";
            actionDuration.Text = "0";
            outputActionTel.Text = string.Empty;

            // notify action
            notifyTelAction.Text = string.Empty;
            textAction.Text = string.Empty;
        }

        /// <summary>
        /// When CreateCommand returns empty, because the event or action is None or a sub-choice
        /// has no matching branch, the DeleteProgram command for this number is sent instead.
        /// Saving an incomplete program therefore issues a delete.
        /// </summary>
        public void SaveProgram()
        {
            var commandSetProgram = CreateCommand();
            if (string.IsNullOrEmpty(commandSetProgram))
            {
                serialService.SendCommand(string.Format(Commands.DeleteProgram, programNumber));
            }
            else
            {
                // The delegate passed as the fourth argument shows an error box. When it is
                // invoked is decided by the serial service.
                serialService.SendCommand(commandSetProgram, null, null,
                    delegate
                    {
                        MessageBox.Show("There was an error during saving.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
            }
        }

        /// <summary>
        /// The enum value is cast straight to a list index. ProgramEvent's order must therefore
        /// match the eventList items: None, digital, digital with duration, call, analog, analog
        /// with duration, real time. Selecting first makes the right panel visible before its
        /// fields are filled. Fields of other event types are not cleared, so a leftover value can
        /// remain unless Reset is called first.
        /// </summary>
        public void SetProgram(ProgramData data)
        {
            eventList.SelectedIndex = Convert.ToInt32(data.EventType);
            switch (data.EventType)
            {
                case ProgramEvent.Input:
                    digitalInputEvent.Text = data.InputNumber;
                    // Only "LH" maps to ON, and any other state maps to OFF. This mirrors
                    // CreateCommand case 1, which writes ON as LH and anything else as HL.
                    digitalInputState.Text = data.InputState.Equals("LH") ? "ON" : "OFF";
                    break;
                case ProgramEvent.InputDelay:
                    digitalInputEvent.Text = data.InputNumber;
                    // The delayed variant carries the state text unchanged, matching CreateCommand
                    // case 2, which sends ON/OFF as typed.
                    digitalInputState.Text = data.InputState;
                    digitalInputEventDelay.Text = data.InputDuration;
                    digitalRepeat.Text = data.DigitalRepeat;
                    break;
                case ProgramEvent.Ring:
                    eventTel.Text = data.RingNumber;
                    break;
                case ProgramEvent.Analog:
                    analogInputEvent.Text = data.AnalogNumber;
                    analogUpDown.Text = data.AnalogUpDown;
                    analogEventValue.Text = data.AnalogValue;
                    hstValue.Text = data.AnalogHst;
                    break;
                case ProgramEvent.AnalogDelay:
                    analogInputEvent.Text = data.AnalogNumber;
                    analogUpDown.Text = data.AnalogUpDown;
                    analogEventValue.Text = data.AnalogValue;
                    analogDuration.Text = data.AnalogDuration;
                    analogRepeat.Text = data.AnalogRepeat;
                    hstValue.Text = data.AnalogHst;
                    break;
                case ProgramEvent.Rtc:
                    // RtcType's order must match the alarmType items ONCE, DAILY, ONDAYS.
                    // Selecting the type also switches the date and day controls.
                    alarmType.SelectedIndex = Convert.ToInt32(data.RtcType);
                    switch (data.RtcType)
                    {
                        case RtcEvent.Once:
                            alarmTime.Text = data.RtcTime;
                            alarmDate.Text = data.RtcDate;
                            break;
                        case RtcEvent.Daily:
                            alarmTime.Text = data.RtcTime;
                            break;
                        case RtcEvent.OnDays:
                            alarmTime.Text = data.RtcTime;
                            // RtcDays holds one character per day, Sunday first, with "_" meaning
                            // unchecked. It needs at least seven characters, or Substring throws.
                            // For example, "SM_W___" checks Sunday, Monday and Wednesday.
                            alarmDays.SetItemChecked(0, data.RtcDays.Substring(0, 1) != "_");
                            alarmDays.SetItemChecked(1, data.RtcDays.Substring(1, 1) != "_");
                            alarmDays.SetItemChecked(2, data.RtcDays.Substring(2, 1) != "_");
                            alarmDays.SetItemChecked(3, data.RtcDays.Substring(3, 1) != "_");
                            alarmDays.SetItemChecked(4, data.RtcDays.Substring(4, 1) != "_");
                            alarmDays.SetItemChecked(5, data.RtcDays.Substring(5, 1) != "_");
                            alarmDays.SetItemChecked(6, data.RtcDays.Substring(6, 1) != "_");
                            break;
                    }
                    break;
            }
            // Action indexes are written as constants rather than cast from the enum. Any other
            // ProgramAction falls back to None, which hides both action panels.
            switch (data.ActionType)
            {
                case ProgramAction.Output:
                    actionList.SelectedIndex = 1;
                    outputAction.Text = data.OutputNumber;
                    outputActionToggle.Text = data.OutputState;
                    actionDelay.Text = data.OutputDelay;
                    actionDuration.Text = data.OutputDuration;
                    // NotifyType's order must match the outputActionNotify items NONE, SMS, RING,
                    // DOUBLE_RING.
                    outputActionNotify.SelectedIndex = Convert.ToInt32(data.NotifyType);
                    outputActionTel.Text = data.NotifyNumber;
                    break;
                case ProgramAction.Notify:
                    actionList.SelectedIndex = 2;
                    // NotifyActionType's order must match the notifyAction items SMS, RING,
                    // DOUBLE_RING.
                    notifyAction.SelectedIndex = Convert.ToInt32(data.NotifyActionType);
                    notifyTelAction.Text = data.NotifyActionNumber;
                    textAction.Text = data.NotifyActionText;
                    break;
                default:
                    actionList.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// outPanel and notifyPanel sit at the same spot in actionBox. Each case therefore leaves
        /// at most one of them visible.
        /// </summary>
        private void ActionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (actionList.SelectedIndex)
            {
                case 1:
                    notifyPanel.Hide();
                    outPanel.Show();
                    break;
                case 2:
                    notifyPanel.Show();
                    outPanel.Hide();
                    break;
                default:
                    notifyPanel.Hide();
                    outPanel.Hide();
                    break;
            }
        }

        /// <summary>
        /// alarmDate and alarmDays overlap at the same x position. dateLabel is shared between
        /// them, with its text switched between "Date:" and "Days:". A SelectedIndex of -1 matches
        /// no case and leaves the controls as they were.
        /// </summary>
        private void AlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (alarmType.SelectedIndex)
            {
                case 0:
                    dateLabel.Text = "Date:";
                    dateLabel.Show();
                    alarmDate.Show();
                    alarmDays.Hide();
                    break;
                case 1:
                    dateLabel.Hide();
                    alarmDate.Hide();
                    alarmDays.Hide();
                    break;
                case 2:
                    dateLabel.Text = "Days:";
                    dateLabel.Show();
                    alarmDate.Hide();
                    alarmDays.Show();
                    break;
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // CreateCommand returns an empty string while the event or action is None; there is
            // nothing to copy then, and Clipboard.SetText refuses an empty string.
            var command = CreateCommand().Replace("DISABLE_CHECK#", string.Empty).Replace("#ENABLE_CHECK", string.Empty);
            if (string.IsNullOrEmpty(command))
            {
                return;
            }

            Clipboard.SetText(command);
            MessageBox.Show("Command copied to clipboard.", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the event part and the action part separately from the current selections. It
        /// joins them with programNumber through Commands.SetProgram, or returns empty if either
        /// part is empty. Selections without a branch, such as an unselected alarmType or
        /// outputActionNotify, also leave their part empty.
        /// </summary>
        private string CreateCommand()
        {
            var resultEvent = string.Empty;
            switch (eventList.SelectedIndex)
            {
                case 1:
                    // Anything other than exactly "ON", including empty text, becomes "HL". For
                    // example, input 3 set to ON yields "EV_INPUT 3=LH".
                    var signalInput = digitalInputState.Text.Equals("ON") ? "LH" : "HL";
                    resultEvent = string.Format("EV_INPUT {0}={1}",
                        digitalInputEvent.Text, signalInput);
                    break;
                case 2:
                    // Unlike case 1, the state text is sent as displayed ("ON"/"OFF"). It is not
                    // converted to LH/HL.
                    resultEvent = string.Format("EV_INPUT_DELAY {0}={1} DURATION={2} REPEAT={3}",
                        digitalInputEvent.Text, digitalInputState.Text, digitalInputEventDelay.Text, digitalRepeat.Text);
                    break;
                case 3:
                    resultEvent = string.Format("EV_RING NUM={0}", eventTel.Text);
                    break;
                case 4:
                    // The input, comparison and value are joined without spaces. For example,
                    // input 2, "<", "1.5" and HST 0 give "EV_ANALOG 2<1.5 HST=0".
                    resultEvent = string.Format("EV_ANALOG {0}{1}{2} HST={3}",
                        analogInputEvent.Text, analogUpDown.Text, analogEventValue.Text, hstValue.Text);
                    break;
                case 5:
                    resultEvent = string.Format("EV_ANALOG_DELAY {0}{1}{2} DURATION={3} REPEAT={4} HST={5}",
                        analogInputEvent.Text, analogUpDown.Text, analogEventValue.Text, analogDuration.Text,
                        analogRepeat.Text, hstValue.Text);
                    break;
                case 6:
                    if (alarmType.SelectedIndex == 0)
                    {
                        resultEvent = string.Format("EV_RTC TYPE=ONCE TIME={0} DATE={1}", alarmTime.Text,
                            alarmDate.Text);
                    }
                    else if (alarmType.SelectedIndex == 1)
                    {
                        resultEvent = string.Format("EV_RTC TYPE=DAILY TIME={0}", alarmTime.Text);
                    }
                    else if (alarmType.SelectedIndex == 2)
                    {
                        var alarmDaysOnDays = string.Empty;

                        // Produces a seven-character mask, Sunday first, with a letter for each
                        // checked day and "_" otherwise. For example, Monday and Friday give
                        // "_M___F_". SetProgram reads back only whether each position is "_", so
                        // the letters themselves are not parsed there.
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Sunday") ? "S" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Monday") ? "M" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Tuesday") ? "T" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Wednesday") ? "W" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Thursday") ? "T" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Friday") ? "F" : "_";
                        alarmDaysOnDays += alarmDays.CheckedItems.Contains("Saturday") ? "S" : "_";

                        resultEvent = string.Format("EV_RTC TYPE=ONDAYS TIME={0} DAYS={1}", alarmTime.Text,
                            alarmDaysOnDays);
                    }
                    break;
            }

            var resultAction = string.Empty;
            switch (actionList.SelectedIndex)
            {
                case 1:
                    if (outputActionNotify.SelectedIndex == 0)
                    {
                        // NOTIFY=NONE omits NUM. The SMS, RING and DOUBLE_RING branches append the
                        // phone field as NUM.
                        resultAction = string.Format("ACT_OUT {0}={1} DELAY={2} DURATION={3} NOTIFY=NONE",
                                outputAction.Text, outputActionToggle.Text,
                                actionDelay.Text, actionDuration.Text);
                    }
                    else if (outputActionNotify.SelectedIndex == 1)
                    {
                        resultAction = string.Format("ACT_OUT {0}={1} DELAY={2} DURATION={3} NOTIFY=SMS NUM={4}",
                                outputAction.Text, outputActionToggle.Text,
                                actionDelay.Text, actionDuration.Text,
                                outputActionTel.Text);
                    }
                    else if (outputActionNotify.SelectedIndex == 2)
                    {
                        resultAction = string.Format("ACT_OUT {0}={1} DELAY={2} DURATION={3} NOTIFY=RING NUM={4}",
                                outputAction.Text, outputActionToggle.Text,
                                actionDelay.Text, actionDuration.Text,
                                outputActionTel.Text);
                    }
                    else if (outputActionNotify.SelectedIndex == 3)
                    {
                        resultAction = string.Format("ACT_OUT {0}={1} DELAY={2} DURATION={3} NOTIFY=DOUBLE_RING NUM={4}",
                                outputAction.Text, outputActionToggle.Text,
                                actionDelay.Text, actionDuration.Text,
                                outputActionTel.Text);
                    }
                    break;
                case 2:
                    if (notifyAction.SelectedIndex == 0)
                    {
                        // The message is wrapped in double quotes. The designer limits textAction
                        // to 29 characters.
                        resultAction = string.Format("ACT_NOTIFY TYPE=SMS NUM={0} TEXT=\"{1}\"",
                            notifyTelAction.Text, textAction.Text);
                    }
                    else if (notifyAction.SelectedIndex == 1)
                    {
                        resultAction = string.Format("ACT_NOTIFY TYPE=RING NUM={0}", notifyTelAction.Text);
                    }
                    else if (notifyAction.SelectedIndex == 2)
                    {
                        resultAction = string.Format("ACT_NOTIFY TYPE=DOUBLE_RING NUM={0}", notifyTelAction.Text);
                    }
                    break;
            }

            // Both parts must be non-empty. A valid event with action None, or the reverse, yields
            // an empty string, which SaveProgram turns into a delete.
            return string.IsNullOrEmpty(resultEvent) || string.IsNullOrEmpty(resultAction) ?
                string.Empty : string.Format(Commands.SetProgram, programNumber,
                resultEvent, resultAction);
        }

        /// <summary>
        /// The four event panels share location (0, 60) in eventBox, so each case shows at most
        /// one. Cases 1 and 2 share the digital panel, and only case 2 shows its duration and
        /// repeat fields. Cases 4 and 5 do the same for the analog panel.
        /// </summary>
        private void EventList_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (eventList.SelectedIndex)
            {
                case 1: // digital
                    // The ON/OFF items are rebuilt on every switch into a digital event type.
                    digitalInputState.Items.Clear();
                    digitalInputState.Items.Add("ON");
                    digitalInputState.Items.Add("OFF");
                    rtcPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Hide();
                    digitalInputPanel.Show();
                    digitalDurationLabel.Hide();
                    digitalInputEventDelay.Hide();
                    digitalRepeatLabel.Hide();
                    digitalRepeat.Hide();
                    break;
                case 2:
                    digitalInputState.Items.Clear();
                    digitalInputState.Items.Add("ON");
                    digitalInputState.Items.Add("OFF");
                    rtcPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Hide();
                    digitalInputPanel.Show();
                    digitalDurationLabel.Show();
                    digitalInputEventDelay.Show();
                    digitalRepeatLabel.Show();
                    digitalRepeat.Show();
                    break;
                case 3: // ring
                    rtcPanel.Hide();
                    digitalInputPanel.Hide();
                    analogPanel.Hide();
                    ringPanel.Show();
                    break;
                case 4: // analog
                    rtcPanel.Hide();
                    digitalInputPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Show();
                    analogDurationLabel.Hide();
                    analogDuration.Hide();
                    analogRepeatLabel.Hide();
                    analogRepeat.Hide();
                    break;
                case 5:
                    rtcPanel.Hide();
                    digitalInputPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Show();
                    analogDurationLabel.Show();
                    analogDuration.Show();
                    analogRepeatLabel.Show();
                    analogRepeat.Show();
                    break;
                case 6: // Rtc event
                    digitalInputPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Hide();
                    rtcPanel.Show();
                    break;
                default:
                    digitalInputPanel.Hide();
                    ringPanel.Hide();
                    analogPanel.Hide();
                    rtcPanel.Hide();
                    break;
            }
        }

        /// <summary>
        /// Only SMS (index 0) needs the message text. RING and DOUBLE_RING hide it.
        /// </summary>
        private void NotifyAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (notifyAction.SelectedIndex)
            {
                case 0:
                    smsLabel.Show();
                    textAction.Show();
                    break;
                case 1:
                    smsLabel.Hide();
                    textAction.Hide();
                    break;
                case 2:
                    smsLabel.Hide();
                    textAction.Hide();
                    break;
            }
        }

        /// <summary>
        /// Runs for every PropertyChanged of the shared model, whatever property changed. The typed
        /// text of the three editable combo boxes is saved first and restored at the end. Clearing
        /// Items can change Text, and the restored value need not be one of the new items.
        /// </summary>
        private void OnInstance_OnPropertyChanged(object sender, EventArgs args)
        {
            var lastOutput = outputAction.Text;
            var lastDigInput = digitalInputEvent.Text;
            var lastAnalogInput = analogInputEvent.Text;

            outputAction.Items.Clear();
            // Fixed entries come first: outputs 1 to 2 and digital inputs 1 to 4. Each
            // peripheral's outputs, inputs and analogs are then appended. The analog list has no
            // fixed entries, so it is empty when there are no peripherals.
            outputAction.Items.Add(1);
            outputAction.Items.Add(2);
            digitalInputEvent.Items.Clear();
            digitalInputEvent.Items.Add(1);
            digitalInputEvent.Items.Add(2);
            digitalInputEvent.Items.Add(3);
            digitalInputEvent.Items.Add(4);
            analogInputEvent.Items.Clear();

            foreach (var peripheral in SelleraModel.Instance.Peripherals)
            {
                foreach (var output in peripheral.Outputs)
                {
                    outputAction.Items.Add(output);
                }

                foreach (var input in peripheral.Inputs)
                {
                    digitalInputEvent.Items.Add(input);
                }

                foreach (var analog in peripheral.Analogs)
                {
                    analogInputEvent.Items.Add(analog);
                }
            }

            outputAction.Text = lastOutput;
            digitalInputEvent.Text = lastDigInput;
            analogInputEvent.Text = lastAnalogInput;
        }

        /// <summary>
        /// Only NONE (index 0) hides the phone field. CreateCommand reads the phone field only for
        /// indexes 1 to 3.
        /// </summary>
        private void OutputActionNotify_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (outputActionNotify.SelectedIndex)
            {
                case 0:
                    outputActionTelLabel.Hide();
                    outputActionTel.Hide();
                    break;
                case 1:
                    outputActionTelLabel.Show();
                    outputActionTel.Show();
                    break;
                case 2:
                    outputActionTelLabel.Show();
                    outputActionTel.Show();
                    break;
                case 3:
                    outputActionTelLabel.Show();
                    outputActionTel.Show();
                    break;
            }
        }


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it was created. The
            // base class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Auto generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.programLabel = new MetroFramework.Controls.MetroLabel();
            this.eventBox = new MetroFramework.Controls.MetroPanel();
            this.eventLabel = new MetroFramework.Controls.MetroLabel();
            this.eventList = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.analogPanel = new MetroFramework.Controls.MetroPanel();
            this.analogInputLabel = new MetroFramework.Controls.MetroLabel();
            this.analogInputEvent = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.analogUpDown = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.analogEventValue = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.analogDurationLabel = new MetroFramework.Controls.MetroLabel();
            this.analogDuration = new System.Windows.Forms.NumericUpDown();
            this.analogRepeatLabel = new MetroFramework.Controls.MetroLabel();
            this.analogRepeat = new System.Windows.Forms.NumericUpDown();
            this.hstLabel = new MetroFramework.Controls.MetroLabel();
            this.hstValue = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.digitalInputPanel = new MetroFramework.Controls.MetroPanel();
            this.digitalInputEventLabel = new MetroFramework.Controls.MetroLabel();
            this.digitalInputEvent = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.digitalInputState = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.digitalDurationLabel = new MetroFramework.Controls.MetroLabel();
            this.digitalInputEventDelay = new System.Windows.Forms.NumericUpDown();
            this.digitalRepeatLabel = new MetroFramework.Controls.MetroLabel();
            this.digitalRepeat = new System.Windows.Forms.NumericUpDown();
            this.rtcPanel = new MetroFramework.Controls.MetroPanel();
            this.rtcTypeLabel = new MetroFramework.Controls.MetroLabel();
            this.alarmType = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.rtcTimeLabel = new MetroFramework.Controls.MetroLabel();
            this.alarmTime = new System.Windows.Forms.MaskedTextBox();
            this.time24Label = new MetroFramework.Controls.MetroLabel();
            this.dateLabel = new MetroFramework.Controls.MetroLabel();
            this.alarmDate = new System.Windows.Forms.MaskedTextBox();
            this.alarmDays = new System.Windows.Forms.CheckedListBox();
            this.ringPanel = new MetroFramework.Controls.MetroPanel();
            this.eventTelLabel = new MetroFramework.Controls.MetroLabel();
            this.eventTel = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.actionBox = new MetroFramework.Controls.MetroPanel();
            this.actionList = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.actionLabel = new MetroFramework.Controls.MetroLabel();
            this.outPanel = new MetroFramework.Controls.MetroPanel();
            this.actionDurationLabel = new MetroFramework.Controls.MetroLabel();
            this.actionDuration = new System.Windows.Forms.NumericUpDown();
            this.actionOutputLabel = new MetroFramework.Controls.MetroLabel();
            this.outputAction = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.outputActionToggle = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.actionDelayLabel = new MetroFramework.Controls.MetroLabel();
            this.actionDelay = new System.Windows.Forms.NumericUpDown();
            this.outputActionNotifyLabel = new MetroFramework.Controls.MetroLabel();
            this.outputActionNotify = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.outputActionTelLabel = new MetroFramework.Controls.MetroLabel();
            this.outputActionTel = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.notifyPanel = new MetroFramework.Controls.MetroPanel();
            this.notifyActionLabel = new MetroFramework.Controls.MetroLabel();
            this.notifyAction = new MetroFramework.Controls.MetroComboBoxNoHover();
            this.notifyTelActionLabel = new MetroFramework.Controls.MetroLabel();
            this.notifyTelAction = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.smsLabel = new MetroFramework.Controls.MetroLabel();
            this.textAction = new Sellera.ControlOverrides.MetroTextBoxItalicPrompt();
            this.copyButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.eventBox.SuspendLayout();
            this.analogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analogRepeat)).BeginInit();
            this.digitalInputPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitalInputEventDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalRepeat)).BeginInit();
            this.rtcPanel.SuspendLayout();
            this.ringPanel.SuspendLayout();
            this.actionBox.SuspendLayout();
            this.outPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelay)).BeginInit();
            this.notifyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // programLabel
            // 
            this.programLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.programLabel.CustomBackground = true;
            this.programLabel.CustomForeColor = true;
            this.programLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.programLabel.ForeColor = System.Drawing.Color.White;
            this.programLabel.Location = new System.Drawing.Point(0, 0);
            this.programLabel.Name = "programLabel";
            this.programLabel.Size = new System.Drawing.Size(887, 19);
            this.programLabel.TabIndex = 0;
            this.programLabel.Text = "Program";
            // 
            // eventBox
            // 
            this.eventBox.Controls.Add(this.eventLabel);
            this.eventBox.Controls.Add(this.eventList);
            this.eventBox.Controls.Add(this.analogPanel);
            this.eventBox.Controls.Add(this.digitalInputPanel);
            this.eventBox.Controls.Add(this.rtcPanel);
            this.eventBox.Controls.Add(this.ringPanel);
            this.eventBox.HorizontalScrollbarBarColor = true;
            this.eventBox.HorizontalScrollbarHighlightOnWheel = false;
            this.eventBox.HorizontalScrollbarSize = 10;
            this.eventBox.Location = new System.Drawing.Point(0, 25);
            this.eventBox.Name = "eventBox";
            this.eventBox.Size = new System.Drawing.Size(380, 132);
            this.eventBox.TabIndex = 1;
            this.eventBox.VerticalScrollbarBarColor = true;
            this.eventBox.VerticalScrollbarHighlightOnWheel = false;
            this.eventBox.VerticalScrollbarSize = 10;
            // 
            // eventLabel
            // 
            this.eventLabel.AutoSize = true;
            this.eventLabel.Location = new System.Drawing.Point(0, 0);
            this.eventLabel.Name = "eventLabel";
            this.eventLabel.Size = new System.Drawing.Size(40, 19);
            this.eventLabel.TabIndex = 2;
            this.eventLabel.Text = "Event";
            // 
            // eventList
            // 
            this.eventList.ItemHeight = 23;
            this.eventList.Items.AddRange(new object[] {
            "None",
            "Digital Input\'s State Changed",
            "Digital Input\'s State Changed (with duration / repeat)",
            "Incoming Call",
            "Analog Input\'s State Changed",
            "Analog Input\'s State Changed (with duration / repeat)",
            "Real Time Event"});
            this.eventList.Location = new System.Drawing.Point(5, 25);
            this.eventList.Name = "eventList";
            this.eventList.Size = new System.Drawing.Size(375, 29);
            this.eventList.TabIndex = 3;
            this.eventList.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.eventList.SelectedIndexChanged += new EventHandler(this.EventList_SelectedIndexChanged);
            // 
            // analogPanel
            // 
            this.analogPanel.Controls.Add(this.analogInputLabel);
            this.analogPanel.Controls.Add(this.analogInputEvent);
            this.analogPanel.Controls.Add(this.analogUpDown);
            this.analogPanel.Controls.Add(this.analogEventValue);
            this.analogPanel.Controls.Add(this.analogDurationLabel);
            this.analogPanel.Controls.Add(this.analogDuration);
            this.analogPanel.Controls.Add(this.analogRepeatLabel);
            this.analogPanel.Controls.Add(this.analogRepeat);
            this.analogPanel.Controls.Add(this.hstLabel);
            this.analogPanel.Controls.Add(this.hstValue);
            this.analogPanel.HorizontalScrollbarBarColor = true;
            this.analogPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.analogPanel.HorizontalScrollbarSize = 10;
            this.analogPanel.Location = new System.Drawing.Point(0, 60);
            this.analogPanel.Name = "analogPanel";
            this.analogPanel.Size = new System.Drawing.Size(382, 72);
            this.analogPanel.TabIndex = 4;
            this.analogPanel.VerticalScrollbarBarColor = true;
            this.analogPanel.VerticalScrollbarHighlightOnWheel = false;
            this.analogPanel.VerticalScrollbarSize = 10;
            this.analogPanel.Visible = false;
            // 
            // analogInputLabel
            // 
            this.analogInputLabel.Location = new System.Drawing.Point(0, 4);
            this.analogInputLabel.Name = "analogInputLabel";
            this.analogInputLabel.Size = new System.Drawing.Size(87, 19);
            this.analogInputLabel.TabIndex = 2;
            this.analogInputLabel.Text = "Analog Input:";
            // 
            // analogInputEvent
            // 
            this.analogInputEvent.ItemHeight = 23;
            this.analogInputEvent.Location = new System.Drawing.Point(94, 0);
            this.analogInputEvent.MaxLength = 3;
            this.analogInputEvent.Name = "analogInputEvent";
            this.analogInputEvent.Size = new System.Drawing.Size(64, 29);
            this.analogInputEvent.TabIndex = 3;
            this.analogInputEvent.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Integer_KeyPress);
            this.analogInputEvent.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // analogUpDown
            // 
            this.analogUpDown.ItemHeight = 23;
            this.analogUpDown.Items.AddRange(new object[] {
            "<",
            ">"});
            this.analogUpDown.Location = new System.Drawing.Point(165, 0);
            this.analogUpDown.Name = "analogUpDown";
            this.analogUpDown.Size = new System.Drawing.Size(36, 29);
            this.analogUpDown.TabIndex = 4;
            this.analogUpDown.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // analogEventValue
            // 
            this.analogEventValue.BackColor = System.Drawing.Color.White;
            this.analogEventValue.CustomBackground = true;
            this.analogEventValue.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.analogEventValue.Location = new System.Drawing.Point(208, 0);
            this.analogEventValue.Name = "analogEventValue";
            this.analogEventValue.Size = new System.Drawing.Size(170, 29);
            this.analogEventValue.TabIndex = 5;
            this.analogEventValue.Text = "0.000";
            // 
            // analogDurationLabel
            // 
            this.analogDurationLabel.AutoSize = true;
            this.analogDurationLabel.Location = new System.Drawing.Point(0, 40);
            this.analogDurationLabel.Name = "analogDurationLabel";
            this.analogDurationLabel.Size = new System.Drawing.Size(62, 19);
            this.analogDurationLabel.TabIndex = 6;
            this.analogDurationLabel.Text = "Duration:";
            this.analogDurationLabel.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);
            // 
            // analogDuration
            // 
            this.analogDuration.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.analogDuration.Location = new System.Drawing.Point(64, 35);
            this.analogDuration.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.analogDuration.Name = "analogDuration";
            this.analogDuration.Size = new System.Drawing.Size(76, 26);
            this.analogDuration.TabIndex = 7;
            this.analogDuration.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // analogRepeatLabel
            // 
            this.analogRepeatLabel.AutoSize = true;
            this.analogRepeatLabel.Location = new System.Drawing.Point(145, 40);
            this.analogRepeatLabel.Name = "analogRepeatLabel";
            this.analogRepeatLabel.Size = new System.Drawing.Size(53, 19);
            this.analogRepeatLabel.TabIndex = 8;
            this.analogRepeatLabel.Text = "Repeat:";
            // 
            // analogRepeat
            // 
            this.analogRepeat.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.analogRepeat.Location = new System.Drawing.Point(200, 35);
            this.analogRepeat.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.analogRepeat.Name = "analogRepeat";
            this.analogRepeat.Size = new System.Drawing.Size(76, 26);
            this.analogRepeat.TabIndex = 9;
            this.analogRepeat.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // hstLabel
            // 
            this.hstLabel.AutoSize = true;
            this.hstLabel.Location = new System.Drawing.Point(281, 40);
            this.hstLabel.Name = "hstLabel";
            this.hstLabel.Size = new System.Drawing.Size(35, 19);
            this.hstLabel.TabIndex = 10;
            this.hstLabel.Text = "HST:";
            // 
            // hstValue
            // 
            this.hstValue.BackColor = System.Drawing.Color.White;
            this.hstValue.CustomBackground = true;
            this.hstValue.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.hstValue.Location = new System.Drawing.Point(319, 35);
            this.hstValue.Name = "hstValue";
            this.hstValue.Size = new System.Drawing.Size(60, 29);
            this.hstValue.TabIndex = 11;
            this.hstValue.Text = "0";
            this.hstValue.KeyPress += new KeyPressEventHandler(KeyPressHandlers.FloatingNumberOnly_KeyPress);
            // 
            // digitalInputPanel
            // 
            this.digitalInputPanel.Controls.Add(this.digitalInputEventLabel);
            this.digitalInputPanel.Controls.Add(this.digitalInputEvent);
            this.digitalInputPanel.Controls.Add(this.digitalInputState);
            this.digitalInputPanel.Controls.Add(this.digitalDurationLabel);
            this.digitalInputPanel.Controls.Add(this.digitalInputEventDelay);
            this.digitalInputPanel.Controls.Add(this.digitalRepeatLabel);
            this.digitalInputPanel.Controls.Add(this.digitalRepeat);
            this.digitalInputPanel.HorizontalScrollbarBarColor = true;
            this.digitalInputPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.digitalInputPanel.HorizontalScrollbarSize = 10;
            this.digitalInputPanel.Location = new System.Drawing.Point(0, 60);
            this.digitalInputPanel.Name = "digitalInputPanel";
            this.digitalInputPanel.Size = new System.Drawing.Size(386, 72);
            this.digitalInputPanel.TabIndex = 5;
            this.digitalInputPanel.VerticalScrollbarBarColor = true;
            this.digitalInputPanel.VerticalScrollbarHighlightOnWheel = false;
            this.digitalInputPanel.VerticalScrollbarSize = 10;
            this.digitalInputPanel.Visible = false;
            // 
            // digitalInputEventLabel
            // 
            this.digitalInputEventLabel.AutoSize = true;
            this.digitalInputEventLabel.Location = new System.Drawing.Point(0, 5);
            this.digitalInputEventLabel.Name = "digitalInputEventLabel";
            this.digitalInputEventLabel.Size = new System.Drawing.Size(82, 19);
            this.digitalInputEventLabel.TabIndex = 2;
            this.digitalInputEventLabel.Text = "Digital Input:";
            // 
            // digitalInputEvent
            // 
            this.digitalInputEvent.ItemHeight = 23;
            this.digitalInputEvent.Location = new System.Drawing.Point(84, 0);
            this.digitalInputEvent.MaxLength = 3;
            this.digitalInputEvent.Name = "digitalInputEvent";
            this.digitalInputEvent.Size = new System.Drawing.Size(59, 29);
            this.digitalInputEvent.TabIndex = 3;
            this.digitalInputEvent.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Integer_KeyPress);
            this.digitalInputEvent.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // digitalInputState
            // 
            this.digitalInputState.ItemHeight = 23;
            this.digitalInputState.Location = new System.Drawing.Point(148, 0);
            this.digitalInputState.Name = "digitalInputState";
            this.digitalInputState.Size = new System.Drawing.Size(59, 29);
            this.digitalInputState.TabIndex = 4;
            this.digitalInputState.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // digitalDurationLabel
            // 
            this.digitalDurationLabel.AutoSize = true;
            this.digitalDurationLabel.Location = new System.Drawing.Point(0, 40);
            this.digitalDurationLabel.Name = "digitalDurationLabel";
            this.digitalDurationLabel.Size = new System.Drawing.Size(62, 19);
            this.digitalDurationLabel.TabIndex = 5;
            this.digitalDurationLabel.Text = "Duration:";
            // 
            // digitalInputEventDelay
            // 
            this.digitalInputEventDelay.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.digitalInputEventDelay.Location = new System.Drawing.Point(64, 35);
            this.digitalInputEventDelay.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.digitalInputEventDelay.Name = "digitalInputEventDelay";
            this.digitalInputEventDelay.Size = new System.Drawing.Size(76, 26);
            this.digitalInputEventDelay.TabIndex = 6;
            this.digitalInputEventDelay.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // digitalRepeatLabel
            // 
            this.digitalRepeatLabel.AutoSize = true;
            this.digitalRepeatLabel.Location = new System.Drawing.Point(145, 40);
            this.digitalRepeatLabel.Name = "digitalRepeatLabel";
            this.digitalRepeatLabel.Size = new System.Drawing.Size(53, 19);
            this.digitalRepeatLabel.TabIndex = 7;
            this.digitalRepeatLabel.Text = "Repeat:";
            // 
            // digitalRepeat
            // 
            this.digitalRepeat.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.digitalRepeat.Location = new System.Drawing.Point(200, 35);
            this.digitalRepeat.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.digitalRepeat.Name = "digitalRepeat";
            this.digitalRepeat.Size = new System.Drawing.Size(76, 26);
            this.digitalRepeat.TabIndex = 8;
            this.digitalRepeat.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // rtcPanel
            // 
            this.rtcPanel.Controls.Add(this.rtcTypeLabel);
            this.rtcPanel.Controls.Add(this.alarmType);
            this.rtcPanel.Controls.Add(this.rtcTimeLabel);
            this.rtcPanel.Controls.Add(this.alarmTime);
            this.rtcPanel.Controls.Add(this.time24Label);
            this.rtcPanel.Controls.Add(this.dateLabel);
            this.rtcPanel.Controls.Add(this.alarmDate);
            this.rtcPanel.Controls.Add(this.alarmDays);
            this.rtcPanel.HorizontalScrollbarBarColor = true;
            this.rtcPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.rtcPanel.HorizontalScrollbarSize = 10;
            this.rtcPanel.Location = new System.Drawing.Point(0, 60);
            this.rtcPanel.Name = "rtcPanel";
            this.rtcPanel.Size = new System.Drawing.Size(389, 72);
            this.rtcPanel.TabIndex = 6;
            this.rtcPanel.VerticalScrollbarBarColor = true;
            this.rtcPanel.VerticalScrollbarHighlightOnWheel = false;
            this.rtcPanel.VerticalScrollbarSize = 10;
            this.rtcPanel.Visible = false;
            // 
            // rtcTypeLabel
            // 
            this.rtcTypeLabel.AutoSize = true;
            this.rtcTypeLabel.Location = new System.Drawing.Point(0, 5);
            this.rtcTypeLabel.Name = "rtcTypeLabel";
            this.rtcTypeLabel.Size = new System.Drawing.Size(39, 19);
            this.rtcTypeLabel.TabIndex = 2;
            this.rtcTypeLabel.Text = "Type:";
            // 
            // alarmType
            // 
            this.alarmType.ItemHeight = 23;
            this.alarmType.Items.AddRange(new object[] {
            "ONCE",
            "DAILY",
            "ONDAYS"});
            this.alarmType.Location = new System.Drawing.Point(42, 0);
            this.alarmType.Name = "alarmType";
            this.alarmType.Size = new System.Drawing.Size(72, 29);
            this.alarmType.TabIndex = 3;
            this.alarmType.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.alarmType.SelectedIndexChanged += new EventHandler(this.AlarmType_SelectedIndexChanged);
            // 
            // rtcTimeLabel
            // 
            this.rtcTimeLabel.AutoSize = true;
            this.rtcTimeLabel.Location = new System.Drawing.Point(0, 40);
            this.rtcTimeLabel.Name = "rtcTimeLabel";
            this.rtcTimeLabel.Size = new System.Drawing.Size(41, 19);
            this.rtcTimeLabel.TabIndex = 4;
            this.rtcTimeLabel.Text = "Time:";
            // 
            // alarmTime
            // 
            this.alarmTime.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alarmTime.Location = new System.Drawing.Point(42, 35);
            this.alarmTime.Mask = "00:00";
            this.alarmTime.Name = "alarmTime";
            this.alarmTime.Size = new System.Drawing.Size(42, 26);
            this.alarmTime.TabIndex = 5;
            this.alarmTime.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Integer_KeyPress);
            // 
            // time24Label
            // 
            this.time24Label.AutoSize = true;
            this.time24Label.Location = new System.Drawing.Point(83, 40);
            this.time24Label.Name = "time24Label";
            this.time24Label.Size = new System.Drawing.Size(38, 19);
            this.time24Label.TabIndex = 6;
            this.time24Label.Text = "(24h)";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(117, 5);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(39, 19);
            this.dateLabel.TabIndex = 7;
            this.dateLabel.Text = "Date:";
            this.dateLabel.Visible = false;
            // 
            // alarmDate
            // 
            this.alarmDate.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.alarmDate.Location = new System.Drawing.Point(160, 3);
            this.alarmDate.Mask = "00/00/00";
            this.alarmDate.Name = "alarmDate";
            this.alarmDate.Size = new System.Drawing.Size(72, 26);
            this.alarmDate.TabIndex = 8;
            this.alarmDate.Visible = false;
            this.alarmDate.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Integer_KeyPress);
            // 
            // alarmDays
            // 
            this.alarmDays.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.alarmDays.Location = new System.Drawing.Point(160, 0);
            this.alarmDays.Name = "alarmDays";
            this.alarmDays.Size = new System.Drawing.Size(220, 64);
            this.alarmDays.TabIndex = 9;
            this.alarmDays.Visible = false;
            // 
            // ringPanel
            // 
            this.ringPanel.Controls.Add(this.eventTelLabel);
            this.ringPanel.Controls.Add(this.eventTel);
            this.ringPanel.HorizontalScrollbarBarColor = true;
            this.ringPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.ringPanel.HorizontalScrollbarSize = 10;
            this.ringPanel.Location = new System.Drawing.Point(0, 60);
            this.ringPanel.Name = "ringPanel";
            this.ringPanel.Size = new System.Drawing.Size(383, 72);
            this.ringPanel.TabIndex = 7;
            this.ringPanel.VerticalScrollbarBarColor = true;
            this.ringPanel.VerticalScrollbarHighlightOnWheel = false;
            this.ringPanel.VerticalScrollbarSize = 10;
            this.ringPanel.Visible = false;
            // 
            // eventTelLabel
            // 
            this.eventTelLabel.AutoSize = true;
            this.eventTelLabel.Location = new System.Drawing.Point(0, 5);
            this.eventTelLabel.Name = "eventTelLabel";
            this.eventTelLabel.Size = new System.Drawing.Size(27, 19);
            this.eventTelLabel.TabIndex = 2;
            this.eventTelLabel.Text = "Tel:";
            // 
            // eventTel
            // 
            this.eventTel.BackColor = System.Drawing.Color.White;
            this.eventTel.CustomBackground = true;
            this.eventTel.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.eventTel.Location = new System.Drawing.Point(50, 0);
            this.eventTel.Name = "eventTel";
            this.eventTel.Size = new System.Drawing.Size(330, 29);
            this.eventTel.TabIndex = 3;
            this.eventTel.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Phone_KeyPress);
            // 
            // actionBox
            // 
            this.actionBox.Controls.Add(this.actionList);
            this.actionBox.Controls.Add(this.actionLabel);
            this.actionBox.Controls.Add(this.outPanel);
            this.actionBox.Controls.Add(this.notifyPanel);
            this.actionBox.HorizontalScrollbarBarColor = true;
            this.actionBox.HorizontalScrollbarHighlightOnWheel = false;
            this.actionBox.HorizontalScrollbarSize = 10;
            this.actionBox.Location = new System.Drawing.Point(390, 25);
            this.actionBox.Name = "actionBox";
            this.actionBox.Size = new System.Drawing.Size(380, 130);
            this.actionBox.TabIndex = 2;
            this.actionBox.VerticalScrollbarBarColor = true;
            this.actionBox.VerticalScrollbarHighlightOnWheel = false;
            this.actionBox.VerticalScrollbarSize = 10;
            // 
            // actionList
            // 
            this.actionList.ItemHeight = 23;
            this.actionList.Items.AddRange(new object[] {
            "None",
            "Output Action",
            "Notify Action"});
            this.actionList.Location = new System.Drawing.Point(0, 25);
            this.actionList.Name = "actionList";
            this.actionList.Size = new System.Drawing.Size(150, 29);
            this.actionList.TabIndex = 2;
            this.actionList.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.actionList.SelectedIndexChanged += new EventHandler(this.ActionList_SelectedIndexChanged);
            // 
            // actionLabel
            // 
            this.actionLabel.AutoSize = true;
            this.actionLabel.Location = new System.Drawing.Point(0, 0);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.Size = new System.Drawing.Size(46, 19);
            this.actionLabel.TabIndex = 3;
            this.actionLabel.Text = "Action";
            // 
            // outPanel
            // 
            this.outPanel.Controls.Add(this.actionDurationLabel);
            this.outPanel.Controls.Add(this.actionDuration);
            this.outPanel.Controls.Add(this.actionOutputLabel);
            this.outPanel.Controls.Add(this.outputAction);
            this.outPanel.Controls.Add(this.outputActionToggle);
            this.outPanel.Controls.Add(this.actionDelayLabel);
            this.outPanel.Controls.Add(this.actionDelay);
            this.outPanel.Controls.Add(this.outputActionNotifyLabel);
            this.outPanel.Controls.Add(this.outputActionNotify);
            this.outPanel.Controls.Add(this.outputActionTelLabel);
            this.outPanel.Controls.Add(this.outputActionTel);
            this.outPanel.HorizontalScrollbarBarColor = true;
            this.outPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.outPanel.HorizontalScrollbarSize = 10;
            this.outPanel.Location = new System.Drawing.Point(0, 0);
            this.outPanel.Name = "outPanel";
            this.outPanel.Size = new System.Drawing.Size(380, 129);
            this.outPanel.TabIndex = 4;
            this.outPanel.VerticalScrollbarBarColor = true;
            this.outPanel.VerticalScrollbarHighlightOnWheel = false;
            this.outPanel.VerticalScrollbarSize = 10;
            this.outPanel.Visible = false;
            // 
            // actionDurationLabel
            // 
            this.actionDurationLabel.AutoSize = true;
            this.actionDurationLabel.Location = new System.Drawing.Point(150, 65);
            this.actionDurationLabel.Name = "actionDurationLabel";
            this.actionDurationLabel.Size = new System.Drawing.Size(62, 19);
            this.actionDurationLabel.TabIndex = 2;
            this.actionDurationLabel.Text = "Duration:";
            // 
            // actionDuration
            // 
            this.actionDuration.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.actionDuration.Location = new System.Drawing.Point(220, 60);
            this.actionDuration.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.actionDuration.Name = "actionDuration";
            this.actionDuration.Size = new System.Drawing.Size(76, 26);
            this.actionDuration.TabIndex = 3;
            this.actionDuration.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // actionOutputLabel
            // 
            this.actionOutputLabel.AutoSize = true;
            this.actionOutputLabel.Location = new System.Drawing.Point(155, 30);
            this.actionOutputLabel.Name = "actionOutputLabel";
            this.actionOutputLabel.Size = new System.Drawing.Size(53, 19);
            this.actionOutputLabel.TabIndex = 4;
            this.actionOutputLabel.Text = "Output:";
            // 
            // outputAction
            // 
            this.outputAction.ItemHeight = 23;
            this.outputAction.Location = new System.Drawing.Point(220, 25);
            this.outputAction.Name = "outputAction";
            this.outputAction.Size = new System.Drawing.Size(60, 29);
            this.outputAction.TabIndex = 5;
            this.outputAction.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.outputAction.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Integer_KeyPress);
            // 
            // outputActionToggle
            // 
            this.outputActionToggle.ItemHeight = 23;
            this.outputActionToggle.Items.AddRange(new object[] {
            "ON",
            "OFF",
            "TOGGLE"});
            this.outputActionToggle.Location = new System.Drawing.Point(285, 25);
            this.outputActionToggle.Name = "outputActionToggle";
            this.outputActionToggle.Size = new System.Drawing.Size(90, 29);
            this.outputActionToggle.TabIndex = 6;
            this.outputActionToggle.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // actionDelayLabel
            // 
            this.actionDelayLabel.AutoSize = true;
            this.actionDelayLabel.Location = new System.Drawing.Point(0, 65);
            this.actionDelayLabel.Name = "actionDelayLabel";
            this.actionDelayLabel.Size = new System.Drawing.Size(44, 19);
            this.actionDelayLabel.TabIndex = 7;
            this.actionDelayLabel.Text = "Delay:";
            // 
            // actionDelay
            // 
            this.actionDelay.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.actionDelay.Location = new System.Drawing.Point(50, 60);
            this.actionDelay.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.actionDelay.Name = "actionDelay";
            this.actionDelay.Size = new System.Drawing.Size(76, 26);
            this.actionDelay.TabIndex = 8;
            this.actionDelay.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            // 
            // outputActionNotifyLabel
            // 
            this.outputActionNotifyLabel.AutoSize = true;
            this.outputActionNotifyLabel.Location = new System.Drawing.Point(0, 100);
            this.outputActionNotifyLabel.Name = "outputActionNotifyLabel";
            this.outputActionNotifyLabel.Size = new System.Drawing.Size(47, 19);
            this.outputActionNotifyLabel.TabIndex = 9;
            this.outputActionNotifyLabel.Text = "Notify:";
            // 
            // outputActionNotify
            // 
            this.outputActionNotify.ItemHeight = 23;
            this.outputActionNotify.Items.AddRange(new object[] {
            "NONE",
            "SMS",
            "RING",
            "DOUBLE_RING"});
            this.outputActionNotify.Location = new System.Drawing.Point(50, 95);
            this.outputActionNotify.Name = "outputActionNotify";
            this.outputActionNotify.Size = new System.Drawing.Size(120, 29);
            this.outputActionNotify.TabIndex = 10;
            this.outputActionNotify.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.outputActionNotify.SelectedIndexChanged += new EventHandler(this.OutputActionNotify_SelectedIndexChanged);
            // 
            // outputActionTelLabel
            // 
            this.outputActionTelLabel.AutoSize = true;
            this.outputActionTelLabel.Location = new System.Drawing.Point(190, 100);
            this.outputActionTelLabel.Name = "outputActionTelLabel";
            this.outputActionTelLabel.Size = new System.Drawing.Size(27, 19);
            this.outputActionTelLabel.TabIndex = 11;
            this.outputActionTelLabel.Text = "Tel:";
            this.outputActionTelLabel.Visible = false;
            // 
            // outputActionTel
            // 
            this.outputActionTel.BackColor = System.Drawing.Color.White;
            this.outputActionTel.CustomBackground = true;
            this.outputActionTel.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.outputActionTel.Location = new System.Drawing.Point(220, 95);
            this.outputActionTel.Name = "outputActionTel";
            this.outputActionTel.Size = new System.Drawing.Size(157, 29);
            this.outputActionTel.TabIndex = 12;
            this.outputActionTel.Visible = false;
            this.outputActionTel.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Phone_KeyPress);
            // 
            // notifyPanel
            // 
            this.notifyPanel.Controls.Add(this.notifyActionLabel);
            this.notifyPanel.Controls.Add(this.notifyAction);
            this.notifyPanel.Controls.Add(this.notifyTelActionLabel);
            this.notifyPanel.Controls.Add(this.notifyTelAction);
            this.notifyPanel.Controls.Add(this.smsLabel);
            this.notifyPanel.Controls.Add(this.textAction);
            this.notifyPanel.HorizontalScrollbarBarColor = true;
            this.notifyPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.notifyPanel.HorizontalScrollbarSize = 10;
            this.notifyPanel.Location = new System.Drawing.Point(0, 0);
            this.notifyPanel.Name = "notifyPanel";
            this.notifyPanel.Size = new System.Drawing.Size(378, 129);
            this.notifyPanel.TabIndex = 5;
            this.notifyPanel.VerticalScrollbarBarColor = true;
            this.notifyPanel.VerticalScrollbarHighlightOnWheel = false;
            this.notifyPanel.VerticalScrollbarSize = 10;
            this.notifyPanel.Visible = false;
            // 
            // notifyActionLabel
            // 
            this.notifyActionLabel.AutoSize = true;
            this.notifyActionLabel.Location = new System.Drawing.Point(155, 30);
            this.notifyActionLabel.Name = "notifyActionLabel";
            this.notifyActionLabel.Size = new System.Drawing.Size(47, 19);
            this.notifyActionLabel.TabIndex = 2;
            this.notifyActionLabel.Text = "Notify:";
            // 
            // notifyAction
            // 
            this.notifyAction.ItemHeight = 23;
            this.notifyAction.Items.AddRange(new object[] {
            "SMS",
            "RING",
            "DOUBLE_RING"});
            this.notifyAction.Location = new System.Drawing.Point(205, 25);
            this.notifyAction.Name = "notifyAction";
            this.notifyAction.Size = new System.Drawing.Size(120, 29);
            this.notifyAction.TabIndex = 3;
            this.notifyAction.MouseWheel += new MouseEventHandler(KeyPressHandlers.DoNothing_MouseWheel);
            this.notifyAction.SelectedIndexChanged += new EventHandler(this.NotifyAction_SelectedIndexChanged);
            // 
            // notifyTelActionLabel
            // 
            this.notifyTelActionLabel.AutoSize = true;
            this.notifyTelActionLabel.Location = new System.Drawing.Point(0, 65);
            this.notifyTelActionLabel.Name = "notifyTelActionLabel";
            this.notifyTelActionLabel.Size = new System.Drawing.Size(27, 19);
            this.notifyTelActionLabel.TabIndex = 4;
            this.notifyTelActionLabel.Text = "Tel:";
            // 
            // notifyTelAction
            // 
            this.notifyTelAction.BackColor = System.Drawing.Color.White;
            this.notifyTelAction.CustomBackground = true;
            this.notifyTelAction.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.notifyTelAction.Location = new System.Drawing.Point(50, 60);
            this.notifyTelAction.Name = "notifyTelAction";
            this.notifyTelAction.Size = new System.Drawing.Size(325, 29);
            this.notifyTelAction.TabIndex = 5;
            this.notifyTelAction.KeyPress += new KeyPressEventHandler(KeyPressHandlers.Phone_KeyPress);
            // 
            // smsLabel
            // 
            this.smsLabel.AutoSize = true;
            this.smsLabel.Location = new System.Drawing.Point(0, 100);
            this.smsLabel.Name = "smsLabel";
            this.smsLabel.Size = new System.Drawing.Size(34, 19);
            this.smsLabel.TabIndex = 6;
            this.smsLabel.Text = "Text:";
            this.smsLabel.Visible = false;
            // 
            // textAction
            // 
            this.textAction.BackColor = System.Drawing.Color.White;
            this.textAction.CustomBackground = true;
            this.textAction.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textAction.Location = new System.Drawing.Point(50, 95);
            this.textAction.MaxLength = 29;
            this.textAction.Name = "textAction";
            this.textAction.PromptText = "Text up to 29 characters";
            this.textAction.Size = new System.Drawing.Size(325, 29);
            this.textAction.TabIndex = 7;
            this.textAction.Visible = false;
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.copyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.copyButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.copyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.copyButton.Image = global::Sellera.Properties.Resources.ic_copy_blue_small;
            this.copyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyButton.Location = new System.Drawing.Point(776, 85);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(95, 29);
            this.copyButton.TabIndex = 39;
            this.copyButton.Text = "Copy";
            this.copyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clearButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.clearButton.Image = global::Sellera.Properties.Resources.ic_delete_blue_small;
            this.clearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearButton.Location = new System.Drawing.Point(776, 120);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(95, 29);
            this.clearButton.TabIndex = 38;
            this.clearButton.Text = "Clear";
            this.clearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // ProgramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.programLabel);
            this.Controls.Add(this.eventBox);
            this.Controls.Add(this.actionBox);
            this.Location = new System.Drawing.Point(4, 0);
            this.Name = "ProgramControl";
            this.Size = new System.Drawing.Size(876, 162);
            this.eventBox.ResumeLayout(false);
            this.eventBox.PerformLayout();
            this.analogPanel.ResumeLayout(false);
            this.analogPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analogRepeat)).EndInit();
            this.digitalInputPanel.ResumeLayout(false);
            this.digitalInputPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitalInputEventDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalRepeat)).EndInit();
            this.rtcPanel.ResumeLayout(false);
            this.rtcPanel.PerformLayout();
            this.ringPanel.ResumeLayout(false);
            this.ringPanel.PerformLayout();
            this.actionBox.ResumeLayout(false);
            this.actionBox.PerformLayout();
            this.outPanel.ResumeLayout(false);
            this.outPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionDelay)).EndInit();
            this.notifyPanel.ResumeLayout(false);
            this.notifyPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Auto generated code

    }
}
