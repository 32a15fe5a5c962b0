using static Sellera.Helpers.Constants;

namespace Sellera.Models
{
    /// <summary>
    /// Represents a programmable event and its action(s).
    /// </summary>
    public struct ProgramData
    {
        /// <summary>
        /// The type of event.
        /// </summary>
        public ProgramEvent EventType { set; get; }

        /// <summary>
        /// Specific key to look for when the event is digital.
        /// </summary>
        public string InputNumber { get; set; }

        /// <summary>
        /// Specific state to trigger event when <see cref="InputNumber"/> equals or does not equal. (true=2, false=0)
        /// </summary>
        public string InputState { get; set; }

        /// <summary>
        /// How long to wait when using delay events.
        /// </summary>
        public string InputDuration { get; set; }

        /// <summary>
        /// RING event calling number.
        /// </summary>
        public string RingNumber { get; set; }

        /// <summary>
        /// Specific key to look for when the event is analog.
        /// </summary>
        public string AnalogHst { get; set; }

        /// <summary>
        /// Analog sensor number.
        /// </summary>
        public string AnalogNumber { get; set; }

        /// <summary>
        /// ANALOG event trigger value.
        /// </summary>
        public string AnalogValue { get; set; }

        /// <summary>
        /// Specific state to trigger event when <see cref="AnalogNumber"/> equals or does not equal.
        /// </summary>
        public string AnalogUpDown { get; set; }

        /// <summary>
        /// How long to wait when using analog delay events.
        /// </summary>
        public string AnalogDuration { get; set; }

        /// <summary>
        /// How many times to repeat INPUT event triggers.
        /// </summary>
        public string DigitalRepeat { get; set; }

        /// <summary>
        /// How many times to repeat ANALOG event triggers.
        /// </summary>
        public string AnalogRepeat { get; set; }

        /// <summary>
        /// N/A
        /// </summary>
        public RtcEvent RtcType { get; set; }

        /// <summary>
        /// N/A
        /// </summary>
        public string RtcTime { get; set; }

        /// <summary>
        /// N/A
        /// </summary>
        public string RtcDate { get; set; }

        /// <summary>
        /// N/A
        /// </summary>
        public string RtcDays { get; set; }

        /// <summary>
        /// The type of action to take when an event is triggered.
        /// </summary>
        public ProgramAction ActionType { get; set; }

        /// <summary>
        /// Output value to trigger for <see cref="OutputAction"/>.
        /// </summary>
        public string OutputNumber { get; set; }

        /// <summary>
        /// Output state for <see cref="OutputAction"/>.
        /// </summary>
        public string OutputState { get; set; }

        /// <summary>
        /// Output duration for <see cref="OutputAction"/>.
        /// </summary>
        public string OutputDuration { get; set; }

        /// <summary>
        /// Output delay for <see cref="OutputAction"/>.
        /// </summary>
        public string OutputDelay { get; set; }

        /// <summary>
        /// How to notify the user for <see cref="NotifyAction"/>.
        /// </summary>
        public OutputAction NotifyType { get; set; }

        /// <summary>
        /// The number to call or SMS when doing a <see cref="NotifyAction"/>.
        /// </summary>
        public string NotifyNumber { get; set; }

        /// <summary>
        /// The type of notification that will be triggered by <see cref="NotifyAction"/>.
        /// </summary>
        public NotifyAction NotifyActionType { get; set; }

        /// <summary>
        /// The number to call or SMS when doing an event <see cref="NotifyAction"/>.
        /// </summary>
        public string NotifyActionNumber { get; set; }

        /// <summary>
        /// The text to send when doing an event <see cref="NotifyAction"/>.
        /// </summary>
        public string NotifyActionText { get; set; }
    }
}
