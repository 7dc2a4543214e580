namespace BTLocalizerGUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using BTLocalizerGUI.LocalizerWCF;
    using calravia.common.BTLocalizer;
    using Xunit;

    /// <summary>
    /// The dialog through LocalizationGUILauncher, against the service stand-in.
    /// </summary>
    public class DialogTests : IClassFixture<ServiceFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// launcher and unzip folder.
        /// </summary>
        private readonly LocalizationGUILauncher _launcher = new LocalizationGUILauncher();
        /// <summary>
        /// A new folder for each test keeps one test's unzipped files out of another's, which
        /// matters because the first test expects exactly one file here.
        /// </summary>
        private readonly string _unzipPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public void Dispose()
        {
            // Runs after each test, including tests that fail while the dialog is still open.
            _launcher.CloseForm();
        }

        /// <summary>
        /// Sets both choices the dialog needs before OK, by the language's Id and the package row's
        /// text.
        /// </summary>
        private static void Choose(Form form, string languageID, string packageName)
        {
            ComboBox languages = DialogDriver.Find<ComboBox>(form, "languageComboBox");
            languages.SelectedItem = languages.Items.Cast<SupportedLanguage>().Single(l => l.Id == languageID);
            DialogDriver.Find<ListView>(form, "packagesListView").Items.Cast<ListViewItem>().Single(i => i.Text == packageName).Selected = true;
        }

        [Fact]
        public void ChosenPackageIsUnzippedAndSelected()
        {
            DialogDriver.Run(
                () => _launcher.ShowDialog("Calberix", "title", 500, 400, "349140", "02", _unzipPath, null, "en", null),
                form =>
                {
                    Assert.Equal(new[] { "IT", "EN", "AR" }, DialogDriver.Find<ComboBox>(form, "languageComboBox").Items.Cast<SupportedLanguage>().Select(l => l.Id));
                    // This overload has no cancel-button argument, and the test expects the button
                    // to stay hidden.
                    Assert.False(DialogDriver.Find<Button>(form, "cancelButton").Visible);
                    Choose(form, "AR", "Middle East");
                    DialogDriver.Find<Button>(form, "okButton").PerformClick();
                });

            // After OK, only the chosen package's file is expected in the folder: choosing "Middle
            // East" gives "349140_me.lng".
            Assert.Equal(new[] { "349140_me.lng" }, Directory.GetFiles(_unzipPath).Select(Path.GetFileName));
            Assert.True(_launcher.HasBeenSelectedLPZ());
            Assert.False(_launcher.Cancel());
            Assert.True(_launcher.GetResult().Success);
            Assert.Equal("BT349140_ME", _launcher.getSelectedLPZ().PackageID);
            Assert.Equal("1.0", _launcher.getSelectedLPZCOM().PackageVersion);
            // The chosen language "AR" is expected to read right to left.
            Assert.Equal("RTL", _launcher.getSelectedLanguageCOM().Direction);
            Assert.Equal("AR", _launcher.getSelectedLanguage().Id);
            Assert.Equal("AR", _launcher.getDefaultLanguage(_launcher.getSelectedLPZ()).Id);
            Assert.Equal("AR", _launcher.getDefaultLanguageCOM(_launcher.getSelectedLPZCOM()).Id);
        }

        [Fact]
        public void PreselectedPackageAndLanguage()
        {
            Device device = new Device();
            device.Code = "349140";
            // The package id "BT349140_EU" and language "EN" are passed in, so the dialog should
            // open with them already selected.
            DialogDriver.Run(
                () => _launcher.ShowDialog("Calberix", "title", null, 500, 400, new List<Device> { device }, "BT349140_EU", "EN", "02", _unzipPath, null, "en", null),
                form =>
                {
                    Assert.Equal("Europe", DialogDriver.Find<ListView>(form, "packagesListView").SelectedItems[0].Text);
                    DialogDriver.Find<Button>(form, "okButton").PerformClick();
                });

            Assert.Equal("BT349140_EU", _launcher.getSelectedLPZ().PackageID);
            Assert.Equal("EN", _launcher.getSelectedLanguage().Id);
            Assert.True(File.Exists(Path.Combine(_unzipPath, "349140_eu.lng")));
        }

        [Fact]
        public void CancelButtonCancels()
        {
            // The trailing true is the argument under which the cancel button is expected to show
            // and be clickable.
            DialogDriver.Run(
                () => _launcher.ShowDialogCancelButton("Calberix", "title", null, 500, 400, new List<Device>(), "02", _unzipPath, null, "en", null, true),
                form => DialogDriver.Find<Button>(form, "cancelButton").PerformClick());

            Assert.True(_launcher.Cancel());
            Assert.False(_launcher.HasBeenSelectedLPZ());
            Assert.Null(_launcher.getSelectedLPZ());
        }

        [Fact]
        public void ItalianCaptions()
        {
            // Only the language argument changes, "it" in place of "en", and the test expects the
            // captions in Italian.
            DialogDriver.Run(
                () => _launcher.ShowDialogCancelButton("Calberix", "title", null, 500, 400, new List<Device>(), "02", _unzipPath, null, "it", null, true),
                form =>
                {
                    Assert.Equal("Lingua:", DialogDriver.Find<Label>(form, "languageLabel").Text);
                    Assert.Equal("Annulla", DialogDriver.Find<Button>(form, "cancelButton").Text);
                    Assert.Equal("title", form.Text);
                    // Closes without OK, so the test passes no choice back.
                    form.Close();
                });
        }
    }

    /// <summary>
    /// The dialog with no service at the configured address.
    /// </summary>
    public class UnreachableServiceTests
    {
        [Fact]
        public void UnreachableServiceIsReported()
        {
            LocalizationGUILauncher launcher = new LocalizationGUILauncher();
            string logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string status = null;
            // The last argument is a log folder, and the test expects the dialog to write exactly
            // one log file there.
            DialogDriver.Run(
                () => launcher.ShowDialog("Calberix", "title", 500, 400, "349140", "02", Path.GetTempPath(), null, "en", logPath),
                form =>
                {
                    status = DialogDriver.Find<Label>(form, "statusLabel").Text;
                    form.Close();
                });

            Assert.False(launcher.GetResult().Success);
            Assert.Equal("The language package service is not reachable.", launcher.GetResult().Message);
            Assert.Equal(launcher.GetResult().Message, status);
            // Single also checks that only one log file was created in the new folder.
            Assert.Contains(status, File.ReadAllText(Directory.GetFiles(logPath).Single()));
            launcher.CloseForm();
        }
    }
}
