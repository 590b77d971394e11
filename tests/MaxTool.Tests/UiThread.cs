using System;
using System.Threading;
using System.Windows.Forms;
using MaxTool;

namespace MaxTool.Tests
{
    /// <summary>
    /// Makes the test's own thread the UI thread of the program's workers and progress window.
    /// Mono's WinForms context posts every worker's completion to the first UI thread of the
    /// process (gone once another test class is done with it), so this thread gets a context
    /// that posts to itself (run in DoEvents), and the static progress window is made here.
    /// Restored in Dispose.
    /// </summary>
    internal sealed class UiThread : IDisposable
    {
        private readonly SynchronizationContext before = SynchronizationContext.Current;

        public UiThread()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            Form1.progressDialog = new ProgressDialog();
        }

        public void Dispose()
        {
            Form1.progressDialog.Dispose();
            SynchronizationContext.SetSynchronizationContext(before);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private class UiContext : SynchronizationContext
        {
            private readonly Control parking;

            public UiContext()
            {
                parking = new Control();
                parking.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                parking.BeginInvoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
