namespace Sellera.Models
{
    /// <summary>
    /// Basic APN settings information.
    /// </summary>
    public class ApnSettings
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ApnSettings()
        {
            // Ports and alive values stay strings because they are put straight into the SetApn
            // command text.
            Port1 = Port2 = "80";
            Alive1 = Alive2 = "14000";
        }



        /// <summary>
        /// Domain alive option.
        /// </summary>
        public string Alive1 { get; set; }

        /// <summary>
        /// Domain alive option.
        /// </summary>
        public string Alive2 { get; set; }

        /// <summary>
        /// Name of access point.
        /// </summary>
        public string ApnName { get; set; }

        /// <summary>
        /// Password for access point.
        /// </summary>
        public string ApnPassword { get; set; }

        /// <summary>
        /// User for access point.
        /// </summary>
        public string ApnUser { get; set; }

        /// <summary>
        /// GPRS status.
        /// </summary>
        public bool GprsEnabled { get; set; }

        /// <summary>
        /// Access port for endpoint.
        /// </summary>
        public string Port1 { get; set; }

        /// <summary>
        /// Access port for endpoint.
        /// </summary>
        public string Port2 { get; set; }

        /// <summary>
        /// PIN code for the GSM module.
        /// </summary>
        public string Pin { get; set; }

        /// <summary>
        /// PIN code status.
        /// </summary>
        public bool PinEnabled { get; set; }

        /// <summary>
        /// Roaming status.
        /// </summary>
        public bool RoamingEnabled { get; set; }

        /// <summary>
        /// Supervisor name..
        /// </summary>
        public string Supervisor { get; set; }

        /// <summary>
        /// Access domain for endpoint.
        /// </summary>
        public string Url1 { get; set; }

        /// <summary>
        /// Access domain for endpoint.
        /// </summary>
        public string Url2 { get; set; }
    }
}
