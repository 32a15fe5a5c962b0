/*
 * Two-point calibration wizard for one analog port. While open, it polls the device every second
 * for that port's raw reading and shows it beside the step in progress; the user types the value
 * that reading should stand for. The Done buttons advance the steps in order (point A, then point
 * B, then OK), and whichever Done button is highlighted marks the label that receives live
 * readings. OK fits a straight line through the two pairs and hands the gain and offset to the
 * parent control. The form closes itself on disconnect or on any model property change.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sellera.CustomControls;
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;

namespace Sellera.Forms
{
    public partial class TuneWizardForm
    {
        private readonly string analogPort;
        private readonly PeripheralAnalogTune parentControl;
        private readonly ISerialService serialService;

        public TuneWizardForm(ISerialService serialService, string analogPort, PeripheralAnalogTune parentControl)
        {
            InitializeComponent();
            this.parentControl = parentControl;
            this.serialService = serialService;
            // Both subscriptions made here are undone in OnFormClosed, so a closed wizard no
            // longer reacts to service or model events.
            this.serialService.ConnectivityChanged += OnSerialService_OnConnectivityChanged;

            // Assign this port
            this.analogPort = analogPort;

            // Watch for Sellera changes
            SelleraModel.Instance.PropertyChanged += OnInstance_OnPropertyChanged;

            // Append Analog Port
            Text += " " + analogPort;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            serialService.ConnectivityChanged -= OnSerialService_OnConnectivityChanged;

            // Unlink event
            SelleraModel.Instance.PropertyChanged -= OnInstance_OnPropertyChanged;

            base.OnFormClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Polling starts only once the form has loaded, and it stops after the form is
            // disposed.
            PortListener();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Done1Button_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(value1TextBox.Text))
            {
                return;
            }

            // Clearing done1Button's highlight stops readings from reaching analogValue1, which
            // freezes point A. Highlighting done2Button routes readings to analogValue2 instead.
            done1Button.Highlight = false;
            done1Button.Enabled = false;

            done2Button.Highlight = true;
            done2Button.Enabled = true;

            value1TextBox.Enabled = false;
            value2TextBox.Enabled = true;
        }

        private void Done2Button_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(value2TextBox.Text))
            {
                return;
            }

            // With neither Done button highlighted, OnGetAnalogReceived leaves both readings
            // unchanged from here on.
            done2Button.Highlight = false;
            done2Button.Enabled = false;

            okButton.Highlight = true;
            okButton.Enabled = true;

            value2TextBox.Enabled = false;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Unparseable input returns without closing the wizard. The device's readings, the
            // values typed (digits, '.' and '-' only) and the tune sent back all write decimals
            // with a '.' in any culture, so parsing and ToString below use the invariant one.
            if (!double.TryParse(analogValue1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double analogA))
            {
                // NAN
                return;
            }

            if (!double.TryParse(analogValue2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double analogB))
            {
                // NAN
                return;
            }

            if (!double.TryParse(value1TextBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double expectedA))
            {
                // NAN
                return;
            }

            if (!double.TryParse(value2TextBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double expectedB))
            {
                // NAN
                return;
            }

            // Equal readings would make the slope divide by zero. This case shows an error and
            // still reaches Close below, so the wizard ends without setting a tune.
            if (analogA == analogB)
            {
                // Values cannot be the same
                MessageBox.Show("Analog values must not be the same.", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Example: readings 100 and 300 expected as 1 and 5 give gain (5 - 1) / (300 -
                // 100) = 0.02 and offset 3 - 0.02 * 200 = -1. Then 0.02 * reading - 1 maps each
                // reading to its expected value.
                double gain = Math.Round(Utilities.Slope(analogA, analogB, expectedA, expectedB), 4);
                double offset = Math.Round(Utilities.Intercept(analogA, analogB, expectedA, expectedB), 4);
                parentControl.SetAnalogTune(analogPort, gain.ToString(CultureInfo.InvariantCulture), offset.ToString(CultureInfo.InvariantCulture));
            }

            Close();
        }

        private void OnGetAnalogReceived(string data)
        {
            // The prefix is removed before GetLineArray strips spaces; in the other order,
            // "ANALOG" would fuse with the port name and no line would match. Each remaining line
            // is read as port=value.
            string[] responses = Utilities.GetLineArray(data.Replace("ANALOG ", string.Empty));

            // We only want to update analog info for this specific chain
            // Find the port responses that we're looking for
            foreach (string response in responses)
            {
                // A line equal to the port name but with no '=' makes parameters[1] throw.
                // HandleResponse catches and reports that exception, so polling carries on.
                string[] parameters = response.Split('=');

                // Check PortName
                if (parameters[0].Equals(analogPort))
                {
                    // Edit analog A
                    if (done1Button.Highlight)
                    {
                        analogValue1.Text = parameters[1];
                    }

                    // Edit analog B
                    if (done2Button.Highlight)
                    {
                        analogValue2.Text = parameters[1];
                    }
                }
            }
        }

        private void OnInstance_OnPropertyChanged(object sender, EventArgs args)
        {
            // Any model property change closes the wizard, whichever property it was.
            Close();
        }

        private void OnSerialService_OnConnectivityChanged(object sender, EventArgs args)
        {
            if (!serialService.ConnectedToDevice)
            {
                Close();
            }
        }

        /// <summary>
        /// Initiate Port Update
        /// </summary>
        private void PortListener()
        {
            // Each pass sends one read request for this port, then waits one second. The loop
            // tests IsDisposed, so it ends once the closed form is disposed. A failed send shows
            // the generic error box on every pass.
            Task.Run(async () =>
            {
                while (!IsDisposed)
                {
                    serialService.SendCommand(Commands.GetAnalogInputBase + " " + analogPort, () =>
                    {
                        Utilities.HandleResponse(OnGetAnalogReceived, serialService.IncomingData);
                    },
                    null,
                    Utilities.SomethingWentWrongMessage);

                    await Task.Delay(1000);
                }
            });
        }
    }
}
