using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sellera.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sellera.Tests
{
    /// <summary>
    /// The program as a user starts it: Program.Main on a UI thread of its own, with its main
    /// window shared by every test of the collection.
    /// </summary>
    public sealed class ProgramWindow : IDisposable
    {
        private readonly Thread thread;

        public ProgramWindow()
        {
            var main = typeof(MainForm).Assembly.GetType("Sellera.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            thread = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            MainForm = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.IsHandleCreated));
        }

        public MainForm MainForm { get; }

        /// <summary>
        /// Polls on the UI thread until the value is set, for 30 seconds at most.
        /// </summary>
        public static T WaitFor<T>(Func<T> value, int seconds = 30)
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
        /// A control of the main window by its designer name.
        /// </summary>
        public T Find<T>(string name) where T : Control => Ui(() => (T) MainForm.Controls.Find(name, true).First());

        public void Dispose()
        {
            MainForm.Invoke((Action) MainForm.Close);
            thread.Join(10000);
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramWindow>
    {
    }
}
