using System.Collections.Generic;

namespace Sellera.Helpers
{
    /// <summary>
    /// Various constants and other important static information that is missing out of the actual service
    /// definitions documentation.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Sensor preconfigured tune values.
        /// </summary>
        public static readonly Dictionary<string, System.Tuple<string, string>> KnownSensors =
            new Dictionary<string, System.Tuple<string, string>>
            {
                {"PTC 1000", new System.Tuple<string, string>("0.113100", "-154.898000")}
            };

        /// <summary>
        /// Max macros supported.
        /// </summary>
        public const int MacrosNumber = 25;

        /// <summary>
        /// Max peripherals supported.
        /// </summary>
        public const int MaxPeripherals = 15;

        /// <summary>
        /// Max programs supported.
        /// </summary>
        public const int ProgramsNumber = 35;

        /// <summary>
        /// Very basic autofill for popular APN networks.
        /// </summary>
        public static Dictionary<string, string[]> ApnProfiles = new Dictionary<string, string[]>
        {
            ["Custom"] = new[] {string.Empty, string.Empty, string.Empty},
            ["Vodafone"] = new[] {"internet.vodafone.gr", "user", "pass"},
            ["Wind"] = new[] {"gint.b-online.gr", "wap", "wap"},
            ["Cosmote"] = new[] {"internet", string.Empty, string.Empty}
        };



        /// <summary>
        /// Constant known command prefixes to the device.
        /// </summary>
        public static class Commands
        {
            /// <summary>
            /// Useful command | Default: empty
            /// </summary>
            public const string CleanMacros = "MACRO CLEAN";

            /// <summary>
            /// Clears controller programs.
            /// </summary>
            public const string CleanProgram = "PROGRAM CLEAN";

            /// <summary>
            /// Useful command.
            /// </summary>
            public const string DefaultSettings = "SETTINGS DEFAULT";

            /// <summary>
            /// Removes a macro.
            /// </summary>
            public const string DeleteMacro = "MACRO DEL {0}";

            /// <summary>
            /// Removes a program.
            /// </summary>
            public const string DeleteProgram = "PROGRAM DEL {0}";

            /// <summary>
            /// Toggle macro save off for real-time updates.
            /// </summary>
            public const string DisableSave = "DISABLE_SAVE";

            /// <summary>
            /// Toggle macro save on for real-time updates.
            /// </summary>
            public const string EnableSave = "ENABLE_SAVE";

            /// <summary>
            /// Requests exact analog input indexes from a peripheral.
            /// </summary>
            public const string GetAnalogInputBase = "GETANALOG";

            /// <summary>
            /// Requests GPRS configuration.
            /// </summary>
            public const string GetGprsSettings = "GETSETTINGS";

            /// <summary>
            /// Requests exact input names from a peripheral.
            /// </summary>
            public const string GetInputBase = "GETINPUT";

            /// <summary>
            /// Requests content for a single or all macros.
            /// </summary>
            public const string GetMacro = "GETMACRO";

            /// <summary>
            /// Requests exact output indexes from a peripheral.
            /// </summary>
            public const string GetOutputBase = "GETOUTPUT";

            /// <summary>
            /// Requests a summary list of peripherals, their index, number and total count of their inputs and outputs.
            /// </summary>
            public const string GetPeripherals = "GETPERIPHERALS";

            /// <summary>
            /// Requests content for a single or all stored programs.
            /// </summary>
            public const string GetProgram = "GETPROGRAM";

            /// <summary>
            /// Requests the GSM network signal.
            /// </summary>
            public const string GetSignal = "GETSETTING SIGNAL";

            /// <summary>
            /// Requests RTC time.
            /// </summary>
            public const string GetTime = "GETTIME";

            /// <summary>
            /// Requests tuning for the AI analog inputs.
            /// </summary>
            public const string GetTune = "GETTUNE";

            /// <summary>
            /// Requests version info and CNCC connectivity status.
            /// </summary>
            public const string GetVersion = "VERSION";

            /// <summary>
            /// Forces deactivation of a single device output.
            /// </summary>
            public const string ManualOff = "OUTPUT {0}=OFF";

            /// <summary>
            /// Forcess activation of a single device output, with delay and duration in hundreds of seconds (centasecond).
            /// </summary>
            public const string ManualOn = "OUTTIME {0}=ON DELAY ={1} DURATION={2}";

            /// <summary>
            /// Restarts device.
            /// </summary>
            public const string Restart = "RESTART";

            /// <summary>
            /// Sets GPRS configuration values. All values set as string.<para/>
            /// 
            /// APN.NAME<br/>
            /// APN.USER<br/>
            /// APN.PASS<br/>
            /// URL_1 - Cellular tower access domain<br/>
            /// PORT_1 - Cellular tower access port<br/>
            /// ALIVE_1 - optional keep-alive command<br/>
            /// URL_2 - Supervisor/server access domain<br/>
            /// PORT_2 - Supervisor/server access port<br/>
            /// ALIVE_2 - optional keep-alive command<br/>
            /// roam - ROAMING? 0 or 1<br/>
            /// PIN<br/>
            /// PINCODE<br/>
            /// SUPERVISOR<br/>
            /// </summary>
            public const string SetApn =
                "SETTINGS APN.NAME=\"{0}\" APN.USER=\"{1}\" APN.PASS=\"{2}\" URL_1=\"{3}\" PORT_1={4} ALIVE_1={5} " +
                "URL_2=\"{6}\" PORT_2={7} ALIVE_2={8} roam={9} PASSWORD={10} SUPERVISOR=\"{11}\"";

            /// <summary>
            /// Sets macro command in a specific position.
            /// </summary>
            public const string SetMacro = "MACRO SET {0} KEY=\"{1}\" MACRO=\"{2}\"";

            /// <summary>
            /// Sets program in a specific position.
            /// </summary>
            public const string SetProgram = "DISABLE_CHECK#PROGRAM SET {0} {1} {2}#ENABLE_CHECK";

            /// <summary>
            /// Sets RTC local timestamps in the HH.MM.SS DD/MM/YYYY format.
            /// </summary>
            public const string TimeDate = "SETTIME TIME={0} DATE={1}";

            /// <summary>
            /// Tunes analog inputs in a selected peripheral.
            /// </summary>
            public const string TuneAnalog = "DISABLE_CHECK#TUNE {0} GAIN={1} OFFSET={2}#ENABLE_CHECK";

            /// <summary>
            /// Clears analog inputs configuration.
            /// </summary>
            public const string TuneClean = "TUNE CLEAN";
        }

        /// <summary>
        /// All the programmable events.
        /// </summary>
        public enum ProgramEvent
        {
            /// <summary>
            /// No selection.
            /// </summary>
            Empty = 0,

            /// <summary>
            /// Listen for digital input state.
            /// </summary>
            Input,

            /// <summary>
            /// Listen for digital input state after a delay.
            /// </summary>
            InputDelay,

            /// <summary>
            /// Listen for a ring call event.
            /// </summary>
            Ring,

            /// <summary>
            /// Listen for a digital input state change after no change in <see cref="AnalogHst"/> seconds.
            /// </summary>
            Analog,

            /// <summary>
            /// Listen for a digital input state change after no change in <see cref="AnalogHst"/> seconds and a custom delay.
            /// </summary>
            AnalogDelay,

            /// <summary>
            /// Listen for a set clock trigger.
            /// </summary>
            Rtc
        }

        /// <summary>
        /// All outputs supported.
        /// </summary>
        public enum ProgramAction
        {
            /// <summary>
            /// No selection.
            /// </summary>
            Empty = 0,

            /// <summary>
            /// Trigger digital output.
            /// </summary>
            Output,

            /// <summary>
            /// Trigger notification.
            /// </summary>
            Notify
        }

        /// <summary>
        /// All the known repetition cases.
        /// </summary>
        public enum RtcEvent
        {
            /// <summary>
            /// Expects to have a date set. Triggers once and then stops.
            /// </summary>
            Once = 0,

            /// <summary>
            /// Assumes DailyEvent everyday of the week.
            /// </summary>
            Daily,

            /// <summary>
            /// Expects a bit-flag week day mask.
            /// </summary>
            OnDays
        }

        /// <summary>
        /// Supported <see cref="ProgramEvent"/> actions.
        /// </summary>
        public enum OutputAction
        {
            /// <summary>
            /// No selection.
            /// </summary>
            None = 0,

            /// <summary>
            /// Send notification by SMS (text message).
            /// </summary>
            Sms,

            /// <summary>
            /// Send notification by ring (call, empty).
            /// </summary>
            Ring,

            /// <summary>
            /// Send notification by double ring (call skip).
            /// </summary>
            DoubleRing
        }

        /// <summary>
        /// Supported <see cref="ProgramEvent.Ring"/> actions.
        /// </summary>
        public enum NotifyAction
        {
            /// <summary>
            /// Send notification by SMS (text message).
            /// </summary>
            Sms = 0,

            /// <summary>
            /// Send notification by ring (call, empty).
            /// </summary>
            Ring,

            /// <summary>
            /// Send notification by double ring (call skip).
            /// </summary>
            DoubleRing
        }

        /// <summary>
        /// Supported macros.
        /// </summary>
        public enum Macros
        {
            /// <summary>
            /// No selection.
            /// </summary>
            Empty = 0,

            /// <summary>
            /// GETINPUT <see cref="Peripheral"/>.
            /// </summary>
            GetInput,

            /// <summary>
            /// GETOUTPUT <see cref="Peripheral"/>.
            /// </summary>
            GetOutput,

            /// <summary>
            /// GETANALOG <see cref="Peripheral"/>
            /// </summary>
            GetAnalog,

            /// <summary>
            /// OUTPUT <see cref="Peripheral"/>=<see cref="RtcEvent.Daily"/> 
            /// </summary>
            Output,

            /// <summary>
            /// OUTTIME <see cref="Peripheral"/>=ON DELAY =<see cref="RtcEvent.OnDays"/> DURATION=<see cref="RtcEvent.Once"/>
            /// </summary>
            OutTime
        }
    }
}
