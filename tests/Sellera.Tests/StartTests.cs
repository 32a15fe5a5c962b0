using System.Linq;
using System.Windows.Forms;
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
            var tabs = window.Find<TabControl>("tabControl");
            Assert.Equal(new[] { "Program", "Macros", "GPRS" },
                window.Ui(() => tabs.TabPages.Cast<TabPage>().Select(page => page.Text).ToArray()));
            Assert.Equal("No device found", window.Find<Button>("selleraButton").Text);
        }
    }
}
