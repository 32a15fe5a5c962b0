using System;

namespace Sellera.Interfaces
{
    /// <summary>
    /// Finds the device on a serial port, keeps the connection alive and runs its commands one at
    /// a time.
    /// </summary>
    public interface ISerialService
    {
        /// <summary>
        /// Raised on the UI thread whenever the device connects or disconnects.
        /// </summary>
        event EventHandler ConnectivityChanged;

        /// <summary>
        /// The version the device reported, such as "4.6"; empty while disconnected.
        /// </summary>
        string ConnectedDeviceVersion { get; }

        /// <summary>
        /// The serial port of the device, or the one being tried.
        /// </summary>
        string ConnectedPortName { get; }

        /// <summary>
        /// Whether the device answered the last ping in time.
        /// </summary>
        bool ConnectedToDevice { get; }

        /// <summary>
        /// The last reply received from the device.
        /// </summary>
        string IncomingData { get; }

        /// <summary>
        /// Scans the serial ports for the device, in the background.
        /// </summary>
        void AutoConnect();

        /// <summary>
        /// Closes the port and reports the lost connection.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Queues a command for the device.
        /// </summary>
        /// <param name="commandText">The command, sent as is.</param>
        /// <param name="onReceived">Runs on the UI thread once the reply is in <see cref="IncomingData"/>.</param>
        /// <param name="onSuccess">Runs on the UI thread once the command is written.</param>
        /// <param name="onFailure">Runs on the UI thread when no device is connected.</param>
        /// <param name="enqueueIfEmpty">Drops the command unless the queue is empty.</param>
        void SendCommand(string commandText, Action onReceived = null, Action onSuccess = null,
            Action onFailure = null, bool enqueueIfEmpty = false);

        /// <summary>
        /// Keeps scanning for the device while none is connected, for the life of the program.
        /// </summary>
        void StartAutoConnectWatchdog();
    }
}
