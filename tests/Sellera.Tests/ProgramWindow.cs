using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sellera.CustomControls;
using Sellera.CustomTabs;
using Sellera.Forms;
using Sellera.Interfaces;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sellera.Tests
{
    /// <summary>
    /// The program as a user starts it: Program.Main on a UI thread of its own, with its main
    /// window shared by every test of the collection, and the device stand-in on /dev/ttyUSB0
    /// started and stopped as a test needs.
    /// </summary>
    public sealed class ProgramWindow : IDisposable
    {
        private readonly Thread thread;
        private Process device;

        public ProgramWindow()
        {
            var main = typeof(MainForm).Assembly.GetType("Sellera.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            thread = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            MainForm = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.IsHandleCreated));
            SerialService = (ISerialService) typeof(MainForm)
                .GetField("serialService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm);
        }

        public MainForm MainForm { get; }

        /// <summary>
        /// The serial service the main window made and hands to every tab.
        /// </summary>
        public ISerialService SerialService { get; }

        /// <summary>
        /// Polls on the UI thread until the value is set, for 40 seconds at most.
        /// </summary>
        public static T WaitFor<T>(Func<T> value, int seconds = 40)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.IsHandleCreated);
                var result = form == null ? value() : (T) form.Invoke(value);
                if (!Equals(result, default(T)))
                    return result;
                if (DateTime.Now > deadline)
                    throw new TimeoutException("Waited in vain for " + value.Method.Name);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs code on the UI thread.
        /// </summary>
        public T Ui<T>(Func<T> code) => (T) MainForm.Invoke(code);

        /// <summary>
        /// Runs code on the UI thread without waiting for it, as a click that opens a modal box.
        /// </summary>
        public void Later(Action code) => MainForm.BeginInvoke(code);

        /// <summary>
        /// Runs a step with the program's threads in a culture that writes decimals with a comma,
        /// as a user's may be. Code run on the UI thread takes the culture of the thread that
        /// hands it over.
        /// </summary>
        public void InCommaCulture(Action step)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                step();
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A control of the main window by its designer name.
        /// </summary>
        public T Find<T>(string name) where T : Control => Find<T>(MainForm, name);

        /// <summary>
        /// The control of this name nearest to the parent.
        /// </summary>
        public T Find<T>(Control parent, string name) where T : Control =>
            Ui(() => (T) parent.Controls.Find(name, true).OrderBy(control => Depth(control, parent)).First());

        private static int Depth(Control control, Control parent) => control == parent ? 0 : 1 + Depth(control.Parent, parent);

        /// <summary>
        /// Presses a key on a control, as the keyboard does.
        /// </summary>
        public void Press(Control control, Keys keys) => Ui(() => typeof(Control)
            .GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(keys) }));

        /// <summary>
        /// Clicks a control as the mouse does, such as a toggle, which has no PerformClick.
        /// </summary>
        public void Click(Control control) => Ui(() => typeof(Control)
            .GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty }));

        public ProgramTabContent Programs => Find<ProgramTabContent>("ProgramTabContent");

        public MacrosTabContent Macros => Find<MacrosTabContent>("MacrosTabContent");

        public GprsTabContent Gprs => Find<GprsTabContent>("GprsTabContent");

        public PeripheralAnalogTune[] TuneRows() =>
            Ui(() => MainForm.Controls.Find("analogPortsPanel", true)
                .SelectMany(panel => panel.Controls.OfType<PeripheralAnalogTune>()).OrderBy(row => row.Top).ToArray());

        /// <summary>
        /// Clicks a button of the main window that opens no modal window.
        /// </summary>
        public void Click(string name) => Ui(() => { Find<Button>(name).PerformClick(); return true; });

        /// <summary>
        /// Clicks Reload Data and waits until the last reply has been shown.
        /// </summary>
        public void Reload()
        {
            Click("refreshButton");
            WaitFor(() => Find<Button>("refreshButton").Enabled);
        }

        public string[] TabNames() =>
            Ui(() => Find<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray());

        /// <summary>
        /// Waits for an open window with this title.
        /// </summary>
        public Form Window(string title) =>
            WaitFor(() => Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Text == title && form.Visible));

        /// <summary>
        /// Waits for an open window with this title, such as a message box, and clicks its button.
        /// </summary>
        public void Answer(string title, string button)
        {
            var dialog = Window(title);
            var found = WaitFor(() => dialog.Controls.Find(button));
            Later(found.PerformClick);
            WaitFor(() => dialog.IsDisposed || !dialog.Visible);
        }

        /// <summary>
        /// Clicks a button that opens a message box with this title, and answers it.
        /// </summary>
        public void ClickAndAnswer(Control parent, string name, string title, string button = "OK")
        {
            Later(() => Find<Button>(parent, name).PerformClick());
            Answer(title, button);
        }

        /// <summary>
        /// Selects a tab of the main window by its text.
        /// </summary>
        public void SelectTab(string text)
        {
            var tabs = Find<TabControl>("tabControl");
            Ui(() => tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(page => page.Text == text));
        }

        /// <summary>
        /// Waits for a file dialog with this title, types the path as its file name and confirms.
        /// </summary>
        public void ChooseFile(string title, string path, string button)
        {
            var dialog = Window(title);
            WaitFor(() => dialog.Controls.OfType<ComboBox>().First(box => box.Text == "SelleraData.ird").Text = path);
            Answer(title, button);
            // Whatever the click runs after the dialog closes has run once this returns.
            Ui(() => true);
        }

        /// <summary>
        /// Starts the device stand-in if it is not running, and waits until the program has found
        /// it and has read all that it reads on connecting.
        /// </summary>
        public void Online(string arguments = "")
        {
            if (device == null)
            {
                var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(directory.FullName, "stubs/device/device.py")))
                    directory = directory.Parent;
                device = Process.Start(new ProcessStartInfo("python3",
                    $"{directory.FullName}/stubs/device/device.py /dev/ttyUSB0 {arguments}") { UseShellExecute = false });
            }

            WaitFor(() => SerialService.ConnectedToDevice && TabNames().Contains("Analog Tune"));
            // Commands run in order, so this reply comes after those of the reads on connecting.
            Send("VERSION");
        }

        /// <summary>
        /// Stops the device stand-in, and waits until the program has noticed.
        /// </summary>
        public void Offline()
        {
            if (device != null)
            {
                Process.Start("kill", device.Id.ToString()).WaitForExit();
                device.WaitForExit();
                device = null;
            }

            WaitFor(() => !SerialService.ConnectedToDevice);
        }

        /// <summary>
        /// Sends a command to the device through the program and returns the reply.
        /// </summary>
        public string Send(string command)
        {
            string reply = null;
            SerialService.SendCommand(command, () => reply = SerialService.IncomingData);
            return WaitFor(() => reply);
        }

        public void Dispose()
        {
            Offline();
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Invoke((Action) form.Close);
            thread.Join(10000);
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramWindow>
    {
    }

    internal static class ControlSearch
    {
        /// <summary>
        /// The first button under a control with this text.
        /// </summary>
        public static Button Find(this Control.ControlCollection controls, string text) =>
            controls.Cast<Control>().Select(control => control is Button button && button.Text == text
                ? button : control.Controls.Find(text)).FirstOrDefault(button => button != null);
    }
}
