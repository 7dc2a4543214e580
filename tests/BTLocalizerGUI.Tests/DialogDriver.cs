[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BTLocalizerGUI.Tests
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts the service stand-in at the address of the tests' App.config, and stops it.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        private readonly Process _service;

        public ServiceFixture()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "BTLocalizerWS.exe LPZ http://localhost:8734/BTLocalizerWS/");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            _service = Process.Start(start);
            _service.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            _service.Kill();
            _service.WaitForExit();
        }
    }

    /// <summary>
    /// Drives the localization dialog that a launcher call opens.
    /// </summary>
    internal static class DialogDriver
    {
        /// <summary>
        /// Runs show and, once the dialog is open and idle, hands it to drive; a failure in drive
        /// closes the dialog and is thrown when show returns.
        /// </summary>
        public static void Run(Action show, Action<Form> drive)
        {
            ExceptionDispatchInfo error = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<calravia.common.BTLocalizer.BTLocalizerGUI>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                Application.Idle -= idle;
                try
                {
                    drive(form);
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                    form.Close();
                }
            };
            Application.Idle += idle;
            show();
            if (error != null)
            {
                error.Throw();
            }
        }

        /// <summary>
        /// The dialog's control of that name.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
