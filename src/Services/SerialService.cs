using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Microsoft.AppCenter.Crashes;

namespace Sellera.Services
{

    /// <inheritdoc />
    public class SerialService : ISerialService
    {
        /// <summary>
        /// The amount of milliseconds between pings to the device.
        /// </summary>
        private const int CommandPingDelay = 5000;

        /// <summary>
        /// The amount of milliseconds to wait for a ping response from the device. Breach of this timeout means we lose connectivity.
        /// </summary>
        private const int CommandPingTimeout = 2000;

        /// <summary>
        /// The amount of milliseconds to wait for a command response from the device.
        /// </summary>
        private const int CommandResponseTimeout = 20000;

        /// <summary>
        /// The amount of tick-style milliseconds to wait for every iteration.
        /// </summary>
        private const int CommandWaitInterval = 100;

        /// <summary>
        /// Mono never raises <see cref="SerialPort.DataReceived"/> on Linux.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Reentrancy (race condition) protector for <see cref="AutoConnect"/>
        /// </summary>
        private static int autoConnectRunning;

        /// <summary>
        /// Concurrency lock for <see cref="isPing"/>.
        /// </summary>
        private static long isPing;

        /// <summary>
        /// Reentrancy (race condition) protector for <see cref="QueueManager"/>
        /// </summary>
        private static int queueManagerRunning;

        /// <summary>
        /// Concurrency lock for <see cref="receivedResponse"/>.
        /// </summary>
        private static long receivedResponse;

        /// <summary>
        /// The serial port to communicate with the device, as required by the underlying API.
        /// </summary>
        private readonly SerialPort serialPort;

        /// <summary>
        /// The command queue for chronological execution of device commands.
        /// </summary>
        private readonly ConcurrentQueue<Action> taskQueue;

        /// <summary>
        /// The action to execute once the device responds.
        /// </summary>
        private Action onReceivedAction;


        /// <summary>
        /// Default constructor.
        /// </summary>
        public SerialService()
        {
            // The port object lives for the whole service; connecting only reconfigures and
            // reopens it, so the DataReceived handler is attached once here.
            serialPort = new SerialPort();
            taskQueue = new ConcurrentQueue<Action>();

            serialPort.DataReceived += OnSerialPort_OnDataReceived;
        }



        /// <inheritdoc />
        public event EventHandler ConnectivityChanged;

        /// <inheritdoc />
        public string ConnectedDeviceVersion { get; private set; }

        /// <inheritdoc />
        public string ConnectedPortName { get; private set; }

        /// <inheritdoc />
        public bool ConnectedToDevice { get; private set; }

        /// <inheritdoc />
        public string IncomingData { get; private set; }



        /// <inheritdoc />
        public void AutoConnect()
        {
            // Only one scan runs at a time; a second call while the flag is 1 returns at once and
            // the flag is cleared only when the worker finishes.
            if (Interlocked.Exchange(ref autoConnectRunning, 1) == 1)
                return;

            async Task AutoConnectWorker()
            {
                // Common case of trying to reconnect redundantly.
                if (ConnectedToDevice)
                    Disconnect();

                var portNames = SerialPort.GetPortNames();
                // Ports are tried last-listed first, so with COM1 and COM3 present COM3 is probed
                // before COM1.
                Array.Reverse(portNames);

                foreach (var portName in portNames)
                {
                    // ConnectToDevice reads the port name from this property, so it has to be set
                    // before each attempt.
                    ConnectedPortName = portName;

                    // Initiate a single connection attempt: Non-recursive, for a single iteration of the while() loop.
                    ConnectToDevice();

                    // Each port gets four seconds to answer the VERSION ping before the next one
                    // is tried.
                    await Task.Delay(4000);

                    // Immediately break from loop on connection success. The while() loop will restart this if connection drops.
                    if (ConnectedToDevice)
                        break;
                }

                // If no port answers, the flag still resets here so the watchdog can start a fresh
                // scan.
                Interlocked.Exchange(ref autoConnectRunning, 0);
            }

            // The UI might still hang when this method is disconnected, because of the synchronous part.
            Task.Run(AutoConnectWorker);
        }

        /// <inheritdoc />
        public void Disconnect()
        {
            // The state is read after closing, and the event fires only on a true-to-false change,
            // so repeated calls raise at most one event.
            serialPort.Close();
            var oldState = ConnectedToDevice;

            ConnectedToDevice = false;
            ConnectedDeviceVersion = string.Empty;

            // Don't force extra events if there's no actual connectivity change.
            if (oldState)
                MainThread.BeginInvokeOnMainThread(() => { ConnectivityChanged?.Invoke(this, EventArgs.Empty); });
        }

        /// <inheritdoc />
        public void SendCommand(string commandText, Action onReceived = null,
            Action onSuccess = null, Action onFailure = null, bool enqueueIfEmpty = false)
        {
            // This sort of call is all-or-nothing. Discard if the queue is not empty.
            if (enqueueIfEmpty && !taskQueue.IsEmpty)
                return;

            // Queued commands run one at a time; the queue manager waits up to
            // CommandResponseTimeout for a reply before running the next.
            EnqueueTask(() =>
            {
                // Clearing the flag selects the longer command timeout and keeps a slow reply from
                // being treated as a lost connection.
                Interlocked.Exchange(ref isPing, 0);

                // The callback is set before writing so a reply that arrives at once still finds
                // it.
                onReceivedAction = onReceived;

                // More fail-fast behavior.
                if (!ConnectedToDevice)
                {
                    MainThread.BeginInvokeOnMainThread(() => { onFailure?.Invoke(); });
                    return;
                }

                try
                {
                    // A null command text is sent as an empty string rather than throwing.
                    serialPort.Write(commandText ?? "");
                    MainThread.BeginInvokeOnMainThread(() => { onSuccess?.Invoke(); });
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    // A failed write drops the connection; the watchdog then starts a new scan.
                    Disconnect();
                }
            });
        }

        /// <inheritdoc />
        public void StartAutoConnectWatchdog()
        {
            async Task WatchdogWorker()
            {
                // Runs for the life of the process, checking every CommandPingDelay (5000 ms)
                // whether a scan is needed.
                while (true)
                {
                    // Detect start and end of connection outside the natural flow.
                    if (!ConnectedToDevice)
                        AutoConnect();

                    // The device can take a while to init, no need for it yet.
                    await Task.Delay(CommandPingDelay);
                }
            }

            Task.Run(WatchdogWorker); // Fire and forget.
        }

        /// <summary>
        /// Clears the command queue.
        /// </summary>
        private void ClearQueue()
        {
            // Entries enqueued while this loop drains may also be removed.
            while (!taskQueue.IsEmpty)
                taskQueue.TryDequeue(out _);
        }

        /// <summary>
        /// We queue commands so updates and events are processed chronologically.
        /// </summary>
        /// <param name="task">The task in question.</param>
        private void EnqueueTask(Action task)
        {
            taskQueue.Enqueue(task);
            // Calling QueueManager after every enqueue restarts the worker if it has stopped; the
            // lock makes extra calls no-ops.
            QueueManager();
        }

        /// <summary>
        /// Opens the current port and attempts a connection to the device.
        /// </summary>
        private void ConnectToDevice()
        {
            // Disallow unprompted disconnects of an already fine connection.
            if (string.IsNullOrEmpty(ConnectedPortName))
                return;

            // This can possibly initiate a chain reaction of fail -> disconnect -> reconnect
            if (serialPort.IsOpen)
                Disconnect();

            try
            {
                // New empty handlers are attached on every connection attempt and never detached.
                serialPort.ErrorReceived += (sender, args) =>
                {
                    /* This happens when streaming is frozen */
                };

                serialPort.PinChanged += (sender, args) =>
                {
                    /* This happens when pins change state on controller */
                };

                serialPort.BaudRate = 9600;
                // The write timeout reuses the ping interval, so one write blocks at most 5000 ms.
                serialPort.WriteTimeout = CommandPingDelay;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;
                serialPort.DataBits = 8;
                serialPort.Handshake = Handshake.None;
                serialPort.RtsEnable = true;
                serialPort.PortName = ConnectedPortName;

                serialPort.Open();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return;
            }

            // Ping without adding to the queue or doing any fancy business.
            SendPing(Commands.GetVersion, OnPingAnswered);
        }

        /// <summary>
        /// Handles version response for connectivity maintenance and informative purposes.
        /// </summary>
        private void OnPingAnswered()
        {
            try
            {
                // Takes the first number of the form digits-dot-digits in the reply; a reply such
                // as "v2.15 ok" gives "2.15". No match throws and the ping is treated as
                // unanswered.
                var match = Regex.Match(IncomingData, @"[0-9]+\.[0-9]+");
                ConnectedDeviceVersion = match.Captures[0].Value;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

                return;
            }

            // Another activation point.
            if (ConnectedToDevice)
                return;

            // At this point we've confirmed a successful connection.
            ConnectedToDevice = true;

            MainThread.BeginInvokeOnMainThread(() => { ConnectivityChanged?.Invoke(this, EventArgs.Empty); });

            // Periodic pings - watchdog worker.
            async Task PingWorker()
            {
                // The loop ends by itself once Disconnect clears ConnectedToDevice.
                while (ConnectedToDevice)
                {
                    SendPing(Commands.GetVersion, OnPingAnswered);

                    // Time-control.
                    await Task.Delay(CommandPingDelay);
                }
            }

            Task.Run(PingWorker); // Pings happen asynchronously from now on.
        }

        /// <summary>
        /// This event is invoked whenever we receive a device response.
        /// </summary>
        /// <param name="sender">The port.</param>
        /// <param name="args">Event data.</param>
        private void OnSerialPort_OnDataReceived(object sender, SerialDataReceivedEventArgs args)
        {
            // Each DataReceived overwrites the last chunk; a reply split over two events reaches
            // the callback as separate pieces.
            IncomingData = ((SerialPort) sender).ReadExisting();

            MainThread.BeginInvokeOnMainThread(() => { onReceivedAction?.Invoke(); });

            // The callback runs for only the first data chunk after a command.
            onReceivedAction = null;

            // Tells the queue manager that the current command got a reply.
            Interlocked.Exchange(ref receivedResponse, 1);
        }

        /// <summary>
        /// This worker manages the command queue.
        /// </summary>
        private void QueueManager()
        {
            // Exchange makes sure only one worker loop runs; it is released on exit through
            // ResetQueueManagerLock.
            if (Interlocked.Exchange(ref queueManagerRunning, 1) == 1)
                return;

            async Task AsyncQueueManager()
            {
                if (taskQueue is null)
                {
                    ResetQueueManagerLock();
                    return;
                }

                try
                {
                    while (true)
                    {
                        if (taskQueue.IsEmpty)
                        {
                            GlobalCursor.Regular();
                            await Task.Delay(CommandWaitInterval);
                            continue;
                        }

                        // The hourglass shows while a command is awaiting its reply, and the
                        // normal cursor returns when the queue is idle.
                        GlobalCursor.Waiting();

                        Action task;
                        while (!taskQueue.TryDequeue(out task));

                        if (task is null)
                            continue;

                        task.Invoke();

                        var totalTime = 0;

                        var isPingCommand = Interlocked.Read(ref isPing) == 1;
                        // Pings wait 2000 ms and other commands 20000 ms, polled every 100 ms,
                        // giving 20 or 200 polls.
                        var timeout = isPingCommand ? CommandPingTimeout : CommandResponseTimeout;

                        var waitingForResponse = true;

                        while (waitingForResponse && totalTime < timeout)
                        {
                            // Under Mono the reply is polled for, as no DataReceived event comes.
                            if (IsMono && serialPort.IsOpen && serialPort.BytesToRead > 0)
                                OnSerialPort_OnDataReceived(serialPort, null);

                            waitingForResponse = Interlocked.Read(ref receivedResponse) == 0;
                            totalTime += CommandWaitInterval;
                            await Task.Delay(CommandWaitInterval);
                        }

                        // A ping took too long to respond. Connection is no longer valid.
                        if (totalTime >= timeout && waitingForResponse)
                            if (isPingCommand)
                                Disconnect();

                        // Resetting here keeps a late reply to this command from counting for the
                        // next one.
                        Interlocked.Exchange(ref receivedResponse, 0);

                        // On disconnect the worker stops and drops pending commands, which
                        // otherwise would only fail one by one.
                        if (!ConnectedToDevice)
                            break;
                    }

                    ClearQueue();
                    ResetQueueManagerLock();
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);

                    ResetQueueManagerLock();
                    // After an exception the lock is released and a fresh worker started so queued
                    // commands still run.
                    QueueManager();
                }
            }

            Task.Run(AsyncQueueManager); // Fire and forget. Reentrant with guards.
        }

        /// <summary>
        /// Pings the device, to keep connectivity happy and alive.
        /// </summary>
        /// <param name="commandText">The link alive command, simply 'VERSION'</param>
        /// <param name="onReceived">The action to execute upon receiving a response, if any.</param>
        private void SendPing(string commandText, Action onReceived = null)
        {
            // Discard if the queue is not empty.
            if (!taskQueue.IsEmpty)
                return;

            EnqueueTask(() =>
            {
                // Marks this task as a ping so the queue manager uses the short timeout and
                // disconnects when it expires.
                Interlocked.Exchange(ref isPing, 1);

                onReceivedAction = onReceived;

                // More fail-fast behavior.
                if (!serialPort.IsOpen)
                    return;

                try
                {
                    serialPort.Write(commandText);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    Disconnect();
                }
            });
        }

        internal static void ResetQueueManagerLock()
        {
            Interlocked.Exchange(ref queueManagerRunning, 0);
        }
    }
}
