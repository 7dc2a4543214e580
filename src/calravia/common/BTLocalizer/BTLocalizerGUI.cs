using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using BTLocalizerGUI.LocalizerWCF;
using calravia.common.BTLocalizer.Managers;
using calravia.common.BTLocalizerGUI;
using CalraVia.Core.Resources;
using CalraVia.GUI.Template.v2;

namespace calravia.common.BTLocalizer
{
    /// <summary>
    /// Dialog that lists the language packages the service offers for some devices at a firmware
    /// version, and saves and unzips the one the user chooses.
    /// </summary>
    public partial class BTLocalizerGUI : Form
    {
        #region Private members

        private List<Device> _devices;
        private string _packageID;
        private string _languageID;
        private string _fwVersion;
        private string _unzipPath;
        private WCFServiceClient _client;
        private OperationResult _result;
        private LPZFile _selectedLPZ;
        private SupportedLanguage _selectedLanguage;
        private bool _lpzHasBeenSelected;
        private bool _cancel;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the dialog.
        /// </summary>
        /// <param name="themeParser">Theme applied to the dialog, or null.</param>
        /// <param name="brandCode">Brand code.</param>
        /// <param name="devices">Devices the packages are for.</param>
        /// <param name="packageID">Package to preselect, or null or empty.</param>
        /// <param name="languageID">Language to preselect, or null or empty.</param>
        /// <param name="fwVersion">Firmware version of the devices.</param>
        /// <param name="unzipPath">Folder the chosen package is unzipped in.</param>
        /// <param name="themeZipWorkingFolder">Working folder of the theme.</param>
        /// <param name="GUIlanguage">Language of the texts; null or empty: the PC's.</param>
        /// <param name="clientLogPath">Log folder, or null or empty for no log.</param>
        /// <param name="showCancel">Whether the Cancel button is shown.</param>
        public BTLocalizerGUI(BTThemeParser themeParser, string brandCode, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel = false)
        {
            AppAttributes.Brand = brandCode;
            if (!string.IsNullOrEmpty(clientLogPath))
            {
                BTLocalizerUtils.InitLogger(clientLogPath);
            }
            string language = string.IsNullOrEmpty(GUIlanguage) ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : GUIlanguage.ToLowerInvariant();
            string textsFolder = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BTLocalizerGUI).Assembly.CodeBase).LocalPath), "Texts");
            string texts = Path.Combine(textsFolder, "BTLocalizerGUI." + language + ".txt");
            BTLocalizerUtils.RM = new TxtResourceManager(File.Exists(texts) ? texts : Path.Combine(textsFolder, "BTLocalizerGUI.en.txt"));

            InitializeComponent();
            Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.title");
            _languageLabel.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.language");
            _packagesLabel.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.package");
            _nameColumnHeader.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.name");
            _versionColumnHeader.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.version");
            _okButton.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.ok");
            _cancelButton.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.cancel");
            _cancelButton.Visible = showCancel;
            if (themeParser != null)
            {
                themeParser.ApplyTheme(this, themeZipWorkingFolder);
            }

            _devices = devices;
            _packageID = packageID;
            _languageID = languageID;
            _fwVersion = fwVersion;
            _unzipPath = unzipPath;
        }

        /// <summary>
        /// Builds the dialog without a theme.
        /// </summary>
        public BTLocalizerGUI(string brandCode, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel)
            : this(null, brandCode, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath, showCancel)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Whether the chosen package is being saved.
        /// </summary>
        public bool IsBusy()
        {
            return _worker.IsBusy;
        }

        /// <summary>
        /// Closes the dialog if it is open, closes the service client and clears the app folders.
        /// </summary>
        public void CloseForm()
        {
            if (Visible)
            {
                Close();
            }
            if (_client != null)
            {
                try
                {
                    _client.Close();
                }
                catch (Exception)
                {
                    _client.Abort();
                }
            }
            AppFolderManager.UninitAppFolders();
        }

        /// <summary>
        /// The package chosen with OK, or null.
        /// </summary>
        public LPZFile GetSelectedLPZ()
        {
            return _selectedLPZ;
        }

        /// <summary>
        /// The language chosen with OK, or null.
        /// </summary>
        public SupportedLanguage GetSelectedLanguage()
        {
            return _selectedLanguage;
        }

        /// <summary>
        /// Asks the service for the default language of a package.
        /// </summary>
        /// <param name="f">Package.</param>
        public SupportedLanguage GetDefaultLanguage(LPZFile f)
        {
            return Call("getDefaultLanguage", () => _client.getDefaultLanguage(f));
        }

        /// <summary>
        /// The outcome of the last service call.
        /// </summary>
        public OperationResult GetResult()
        {
            return _result;
        }

        /// <summary>
        /// Calls the service, keeps the outcome for GetResult and logs it. A service that can't be
        /// reached gives a failure with the RM text that says so. The call runs without the UI's
        /// SynchronizationContext: under Mono a synchronous WCF call that keeps it can wait for
        /// the blocked UI thread until it times out.
        /// </summary>
        private T Call<T>(string operation, Func<T> call)
        {
            T ret = default(T);
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                ret = call();
                _result = _client.GetResult();
            }
            catch (Exception ex)
            {
                BTLocalizerUtils.WriteLog(operation + ": " + ex.Message);
                _result = new OperationResult { Success = false, Message = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.serviceNotReachable") };
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
            BTLocalizerUtils.WriteLog(operation + ": " + (_result.Success ? "OK" : _result.Message));
            return ret;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether a package was chosen and unzipped.
        /// </summary>
        public bool LPZHasBeenSelected
        {
            get { return _lpzHasBeenSelected; }
        }

        /// <summary>
        /// Whether the dialog was closed without OK.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
        }

        #endregion

        #region Event handlers

        private void BTLocalizerGUI_Load(object sender, EventArgs e)
        {
            AppFolderManager.InitAppFolders();
            _client = new WCFServiceClient();
            List<SupportedLanguage> languages = Call("getLanguagesFromDevicesAndFWVersion", () => _client.getLanguagesFromDevicesAndFWVersion(_devices, _fwVersion));
            _statusLabel.Text = _result.Success ? string.Empty : _result.Message;
            foreach (SupportedLanguage language in languages ?? new List<SupportedLanguage>())
            {
                _languageComboBox.Items.Add(language);
                if (!string.IsNullOrEmpty(_languageID) && language.Id == _languageID)
                {
                    _languageComboBox.SelectedItem = language;
                }
            }
        }

        private void LanguageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SupportedLanguage language = (SupportedLanguage)_languageComboBox.SelectedItem;
            List<LPZFile> packages = Call("getLPZsFromLanguageDevicesANDFWVersion", () => _client.getLPZsFromLanguageDevicesANDFWVersion(language, _devices, _fwVersion));
            _statusLabel.Text = _result.Success ? string.Empty : _result.Message;
            _packagesListView.Items.Clear();
            foreach (LPZFile package in packages ?? new List<LPZFile>())
            {
                ListViewItem item = _packagesListView.Items.Add(new ListViewItem(new string[] { package.PackageName, package.PackageVersion }));
                item.Tag = package;
                item.Selected = !string.IsNullOrEmpty(_packageID) && package.PackageID == _packageID;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (_packagesListView.SelectedItems.Count == 0)
            {
                _statusLabel.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.selectPackage");
                return;
            }
            _okButton.Enabled = false;
            _cancelButton.Enabled = false;
            _statusLabel.Text = BTLocalizerUtils.RM.GetString("BTLocalizerGUI.saving");
            _worker.RunWorkerAsync(new object[] { _packagesListView.SelectedItems[0].Tag, _languageComboBox.SelectedItem });
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LPZFile package = (LPZFile)((object[])e.Argument)[0];
            AppFolderManager.CreateFolder(FolderType.tmpFolder);
            string tmpFolder = AppFolderManager.GetFolder(FolderType.tmpFolder);
            Call("SaveFilesInPath", () => _client.SaveFilesInPath(package, tmpFolder));
            if (_result.Success)
            {
                foreach (string lpz in Directory.GetFiles(tmpFolder, "*.lpz"))
                {
                    using (ZipArchive zip = ZipFile.OpenRead(lpz))
                    {
                        foreach (ZipArchiveEntry entry in zip.Entries)
                        {
                            string target = Path.Combine(_unzipPath, entry.FullName);
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            entry.ExtractToFile(target, true);
                        }
                    }
                }
            }
            e.Result = e.Argument;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _okButton.Enabled = true;
            _cancelButton.Enabled = true;
            if (e.Error != null)
            {
                BTLocalizerUtils.WriteLog(e.Error.ToString());
                _result = new OperationResult { Success = false, Message = e.Error.Message, StackTrace = e.Error.StackTrace };
            }
            if (!_result.Success)
            {
                _statusLabel.Text = _result.Message;
                return;
            }
            _selectedLPZ = (LPZFile)((object[])e.Result)[0];
            _selectedLanguage = (SupportedLanguage)((object[])e.Result)[1];
            _lpzHasBeenSelected = true;
            Close();
        }

        private void BTLocalizerGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_lpzHasBeenSelected)
            {
                _cancel = true;
            }
        }

        #endregion
    }
}
