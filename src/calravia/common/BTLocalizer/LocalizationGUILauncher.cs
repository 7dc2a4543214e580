/*
 * Exposes the localizer dialog to COM and .NET callers, then answers queries about what the user
 * picked in it. Every ShowDialog and ShowDialogCancelButton overload fills in defaults and ends in
 * one of two methods. Those two build a new BTLocalizerGUI, size and title it, and show it
 * modally. The form stays in the GUI field after it closes, so the query methods read the
 * selection, the cancel flag and the result from the last dialog shown. All queries except
 * CloseForm and getDefaultLanguageCOM need a ShowDialog call first, because GUI is null until
 * then.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BTLocalizerGUI.LocalizerWCF;
using CalraVia.GUI.Template.v2;
using System.Collections.Generic;
using System.ServiceModel;


namespace calravia.common.BTLocalizer
{
    /// <summary>
    /// The fixed Guid gives this COM class a stable CLSID across builds.
    /// </summary>
    [Guid("08D41E46-B45D-4154-A17D-AB78C85D3BF8")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class LocalizationGUILauncher : ILocalizationGUILauncher
    {
        /// <summary>
        /// Null until the first ShowDialog variant runs. After that it holds the last created form,
        /// even once that form has been closed.
        /// </summary>
        BTLocalizerGUI GUI;

        public LocalizationGUILauncher()
        {
        }

        public void ShowDialog(string brandCode, string title, int width, int height, String deviceCodes, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            // Empty package and language IDs are passed on, as every overload without those
            // parameters does.
            ShowDialog(brandCode, title, width, height, deviceCodes, string.Empty, string.Empty, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
        }

        public void ShowDialog(string brandCode, string title, int width, int height, String deviceCodes, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            // deviceCodes must be non-null. "A|B" becomes two devices with codes "A" and "B", and
            // an empty string still yields one device with an empty code.
            List<Device> devices = new List<Device>();
            foreach (string s in deviceCodes.Split('|'))
            {
                Device d = new Device();
                d.Code = s;
                devices.Add(d);
            }
            // Passing a null parent makes Form.ShowDialog use the currently active window as
            // owner, and the theme parser is passed as null.
            ShowDialog(null, brandCode, title, null, width, height, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
        }

        /// <summary>
        /// The ComVisible(false) overloads take .NET types such as IWin32Window, List&lt;Device&gt;
        /// and BTThemeParser. They are not exposed through the COM class interface.
        /// </summary>
        [ComVisible(false)]
        public void ShowDialog(string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            ShowDialog(null, brandCode, title, parentWindow, width, height, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
        }

        [ComVisible(false)]
        public void ShowDialog(BTThemeParser themeParser, string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            ShowDialog(themeParser, brandCode, title, parentWindow, width, height, devices, string.Empty, string.Empty, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
        }

        [ComVisible(false)]
        public void ShowDialog(string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            ShowDialog(null, brandCode, title, parentWindow, width, height, devices, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
        }

        [ComVisible(false)]
        public void ShowDialog(BTThemeParser themeParser, string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath)
        {
            // Each call disposes and replaces the previous form, so later queries read only the
            // most recently shown dialog.
            if(GUI != null)
                GUI.Dispose();
            GUI = new BTLocalizerGUI(themeParser, brandCode, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath);
            GUI.StartPosition = FormStartPosition.CenterParent;
            GUI.Size = new System.Drawing.Size(width, height);
            GUI.Text = title;
            // ShowDialog blocks until the form closes. The form is not disposed here, so its state
            // stays readable through the query methods.
            GUI.ShowDialog(parentWindow);
        }

        [ComVisible(false)]
        public void ShowDialogCancelButton(string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel)
        {
            ShowDialogCancelButton(null, brandCode, title, parentWindow, width, height, devices, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath, showCancel);
        }

        /// <summary>
        /// Follows the same steps as the ShowDialog path, including disposing any previous form,
        /// but uses the constructor overload that takes showCancel.
        /// </summary>
        [ComVisible(false)]
        public void ShowDialogCancelButton(BTThemeParser themeParser, string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel)
        {
            if(GUI != null)
                GUI.Dispose();
            GUI = new BTLocalizerGUI(themeParser, brandCode, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath, showCancel);
            GUI.StartPosition = FormStartPosition.CenterParent;
            GUI.Size = new System.Drawing.Size(width, height);
            GUI.Text = title;
            GUI.ShowDialog(parentWindow);
        }

        [ComVisible(false)]
        public void ShowDialogCancelButton(string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel)
        {
            ShowDialogCancelButton(null, brandCode, title, parentWindow, width, height, devices, packageID, languageID, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath, showCancel);
        }

        [ComVisible(false)]
        public void ShowDialogCancelButton(BTThemeParser themeParser, string brandCode, string title, IWin32Window parentWindow, int width, int height, List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel)
        {
            ShowDialogCancelButton(themeParser, brandCode, title, parentWindow, width, height, devices, string.Empty, string.Empty, fwVersion, unzipPath, themeZipWorkingFolder, GUIlanguage, clientLogPath, showCancel);
        }

        public bool IsBusy()
        {
            // Like the other queries that read GUI, this one needs a prior ShowDialog call.
            return GUI.IsBusy();
        }

        public bool HasBeenSelectedLPZ()
        {
            return GUI.LPZHasBeenSelected;
        }

        public void CloseForm()
        {
            // The null check makes this callable before any dialog was shown, in which case it
            // does nothing.
            if(GUI != null)
                GUI.CloseForm();
        }

        [ComVisible(false)]
        public LPZFile getSelectedLPZ()
        {
            return GUI.GetSelectedLPZ();
        }

        public LPZFileCOM getSelectedLPZCOM()
        {
            // If GetSelectedLPZ returns null, the wrapper comes back with all fields null rather
            // than being null itself.
            return new LPZFileCOM(GUI.GetSelectedLPZ());
        }

        [ComVisible(false)]
        public SupportedLanguage getSelectedLanguage()
        {
            return GUI.GetSelectedLanguage();
        }

        public SupportedLanguageCOM getSelectedLanguageCOM()
        {
            // A null selected language likewise gives a wrapper with all fields null.
            return new SupportedLanguageCOM(GUI.GetSelectedLanguage());
        }

        public SupportedLanguage getDefaultLanguage(LPZFile f)
        {
            // Unlike the COM variant, this delegates to the form and so needs a prior ShowDialog.
            return GUI.GetDefaultLanguage(f);
        }

        public SupportedLanguageCOM getDefaultLanguageCOM(LPZFileCOM f)
        {
            // Works from the flattened string alone and never touches GUI, so it can be called
            // before any dialog is shown. f must be non-null.
            return f.getDefaultLanguage();
        }

        public bool Cancel()
        {
            return GUI.Cancel;
        }

        public OperationResult GetResult()
        {
            return GUI.GetResult();
        }

    }
}
