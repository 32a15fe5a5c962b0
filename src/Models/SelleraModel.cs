using System;
using System.Collections.Generic;
using Sellera.Helpers;

namespace Sellera.Models
{
    /// <summary>
    /// Singleton model for the application.
    /// </summary>
    public class SelleraModel
    {
        /// <summary>
        /// Lazy holder of the singleton instance.
        /// </summary>
        private static readonly Lazy<SelleraModel> Lazy = new Lazy<SelleraModel>(() => new SelleraModel());

        /// <summary>
        /// Default <see cref="ApnSettings"/>.
        /// </summary>
        private ApnSettings settings;

        /// <summary>
        /// Connected <see cref="Peripheral"/>s.
        /// </summary>
        private List<Peripheral> peripherals;



        /// <summary>
        /// Singleton, simple constructor.
        /// </summary>
        private SelleraModel()
        {
            // Reset uses the Peripherals setter, so creating the instance already posts a
            // PropertyChanged to the main form, which must be initialized first.
            Reset();
        }



        /// <summary>
        /// Use this event to update user controls.
        /// </summary>
        public event EventHandler PropertyChanged;



        /// <summary>
        /// The singleton instance of the class.
        /// </summary>
        public static SelleraModel Instance => Lazy.Value;

        /// <summary>
        /// Holds information about <see cref="ApnSettings"/>.
        /// </summary>
        public ApnSettings Settings
        {
            get => settings;

            set
            {
                settings = value;
                // Listeners are called on the UI thread; changing items inside the list does not
                // raise this event.
                MainThread.BeginInvokeOnMainThread(() => { PropertyChanged?.Invoke(this, EventArgs.Empty); });
            }
        }

        /// <summary>
        /// Holds information about <see cref="Peripheral"/>s.
        /// </summary>
        public List<Peripheral> Peripherals
        {
            get => peripherals;

            set
            {
                peripherals = value;
                MainThread.BeginInvokeOnMainThread(() => { PropertyChanged?.Invoke(this, EventArgs.Empty); });
            }
        }



        /// <summary>
        /// Clears up all fields, used when loading new data from the device.
        /// </summary>
        public void Reset()
        {
            // Settings is assigned to the field directly, so only the Peripherals change raises
            // PropertyChanged.
            settings = new ApnSettings();
            Peripherals = new List<Peripheral>();
        }
    }
}
