/*
 * Checks that, with no device, the window shows only the offline tabs and its device button says
 * none was found.
 */
using Xunit;

namespace Sellera.Tests
{
    [Collection("program")]
    public class StartTests
    {
        private readonly ProgramWindow window;

        public StartTests(ProgramWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void WithoutDeviceShowsTheOfflineTabsAndNoDevice()
        {
            // The window is shared through the collection, so each test sets its own state first.
            window.Offline();

            Assert.Equal(new[] { "Program", "Macros", "GPRS" }, window.TabNames());
            Assert.Equal("No device found", window.Find<System.Windows.Forms.Button>("selleraButton").Text);
        }
    }
}
