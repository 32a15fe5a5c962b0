using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sellera.Forms;
using Xunit;

namespace Sellera.Tests
{
    /// <summary>
    /// Finding the device, reading its peripherals and signal, and losing it.
    /// </summary>
    [Collection("program")]
    public class DeviceTests
    {
        private readonly ProgramWindow window;

        public DeviceTests(ProgramWindow window)
        {
            this.window = window;
        }

        private Button DeviceButton => window.Find<Button>("selleraButton");

        [Fact]
        public void ConnectsAndRescansWithTheDeviceButton()
        {
            window.Online();

            Assert.Equal("IR2 v4.6 (/dev/ttyUSB0)", window.Ui(() => DeviceButton.Text));
            Assert.Equal(Color.FromArgb(0, 174, 219).ToArgb(), window.Ui(() => DeviceButton.BackColor.ToArgb()));
            Assert.Contains("Testing", window.TabNames());

            // The scan that found the device ignores clicks for its last four seconds.
            Thread.Sleep(4000);
            var states = new List<bool>();
            EventHandler record = (sender, args) => states.Add(window.SerialService.ConnectedToDevice);
            window.SerialService.ConnectivityChanged += record;
            window.Ui(() => { DeviceButton.PerformClick(); return true; });
            ProgramWindow.WaitFor(() => states.Count == 2);
            window.SerialService.ConnectivityChanged -= record;

            Assert.Equal(new[] { false, true }, states);
        }

        [Fact]
        public void ReadsThePeripheralsOnConnectAndWithTheirButton()
        {
            window.Online();
            var rows = window.TuneRows();

            Assert.Equal("Peripherals: 2", window.Find<Button>("peripheralButton").Text);
            Assert.Equal(2, rows.Length);

            window.Ui(() => { window.Find<Button>("peripheralButton").PerformClick(); return true; });
            var newRows = ProgramWindow.WaitFor(() => window.TuneRows().Except(rows).ToArray() is var fresh && fresh.Length == 2 ? fresh : null);

            Assert.Equal(new[] { "Peripheral 1", "Peripheral 2" },
                newRows.Select(row => window.Find<Label>(row, "peripheralLabel").Text).OrderBy(text => text));
        }

        [Fact]
        public void ShowsTheSignalOfTheDevice()
        {
            window.Online();
            var signalImage = window.Find<PictureBox>("signalImage");
            // The blank placeholder images differ only in the alpha of their top left pixel.
            int Mark(Image image) => window.Ui(() => ((Bitmap) image).GetPixel(0, 0).A);
            var good = Mark((Image) typeof(MainForm).Assembly.GetType("Sellera.Properties.Resources")
                .GetProperty("ic_good_signal", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

            ProgramWindow.WaitFor(() => Mark(signalImage.BackgroundImage) == good, 20);
        }

        [Fact]
        public void LosesTheDeviceAndFindsItAgainByItself()
        {
            window.Online();
            window.Offline();

            ProgramWindow.WaitFor(() => DeviceButton.Text == "No device found");
            Assert.DoesNotContain("Testing", window.TabNames());
            Assert.DoesNotContain("Analog Tune", window.TabNames());

            // Version 4.6 turns on the PIN box, in a culture that writes decimals with a comma too.
            window.InCommaCulture(() =>
            {
                window.Online();
                Assert.Equal("IR2 v4.6 (/dev/ttyUSB0)", window.Ui(() => DeviceButton.Text));
                Assert.True(window.Ui(() => window.Find<TextBox>("pinTextBox").Enabled));
            });
        }

        [Fact]
        public void ACommandWithoutDeviceFails()
        {
            window.Offline();
            var failed = false;

            // A scan for the device drops the commands queued behind its ping, so the command is
            // sent again until one is turned down.
            for (var attempt = 0; attempt < 6 && !failed; attempt++)
            {
                window.SerialService.SendCommand("VERSION", () => Assert.True(false), null, () => failed = true);
                Thread.Sleep(8000);
            }

            Assert.True(failed);
        }
    }
}
