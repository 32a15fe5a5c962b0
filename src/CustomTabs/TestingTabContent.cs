/*
 * Shows the device's two outputs and four inputs as toggles, lets the operator switch the outputs,
 * and lists one peripheral control per peripheral in the model. Making the tab visible reads the
 * output state once and starts a loop that requests input state every second, for the tab and for
 * each peripheral control. Replies are parsed into toggle states by the two receive handlers.
 * Losing the device connection clears every toggle, and any model property change rebuilds the
 * peripheral list.
 */
using Sellera.Helpers;
using static Sellera.Helpers.Constants;
using Sellera.Interfaces;
using Sellera.Models;
using MetroFramework.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Sellera.CustomTabs
{
    public partial class TestingTabContent : MetroUserControl, ITabContent
    {
        private readonly ISerialService serialService;

        /// <summary>
        /// Written by OnTabHidden and OnTabVisible on the UI thread and read by the background
        /// polling loop.
        /// </summary>
        private bool tabVisible;

        /// <summary>
        /// Counts started polling loops; each loop keeps its own number and stops once a newer loop
        /// has started.
        /// </summary>
        private int inputListenerRuns;

        public TestingTabContent(ISerialService serialService)
        {
            InitializeComponent();
            this.serialService = serialService;
            // Only a disconnect is handled here; a new connection changes nothing until the tab is
            // shown again.
            this.serialService.ConnectivityChanged += (sender, args) => { if (!this.serialService.ConnectedToDevice) Reset(); };
            SelleraModel.Instance.PropertyChanged += (sender, args) =>
            {
                // Runs for every model property change, whichever property it was, e.g. the label
                // reads "Peripherals: 3" and all three controls are rebuilt.
                peripheralsLabel.Text = $"Peripherals: {SelleraModel.Instance.Peripherals.Count}";
                CreatePeripherals();
            };
        }

        public void OnTabHidden()
        {
            tabVisible = false;
        }

        public void OnTabVisible()
        {
            tabVisible = true;
            GetOutputState();
            InputListener();
        }

        private void CreatePeripherals()
        {
            // The children are copied to a list first, because removing from Controls while
            // enumerating it would change the collection mid-loop; only PeripheralControl children
            // are removed and disposed.
            foreach (Control c in peripheralPanel.Controls.Cast<Control>().ToList())
                if (c is CustomControls.PeripheralControl)
                {
                    peripheralPanel.Controls.Remove(c);
                    c.Dispose();
                }

            foreach (var peripheral in SelleraModel.Instance.Peripherals)
                peripheralPanel.Controls.Add(new CustomControls.PeripheralControl(serialService, peripheral));
        }

        private void GetInputState()
        {
            // The reply reaches OnGetInputsReceived through Utilities.HandleResponse; each
            // peripheral control then issues its own input request.
            serialService.SendCommand("GETINPUT 1 2 3 4", () => Utilities.HandleResponse(OnGetInputsReceived, serialService.IncomingData), null, Utilities.SomethingWentWrongMessage);
            foreach (Control c in peripheralPanel.Controls)
                if (c is CustomControls.PeripheralControl pControl)
                    pControl.GetInputState();
        }

        private void GetOutputState()
        {
            // Requests outputs 1 and 2 only, matching the two output toggles.
            serialService.SendCommand("GETOUTPUT 1 2", () => Utilities.HandleResponse(OnGetOutputsReceived, serialService.IncomingData), null, Utilities.SomethingWentWrongMessage);
            foreach (Control c in peripheralPanel.Controls)
                if (c is CustomControls.PeripheralControl pControl)
                    pControl.GetOutputState();
        }

        private void InputListener()
        {
            // For example, the first show gives run 1; if the tab is hidden and shown again before
            // that loop wakes, run becomes 2 and the first loop exits because 1 no longer equals
            // 2.
            var run = ++inputListenerRuns;
            Task.Run(async () =>
            {
                // The loop reads tabVisible on each pass, so hiding the tab ends polling within
                // about one second; showing it again starts a new loop, which also ends an older
                // one that never saw the tab hidden.
                while (tabVisible && run == inputListenerRuns)
                {
                    // The panel's controls are read on the UI thread, which also rebuilds them.
                    if (serialService.ConnectedToDevice)
                        MainThread.BeginInvokeOnMainThread(GetInputState);

                    await Task.Delay(1000);
                }
            });
        }

        private void OnGetInputsReceived(string data)
        {
            // Each remaining line has the form key=value, so "3=ON" checks input3Toggle, any other
            // value unchecks it, and keys outside 1 to 4 are ignored.
            string[] lines = Utilities.GetLineArray(data.Replace("INPUT ", string.Empty));

            foreach (string line in lines)
            {
                string[] values = line.Split(new char[] { '=' });

                if (values[0].Equals("1"))
                    input1Toggle.Checked = values[1].Equals("ON");
                else if (values[0].Equals("2"))
                    input2Toggle.Checked = values[1].Equals("ON");
                else if (values[0].Equals("3"))
                    input3Toggle.Checked = values[1].Equals("ON");
                else if (values[0].Equals("4"))
                    input4Toggle.Checked = values[1].Equals("ON");
            }
        }

        /// <summary>
        /// Same parsing as OnGetInputsReceived, limited to output keys 1 and 2.
        /// </summary>
        private void OnGetOutputsReceived(string data)
        {
            string[] lines = Utilities.GetLineArray(data.Replace("OUTPUT ", string.Empty));

            foreach (string line in lines)
            {
                string[] values = line.Split(new char[] { '=' });

                if (values[0].Equals("1"))
                    output1Toggle.Checked = values[1].Equals("ON");
                else if (values[0].Equals("2"))
                    output2Toggle.Checked = values[1].Equals("ON");
            }
        }

        private void OnManualDataReceived(string data)
        {
            // Any reply other than exactly "OK\r\n" counts as a failure.
            if (data != "OK\r\n")
                MessageBox.Show("Something went wrong. Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void Output1Toggle_Click(object sender, EventArgs e)
        {
            // Only the operator's click switches the output, not the device's state shown by
            // OnGetOutputsReceived or cleared by Reset(); without a device nothing is sent.
            if (!serialService.ConnectedToDevice)
                return;

            // Reads Checked inside the click handler: when it is set, ManualOn is formatted with
            // output 1 and two zeros; otherwise ManualOff is formatted with output 1.
            string command = output1Toggle.Checked ? string.Format(Commands.ManualOn, 1, 0, 0) : string.Format(Commands.ManualOff, 1);
            serialService.SendCommand(command, () => Utilities.HandleResponse(OnManualDataReceived, serialService.IncomingData), null, Utilities.SomethingWentWrongMessage);
        }

        private void Output2Toggle_Click(object sender, EventArgs e)
        {
            // Same connection guard and command choice as Output1Toggle_Click, for output 2.
            if (!serialService.ConnectedToDevice)
                return;

            string command = output2Toggle.Checked ? string.Format(Commands.ManualOn, 2, 0, 0) : string.Format(Commands.ManualOff, 2);
            serialService.SendCommand(command, () => Utilities.HandleResponse(OnManualDataReceived, serialService.IncomingData), null, Utilities.SomethingWentWrongMessage);
        }

        private void Reset()
        {
            // Only the tab's own six toggles are cleared; the peripheral controls keep their
            // state.
            output1Toggle.Checked = false;
            output2Toggle.Checked = false;
            input1Toggle.Checked = false;
            input2Toggle.Checked = false;
            input3Toggle.Checked = false;
            input4Toggle.Checked = false;
        }
    }
}
