/*
 * Holds one ProgramControl per program slot and moves each slot's event and action settings
 * between those controls, the connected device and XML files. When the serial connection comes up,
 * the constructor's handler sends GetProgram and routes the reply through Utilities.HandleResponse
 * into OnReadProgramListReceived. That method parses each text line into a ProgramData and hands
 * it to the control for that program number. When the connection drops, every control is reset.
 * ReadProgramsFromFile and SaveToFile are mirror images: both map combo box indices to the same
 * XML element names and element order, so a change to one needs the same change in the other.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using Sellera.CustomControls;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using MetroFramework.Controls;

namespace Sellera.CustomTabs
{
	/// <summary>
	/// Lays the program rows out in a scrolling panel and implements the ITabContent tab hooks.
	/// </summary>
	public class ProgramTabContent : MetroUserControl, ITabContent
	{
		/// <summary>
		/// This service is also passed to every ProgramControl. Its ConnectedToDevice flag decides
		/// whether ReadProgramsFromFile adds unknown input, analog or output names to the drop-down
		/// lists.
		/// </summary>
		private readonly ISerialService serialService;
		private IContainer components;
		/// <summary>
		/// Scrolling host created in InitializeComponent; the constructor adds every ProgramControl
		/// to it.
		/// </summary>
		private MetroPanel programPanel;

		/// <summary>
		/// InitializeComponent must run first, because programPanel is created there and is used
		/// when the program rows are added.
		/// </summary>
		public ProgramTabContent(ISerialService serialService)
		{
			InitializeComponent();
			this.serialService = serialService;
			// On connect, the device's program list is requested and its reply is parsed. On
			// disconnect, all rows are cleared so they no longer show what the device last
			// reported.
			this.serialService.ConnectivityChanged += delegate
			{
				if (this.serialService.ConnectedToDevice)
				{
					this.serialService.SendCommand(Commands.GetProgram, delegate
					{
						Utilities.HandleResponse(OnReadProgramListReceived, this.serialService.IncomingData);
					}, null, Utilities.SomethingWentWrongMessage);
				}
				else
				{
					ResetAllPrograms();
				}
			};
			// Slot i holds program number i + 1, because OnReadProgramListReceived writes program
			// n into index n - 1. Each control is also given its own index i.
			ProgramControls = new ProgramControl[ProgramsNumber];
			for (int i = 0; i < ProgramsNumber; i++)
			{
				ProgramControls[i] = new ProgramControl(serialService, i);
				programPanel.Controls.Add(ProgramControls[i]);
			}
		}

		/// <summary>
		/// Every method here loops from 0 to ProgramsNumber over this array, so an array assigned
		/// here must have at least that many elements.
		/// </summary>
		public ProgramControl[] ProgramControls { get; set; }

		/// <summary>
		/// The reply is read as lines: a header line whose first two characters are a number, then
		/// one line per program made of space-separated tokens, mostly key=value pairs. Every
		/// control is reset first, so slots that are not listed stay empty.
		/// </summary>
		public void OnReadProgramListReceived(string data)
		{
			// Replacing '\r' with a space rather than removing it leaves a trailing empty token on
			// each line after the split on spaces. The notify checks further down depend on that
			// token.
			data = data.Replace('\r', ' ');
			string[] lines = data.Split('\n');
			ResetAllPrograms();
			int programCount = ProgramsNumber - Convert.ToInt32(lines[0].Substring(0, 2));
			int actionIndex = 0;
			for (int j = 1; j <= programCount; j++)
			{
				// Each line starts from a fresh default value, so no field carries over from the
				// previous program. Fields that the line does not set stay at their defaults.
				ProgramData programData = default(ProgramData);
				string[] parts = lines[j].Split(' ');
				// The first token has the form "3."; the dot becomes a space, and Convert.ToInt32
				// accepts the trailing whitespace, giving 3.
				int programNumber = Convert.ToInt32(parts[0].Replace('.', ' '));
				// Each event branch sets actionIndex to the position of the action keyword. That
				// position is the number of tokens taken by the program number, the event keyword
				// and the event's own arguments.
				switch (parts[1])
				{
					// The third token is "input=state". For example, "IN1=ON" gives input "IN1"
					// and state "ON".
					case "EV_INPUT":
						programData.InputNumber = parts[2].Split('=')[0];
						programData.InputState = parts[2].Split('=')[1];
						programData.EventType = ProgramEvent.Input;
						actionIndex = 3;
						break;
					// Same input token as EV_INPUT, followed by duration and repeat tokens whose
					// values come after '='. The action therefore starts at token 5.
					case "EV_INPUT_DELAY":
						programData.InputNumber = parts[2].Split('=')[0];
						programData.InputState = parts[2].Split('=')[1];
						programData.InputDuration = parts[3].Split('=')[1];
						programData.DigitalRepeat = parts[4].Split('=')[1];
						programData.EventType = ProgramEvent.InputDelay;
						actionIndex = 5;
						break;
					case "EV_RING":
						programData.RingNumber = parts[2].Split('=')[1];
						programData.EventType = ProgramEvent.Ring;
						actionIndex = 3;
						break;
					case "EV_ANALOG":
						// The comparison sign is looked for at character 3, so this only works
						// when the analog name is exactly three characters. For example, "AN1<500"
						// gives name "AN1", sign "<" and value "500". Any other character at that
						// position is treated as '>'.
						if (parts[2].Substring(3, 1) == "<")
						{
							programData.AnalogUpDown = "<";
							programData.AnalogNumber = parts[2].Split('<')[0];
							programData.AnalogValue = parts[2].Split('<')[1];
						}
						else
						{
							programData.AnalogUpDown = ">";
							programData.AnalogNumber = parts[2].Split('>')[0];
							programData.AnalogValue = parts[2].Split('>')[1];
						}

						programData.AnalogHst = parts[3].Split('=')[1];
						programData.EventType = ProgramEvent.Analog;
						actionIndex = 4;
						break;
					// Same analog token as EV_ANALOG. Duration, repeat and hysteresis follow at
					// tokens 3, 4 and 5, so the action starts at token 6.
					case "EV_ANALOG_DELAY":
						if (parts[2].Substring(3, 1) == "<")
						{
							programData.AnalogUpDown = "<";
							programData.AnalogNumber = parts[2].Split('<')[0];
							programData.AnalogValue = parts[2].Split('<')[1];
						}
						else
						{
							programData.AnalogUpDown = ">";
							programData.AnalogNumber = parts[2].Split('>')[0];
							programData.AnalogValue = parts[2].Split('>')[1];
						}

						programData.AnalogDuration = parts[3].Split('=')[1];
						programData.AnalogRepeat = parts[4].Split('=')[1];
						programData.AnalogHst = parts[5].Split('=')[1];
						programData.EventType = ProgramEvent.AnalogDelay;
						actionIndex = 6;
						break;
					case "EV_RTC":
						// A type other than ONCE, DAILY or ONDAYS leaves RtcType at its default.
						// Time, date and days are read whatever the type, so every RTC line must
						// carry all three tokens.
						switch (parts[2].Split('=')[1])
						{
							case "ONCE":
								programData.RtcType = RtcEvent.Once;
								break;
							case "DAILY":
								programData.RtcType = RtcEvent.Daily;
								break;
							case "ONDAYS":
								programData.RtcType = RtcEvent.OnDays;
								break;
						}

						programData.RtcTime = parts[3].Split('=')[1];
						programData.RtcDate = parts[4].Split('=')[1];
						programData.RtcDays = parts[5].Split('=')[1];
						actionIndex = 6;
						programData.EventType = ProgramEvent.Rtc;
						break;
					default:
						programData.EventType = ProgramEvent.Empty;
						actionIndex = 0;
						break;
				}

				// actionIndex is 0 when the event type is unrecognized, so parts[0], the program
				// number, is matched here and the action becomes Empty.
				switch (parts[actionIndex])
				{
					case "ACT_OUT":
						programData.OutputNumber = parts[actionIndex + 1].Split('=')[0];
						programData.OutputState = parts[actionIndex + 1].Split('=')[1];
						programData.OutputDelay = parts[actionIndex + 2].Split('=')[1];
						programData.OutputDuration = parts[actionIndex + 3].Split('=')[1];
						// An empty token here, such as the trailing one left by the replaced '\r',
						// means no notification.
						string notifyName = (string.IsNullOrEmpty(parts[actionIndex + 4]) ? string.Empty : parts[actionIndex + 4].Split('=')[1]);
						switch (notifyName)
						{
							case "SMS":
								programData.NotifyType = OutputAction.Sms;
								programData.NotifyNumber = parts[actionIndex + 5].Split('=')[1];
								break;
							case "RING":
								programData.NotifyType = OutputAction.Ring;
								programData.NotifyNumber = parts[actionIndex + 5].Split('=')[1];
								break;
							case "DOUBLE_RING":
								programData.NotifyType = OutputAction.DoubleRing;
								programData.NotifyNumber = parts[actionIndex + 5].Split('=')[1];
								break;
							default:
								programData.NotifyType = OutputAction.None;
								// With no notification, the number is set to a single space rather
								// than an empty string.
								programData.NotifyNumber = " ";
								break;
						}

						programData.ActionType = ProgramAction.Output;
						break;
					case "ACT_NOTIFY":
						// The layout read is: token +1 holds the type, token +3 holds the phone
						// number, and the SMS text starts at token +5. Tokens +2 and +4 are
						// skipped.
						switch (parts[actionIndex + 1].Split('=')[1])
						{
							case "SMS":
							{
								programData.NotifyActionNumber = parts[actionIndex + 3].Split('=')[1];
								// The -2 discounts the first text word, which is taken from
								// "TEXT=" below, and one trailing token such as the empty one left
								// by '\r'. For example, with a three-word message and that
								// trailing token, parts.Length is actionIndex + 9, so extraWords
								// is 2.
								int extraWords = parts.Length - (actionIndex + 5) - 2;
								programData.NotifyActionText = parts[actionIndex + 5].Split('=')[1];
								if (extraWords > 0)
								{
									// Words are re-joined with single spaces. Runs of spaces split
									// into empty tokens, so the original spacing comes back
									// unchanged.
									for (int k = 1; k <= extraWords; k++)
									{
										programData.NotifyActionText += " ";
										programData.NotifyActionText += parts[actionIndex + 5 + k];
									}
								}

								programData.NotifyActionType = NotifyAction.Sms;
								break;
							}
							case "RING":
								programData.NotifyActionNumber = parts[actionIndex + 3].Split('=')[1];
								programData.NotifyActionText = string.Empty;
								programData.NotifyActionType = NotifyAction.Ring;
								break;
							case "DOUBLE_RING":
								programData.NotifyActionNumber = parts[actionIndex + 3].Split('=')[1];
								programData.NotifyActionText = string.Empty;
								programData.NotifyActionType = NotifyAction.DoubleRing;
								break;
						}

						programData.ActionType = ProgramAction.Notify;
						break;
					default:
						programData.ActionType = ProgramAction.Empty;
						break;
				}

				// Program numbers are 1-based. A number outside 1..ProgramsNumber throws
				// IndexOutOfRangeException here.
				ProgramControls[programNumber - 1].SetProgram(programData);
			}
		}

		/// <summary>
		/// Nothing to do when the tab is hidden or shown.
		/// </summary>
		public void OnTabHidden()
		{
		}

		public void OnTabVisible()
		{
		}

		/// <summary>
		/// Reads ProgramsNumber PROGRAM elements in document order, in the layout SaveToFile
		/// writes. ReadToFollowing only moves forward, and ReadElementContentAsString consumes the
		/// element it reads. Each element must therefore be read in the order it was written, or
		/// the reader skips into the next program. An event or action type not listed in the
		/// switches leaves that part as ResetAllPrograms left it.
		/// </summary>
		public void ReadProgramsFromFile(XmlTextReader reader)
		{
			ResetAllPrograms();
			for (int i = 0; i < ProgramsNumber; i++)
			{
				ProgramControl programControl = ProgramControls[i];
				reader.ReadToFollowing("PROGRAM");
				reader.ReadToFollowing("EVENT");
				reader.ReadToFollowing("EVENT_TYPE");
				switch (reader.ReadElementContentAsString())
				{
					case "NOT_SET":
						programControl.eventList.SelectedIndex = 0;
						break;
					case "EV_INPUT":
					{
						programControl.eventList.SelectedIndex = 1;
						reader.ReadToFollowing("INPUT");
						string inputName = reader.ReadElementContentAsString();
						// While disconnected, a name that is missing from the list is added so
						// that setting Text can select it. While connected, the list is left as it
						// is.
						if (!serialService.ConnectedToDevice && !programControl.digitalInputEvent.Items.Contains(inputName))
						{
							programControl.digitalInputEvent.Items.Add(inputName);
						}

						programControl.digitalInputEvent.Text = inputName;
						reader.ReadToFollowing("STATE");
						programControl.digitalInputState.Text = reader.ReadElementContentAsString();
						break;
					}
					case "EV_INPUT_DELAY":
					{
						programControl.eventList.SelectedIndex = 2;
						reader.ReadToFollowing("INPUT");
						string inputName = reader.ReadElementContentAsString();
						if (!serialService.ConnectedToDevice && !programControl.digitalInputEvent.Items.Contains(inputName))
						{
							programControl.digitalInputEvent.Items.Add(inputName);
						}

						programControl.digitalInputEvent.Text = inputName;
						reader.ReadToFollowing("STATE");
						programControl.digitalInputState.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("DURATION");
						programControl.digitalInputEventDelay.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("REPEAT");
						programControl.digitalRepeat.Text = reader.ReadElementContentAsString();
						break;
					}
					case "EV_RING":
						programControl.eventList.SelectedIndex = 3;
						reader.ReadToFollowing("NUMBER");
						programControl.eventTel.Text = reader.ReadElementContentAsString();
						break;
					case "EV_ANALOG":
					{
						programControl.eventList.SelectedIndex = 4;
						reader.ReadToFollowing("ANALOG");
						string analogName = reader.ReadElementContentAsString();
						if (!serialService.ConnectedToDevice && !programControl.analogInputEvent.Items.Contains(analogName))
						{
							programControl.analogInputEvent.Items.Add(analogName);
						}

						programControl.analogInputEvent.Text = analogName;
						reader.ReadToFollowing("COMPARISON");
						// "LOWER" maps to "<"; any other value, including "HIGHER", maps to ">".
						programControl.analogUpDown.Text = (reader.ReadElementContentAsString().Equals("LOWER") ? "<" : ">");
						reader.ReadToFollowing("VALUE");
						programControl.analogEventValue.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("HST");
						programControl.hstValue.Text = reader.ReadElementContentAsString();
						break;
					}
					case "EV_ANALOG_DELAY":
					{
						programControl.eventList.SelectedIndex = 5;
						reader.ReadToFollowing("ANALOG");
						string analogName = reader.ReadElementContentAsString();
						if (!serialService.ConnectedToDevice && !programControl.analogInputEvent.Items.Contains(analogName))
						{
							programControl.analogInputEvent.Items.Add(analogName);
						}

						programControl.analogInputEvent.Text = analogName;
						reader.ReadToFollowing("COMPARISON");
						programControl.analogUpDown.Text = (reader.ReadElementContentAsString().Equals("LOWER") ? "<" : ">");
						reader.ReadToFollowing("VALUE");
						programControl.analogEventValue.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("HST");
						programControl.hstValue.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("DURATION");
						programControl.analogDuration.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("REPEAT");
						programControl.analogRepeat.Text = reader.ReadElementContentAsString();
						break;
					}
					case "EV_RTC":
					{
						programControl.eventList.SelectedIndex = 6;
						reader.ReadToFollowing("ALARM_TYPE");
						string alarmKind = reader.ReadElementContentAsString();
						switch (alarmKind)
						{
							case "ONCE":
								programControl.alarmType.SelectedIndex = 0;
								reader.ReadToFollowing("TIME");
								programControl.alarmTime.Text = reader.ReadElementContentAsString();
								reader.ReadToFollowing("DATE");
								programControl.alarmDate.Text = reader.ReadElementContentAsString();
								break;
							case "DAILY":
								programControl.alarmType.SelectedIndex = 1;
								reader.ReadToFollowing("TIME");
								programControl.alarmTime.Text = reader.ReadElementContentAsString();
								break;
							case "ONDAYS":
							{
								programControl.alarmType.SelectedIndex = 2;
								reader.ReadToFollowing("TIME");
								programControl.alarmTime.Text = reader.ReadElementContentAsString();
								reader.ReadToFollowing("DAYS");
								string days = reader.ReadElementContentAsString();
								// DAYS is read position by position, Sunday to Saturday, in the
								// order SaveToFile builds it. Any character other than '_' checks
								// that day. A string shorter than seven characters throws.
								for (int j = 0; j < 7; j++)
								{
									programControl.alarmDays.SetItemChecked(j, days[j] != '_');
								}

								break;
							}
						}

						break;
					}
				}

				// For a NOT_SET or unrecognized event, this call simply skips forward to the
				// action part of the same program.
				reader.ReadToFollowing("ACTION_TYPE");
				switch (reader.ReadElementContentAsString())
				{
					case "NOT_SET":
						programControl.actionList.SelectedIndex = 0;
						break;
					case "ACT_OUT":
					{
						programControl.actionList.SelectedIndex = 1;
						reader.ReadToFollowing("OUTPUT");
						string outputName = reader.ReadElementContentAsString();
						if (!serialService.ConnectedToDevice && !programControl.outputAction.Items.Contains(outputName))
						{
							programControl.outputAction.Items.Add(outputName);
						}

						programControl.outputAction.Text = outputName;
						reader.ReadToFollowing("SET");
						programControl.outputActionToggle.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("DELAY");
						programControl.actionDelay.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("DURATION");
						programControl.actionDuration.Text = reader.ReadElementContentAsString();
						reader.ReadToFollowing("NOTIFY");
						string notify = reader.ReadElementContentAsString();
						// The NONE case leaves early because SaveToFile writes no NUMBER after
						// NOTIFY=NONE. Reading on would take NUMBER from a later program.
						if (notify.Equals("NONE"))
						{
							programControl.outputActionNotify.SelectedIndex = 0;
							break;
						}

						switch (notify)
						{
							case "SMS":
								programControl.outputActionNotify.SelectedIndex = 1;
								break;
							case "RING":
								programControl.outputActionNotify.SelectedIndex = 2;
								break;
							case "DOUBLE_RING":
								programControl.outputActionNotify.SelectedIndex = 3;
								break;
						}

						reader.ReadToFollowing("NUMBER");
						programControl.outputActionTel.Text = reader.ReadElementContentAsString();
						break;
					}
					case "ACT_NOTIFY":
					{
						programControl.actionList.SelectedIndex = 2;
						// TYPE is read before NUMBER, and TEXT after both, to follow the element
						// order SaveToFile writes.
						reader.ReadToFollowing("TYPE");
						string notifyType = reader.ReadElementContentAsString();
						reader.ReadToFollowing("NUMBER");
						programControl.notifyTelAction.Text = reader.ReadElementContentAsString();
						switch (notifyType)
						{
							case "SMS":
								programControl.notifyAction.SelectedIndex = 0;
								reader.ReadToFollowing("TEXT");
								programControl.textAction.Text = reader.ReadElementContentAsString();
								break;
							case "RING":
								programControl.notifyAction.SelectedIndex = 1;
								break;
							case "DOUBLE_RING":
								programControl.notifyAction.SelectedIndex = 2;
								break;
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Resets every slot's control, in slot order.
		/// </summary>
		public void ResetAllPrograms()
		{
			for (int i = 0; i < ProgramsNumber; i++)
			{
				ProgramControls[i].Reset();
			}
		}

		/// <summary>
		/// Calls SaveProgram on every control, in slot order.
		/// </summary>
		public void SaveAllPrograms()
		{
			for (int i = 0; i < ProgramsNumber; i++)
			{
				ProgramControls[i].SaveProgram();
			}
		}

		/// <summary>
		/// Writes PROGRAM_LIST containing one PROGRAM per slot, each holding an EVENT and an ACTION
		/// element. Every field is read up front, but only the fields that belong to the selected
		/// event and action are written. A selected index outside the cases handled writes an EVENT
		/// or ACTION with no type element.
		/// </summary>
		public void SaveToFile(XmlWriter writer)
		{
			writer.WriteStartElement("PROGRAM_LIST");
			for (int i = 0; i < ProgramsNumber; i++)
			{
				int eventIndex = ProgramControls[i].eventList.SelectedIndex;
				string inputName = ProgramControls[i].digitalInputEvent.Text;
				string inputState = ProgramControls[i].digitalInputState.Text;
				string inputDuration = ProgramControls[i].digitalInputEventDelay.Text;
				string inputRepeat = ProgramControls[i].digitalRepeat.Text;
				string eventNumber = ProgramControls[i].eventTel.Text;
				string analogName = ProgramControls[i].analogInputEvent.Text;
				string analogComparison = ProgramControls[i].analogUpDown.Text;
				string analogValue = ProgramControls[i].analogEventValue.Text;
				string analogHst = ProgramControls[i].hstValue.Text;
				string analogDuration = ProgramControls[i].analogDuration.Text;
				string analogRepeat = ProgramControls[i].analogRepeat.Text;
				int alarmIndex = ProgramControls[i].alarmType.SelectedIndex;
				string alarmTime = ProgramControls[i].alarmTime.Text;
				string alarmDate = ProgramControls[i].alarmDate.Text;
				// Builds a seven-character string, Sunday to Saturday: the day's letter if
				// checked, '_' if not. For example, Monday and Friday give "_M___F_". T and S each
				// stand for two days, so only the position identifies the day, and
				// ReadProgramsFromFile only tests for '_'.
				string alarmDays = ProgramControls[i].alarmDays.CheckedItems.Contains("Sunday") ? "S" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Monday") ? "M" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Tuesday") ? "T" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Wednesday") ? "W" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Thursday") ? "T" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Friday") ? "F" : "_";
				alarmDays += ProgramControls[i].alarmDays.CheckedItems.Contains("Saturday") ? "S" : "_";
				int actionIndex = ProgramControls[i].actionList.SelectedIndex;
				int outputNotifyIndex = ProgramControls[i].outputActionNotify.SelectedIndex;
				string outputName = ProgramControls[i].outputAction.Text;
				string outputState = ProgramControls[i].outputActionToggle.Text;
				string outputDelay = ProgramControls[i].actionDelay.Text;
				string outputDuration = ProgramControls[i].actionDuration.Text;
				string outputNumber = ProgramControls[i].outputActionTel.Text;
				int notifyIndex = ProgramControls[i].notifyAction.SelectedIndex;
				string notifyNumber = ProgramControls[i].notifyTelAction.Text;
				string notifyText = ProgramControls[i].textAction.Text;
				writer.WriteStartElement("PROGRAM");
				writer.WriteStartElement("EVENT");
				switch (eventIndex)
				{
					case 0:
						writer.WriteElementString("EVENT_TYPE", "NOT_SET");
						break;
					case 1:
						writer.WriteElementString("EVENT_TYPE", "EV_INPUT");
						writer.WriteElementString("INPUT", inputName);
						writer.WriteElementString("STATE", inputState);
						break;
					case 2:
						writer.WriteElementString("EVENT_TYPE", "EV_INPUT_DELAY");
						writer.WriteElementString("INPUT", inputName);
						writer.WriteElementString("STATE", inputState);
						writer.WriteElementString("DURATION", inputDuration);
						writer.WriteElementString("REPEAT", inputRepeat);
						break;
					case 3:
						writer.WriteElementString("EVENT_TYPE", "EV_RING");
						writer.WriteElementString("NUMBER", eventNumber);
						break;
					case 4:
						writer.WriteElementString("EVENT_TYPE", "EV_ANALOG");
						writer.WriteElementString("ANALOG", analogName);
						// A comparison text other than "<" or ">" writes no COMPARISON element.
						switch (analogComparison)
						{
							case "<":
								writer.WriteElementString("COMPARISON", "LOWER");
								break;
							case ">":
								writer.WriteElementString("COMPARISON", "HIGHER");
								break;
						}

						writer.WriteElementString("VALUE", analogValue);
						writer.WriteElementString("HST", analogHst);
						break;
					case 5:
						writer.WriteElementString("EVENT_TYPE", "EV_ANALOG_DELAY");
						writer.WriteElementString("ANALOG", analogName);
						switch (analogComparison)
						{
							case "<":
								writer.WriteElementString("COMPARISON", "LOWER");
								break;
							case ">":
								writer.WriteElementString("COMPARISON", "HIGHER");
								break;
						}

						writer.WriteElementString("VALUE", analogValue);
						writer.WriteElementString("HST", analogHst);
						writer.WriteElementString("DURATION", analogDuration);
						writer.WriteElementString("REPEAT", analogRepeat);
						break;
					case 6:
						writer.WriteElementString("EVENT_TYPE", "EV_RTC");
						switch (alarmIndex)
						{
							case 0:
								writer.WriteElementString("ALARM_TYPE", "ONCE");
								writer.WriteElementString("TIME", alarmTime);
								writer.WriteElementString("DATE", alarmDate);
								break;
							case 1:
								writer.WriteElementString("ALARM_TYPE", "DAILY");
								writer.WriteElementString("TIME", alarmTime);
								break;
							case 2:
								writer.WriteElementString("ALARM_TYPE", "ONDAYS");
								writer.WriteElementString("TIME", alarmTime);
								writer.WriteElementString("DAYS", alarmDays);
								break;
						}

						break;
				}

				// Closes EVENT. ACTION must be a sibling of EVENT inside the same PROGRAM.
				writer.WriteEndElement();
				writer.WriteStartElement("ACTION");
				switch (actionIndex)
				{
					case 0:
						writer.WriteElementString("ACTION_TYPE", "NOT_SET");
						break;
					case 1:
						writer.WriteElementString("ACTION_TYPE", "ACT_OUT");
						writer.WriteElementString("OUTPUT", outputName);
						writer.WriteElementString("SET", outputState);
						writer.WriteElementString("DELAY", outputDelay);
						writer.WriteElementString("DURATION", outputDuration);
						// NUMBER is written only for the SMS, RING and DOUBLE_RING choices, which
						// matches the early exit for NONE in ReadProgramsFromFile.
						switch (outputNotifyIndex)
						{
							case 0:
								writer.WriteElementString("NOTIFY", "NONE");
								break;
							case 1:
								writer.WriteElementString("NOTIFY", "SMS");
								writer.WriteElementString("NUMBER", outputNumber);
								break;
							case 2:
								writer.WriteElementString("NOTIFY", "RING");
								writer.WriteElementString("NUMBER", outputNumber);
								break;
							case 3:
								writer.WriteElementString("NOTIFY", "DOUBLE_RING");
								writer.WriteElementString("NUMBER", outputNumber);
								break;
						}

						break;
					case 2:
						writer.WriteElementString("ACTION_TYPE", "ACT_NOTIFY");
						// Index 0 of the notify list is SMS, which is the only type that writes a
						// TEXT element.
						switch (notifyIndex)
						{
							case 0:
								writer.WriteElementString("TYPE", "SMS");
								writer.WriteElementString("NUMBER", notifyNumber);
								writer.WriteElementString("TEXT", notifyText);
								break;
							case 1:
								writer.WriteElementString("TYPE", "RING");
								writer.WriteElementString("NUMBER", notifyNumber);
								break;
							case 2:
								writer.WriteElementString("TYPE", "DOUBLE_RING");
								writer.WriteElementString("NUMBER", notifyNumber);
								break;
						}

						break;
				}

				// Closes ACTION, then PROGRAM. Both are needed before the next slot starts its own
				// PROGRAM element.
				writer.WriteEndElement();
				writer.WriteEndElement();
			}

			// Closes PROGRAM_LIST after all slots have been written.
			writer.WriteEndElement();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when called from Dispose() and only when
			// it was created.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The panel is anchored on all four sides with auto-scroll on, so rows
		/// beyond its 907 by 440 area can be reached with the scroll bars.
		/// </summary>
		private void InitializeComponent()
		{
			this.programPanel = new MetroFramework.Controls.MetroPanel();
			this.SuspendLayout();
			// 
			// programPanel
			// 
			this.programPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.programPanel.AutoScroll = true;
			this.programPanel.HorizontalScrollbar = true;
			this.programPanel.HorizontalScrollbarBarColor = true;
			this.programPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.programPanel.HorizontalScrollbarSize = 10;
			this.programPanel.Location = new System.Drawing.Point(3, 3);
			this.programPanel.Name = "programPanel";
			this.programPanel.Size = new System.Drawing.Size(907, 440);
			this.programPanel.TabIndex = 3;
			this.programPanel.VerticalScrollbar = true;
			this.programPanel.VerticalScrollbarBarColor = true;
			this.programPanel.VerticalScrollbarHighlightOnWheel = false;
			this.programPanel.VerticalScrollbarSize = 10;
			// 
			// ProgramTabContent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.programPanel);
			this.Name = "ProgramTabContent";
			this.Size = new System.Drawing.Size(913, 446);
			this.ResumeLayout(false);

		}
	}
}
