using CalraVia.GUI.Template.v2;
using System;
using System.Collections.Generic;
using BTLocalizerGUI;
using BTLocalizerGUI.LocalizerWCF;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace calravia.common.BTLocalizer
{
    /// <summary>
    /// Interface valid to interoperate with COM
    /// </summary>
    [Guid("9352FCC4-2DE9-424f-AD2E-2538021F2521")]
    public interface ILocalizationGUILauncher
    {
        /// <summary>
        /// Default dialog with one device and language selected
        /// </summary>
        /// <param name="brandCode">brand code</param>
        /// <param name="title">title of dialogue</param>
        /// <param name="width">widht of dialogue</param>
        /// <param name="height">height of dialogue</param>
        /// <param name="deviceCodes">codes of the devices</param>
        /// <param name="packageID">it is the code of the package</param>
        /// <param name="languageID">id of language eg. IT</param>
        /// <param name="fwVersion">version of fw of the device</param>
        /// <param name="unzipPath">the path in which the file is unzipped</param>
        /// <param name="themeZipWorkingFolder">working folder of the theme zip</param>
        /// <param name="GUIlanguage">if null use language of pc, else set language of GUI</param>
        /// <param name="clientLogPath">here will be written the client's logs</param>
        void ShowDialog(String brandCode, String title, int width, int height,
            String deviceCodes, String packageID, String languageID, String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath);

        /// <summary>
        /// Dialog that requires only the selection of the device
        /// </summary>
        /// <param name="brandCode">brand code</param>
        /// <param name="title">title of dialogue</param>
        /// <param name="width">widht of dialogue</param>
        /// <param name="height">height of dialogue</param>
        /// <param name="deviceCodes">codes of the devices</param>
        /// <param name="fwVersion">version of fw of the device</param>
        /// <param name="unzipPath">the path in which the file is unzipped</param>
        /// <param name="themeZipWorkingFolder">working folder of the theme zip</param>
        /// <param name="GUIlanguage">if null use language of pc, else set language of GUI</param>
        /// <param name="clientLogPath">here will be written the client's logs</param>
        void ShowDialog(String brandCode, String title, int width, int height,
            String deviceCodes, String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath);

        /// <summary>
        /// Default dialog with one device and language selected
        /// </summary>
        /// <param name="brandCode">brand code</param>
        /// <param name="title">title of dialogue</param>
        /// <param name="parentWindow"> the parent window reference in ordder to modalize the child</param>
        /// <param name="width">widht of dialogue</param>
        /// <param name="height">height of dialogue</param>
        /// <param name="devices">list of the devices</param>
        /// <param name="packageID">it is the code of the package</param>
        /// <param name="languageID">id of language eg. IT</param>
        /// <param name="fwVersion">version of fw of the device</param>
        /// <param name="unzipPath">the path in which the file is unzipped</param>
        /// <param name="themeZipWorkingFolder">working folder of the theme zip</param>
        /// <param name="GUIlanguage">if null use language of pc, else set language of GUI</param>
        /// <param name="clientLogPath">here will be written the client's logs</param>
        [ComVisible(false)]
        void ShowDialog(BTThemeParser themeParser, String brandCode, String title, IWin32Window parentWindow, 
            int width, int height, List<Device> devices,
            String packageID, String languageID, String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath);

        /// <summary>
        /// Dialog that requires only the selection of the device
        /// </summary>
        /// <param name="brandCode">brand code</param>
        /// <param name="title">title of dialogue</param>
        /// <param name="parentWindow"> the parent window reference in ordder to modalize the child</param>
        /// <param name="width">widht of dialogue</param>
        /// <param name="height">height of dialogue</param>
        /// <param name="devices">list of the devices</param>
        /// <param name="fwVersion">version of fw of the device</param>
        /// <param name="unzipPath">the path in which the file is unzipped</param>
        /// <param name="themeZipWorkingFolder">working folder of the theme zip</param>
        /// <param name="GUIlanguage">if null use language of pc, else set language of GUI</param>
        /// <param name="clientLogPath">here will be written the client's logs</param>
        [ComVisible(false)]
        void ShowDialog(BTThemeParser themeParser, String brandCode, String title, IWin32Window parentWindow, int width, int height, List<Device> devices,
            String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath);
        /// <summary>
        /// Cancel the process under execution
        /// </summary>
        /// <returns></returns>
        bool Cancel();

        /// <summary>
        /// Check if there is a process already under execution
        /// </summary>
        /// <returns>true if the process is already under execution</returns>
        bool IsBusy();

        /// <summary>
        /// Checke whether a LPZFile has been selected
        /// </summary>
        /// <returns></returns>
        bool HasBeenSelectedLPZ();
           
        /// <summary>
        /// Utilizzata al posto della dispose
        /// </summary>
        void CloseForm();
        /// <summary>
        /// Get the info file (LPZ) selected
        /// </summary>
        /// <returns>The file info selected by the user</returns>
        LPZFileCOM getSelectedLPZCOM();

        /// <summary>
        /// Get the language selected
        /// </summary>
        /// <returns>The language selected by the user</returns>
        SupportedLanguageCOM getSelectedLanguageCOM();

        /// <summary>
        /// Get the default language of LPZFile f
        /// </summary>
        /// <param name="f">The LPZFile for which get the default language</param>
        /// <returns>The default language of LPZFile f</returns>
        SupportedLanguageCOM getDefaultLanguageCOM(LPZFileCOM f);

        /// <summary>
        /// Get the info file (LPZ) selected
        /// </summary>
        /// <returns>The file info selected by the user</returns>
        [ComVisible(false)]
        LPZFile getSelectedLPZ();

        /// <summary>
        /// Get the language selected
        /// </summary>
        /// <returns>The language selected by the user</returns>
        [ComVisible(false)]
        SupportedLanguage getSelectedLanguage();

        /// <summary>
        /// Get the default language of LPZFile f
        /// </summary>
        /// <param name="f">The LPZFile for which get the default language</param>
        /// <returns>The default language of LPZFile f</returns>
        [ComVisible(false)]
        SupportedLanguage getDefaultLanguage(LPZFile f);


        /// <summary>
        /// Reports how the operation ended, using the service's own OperationResult type, so it is
        /// hidden from COM like the other members below that take a List, a window handle or
        /// service types. The interface has a fixed Guid and COM clients bind to its method order,
        /// so new members go after the last one and existing ones are never reordered or removed.
        /// </summary>
        [ComVisible(false)]
        OperationResult GetResult();



        /// <summary>
        /// Takes the same choices as the COM overload with deviceCodes, but the devices come as a
        /// Device list and the dialog is modal to parentWindow. No BTThemeParser is passed.
        /// packageID and languageID come in with the devices and fwVersion.
        /// </summary>
        [ComVisible(false)]
        void ShowDialog(string brandCode, string title, IWin32Window parentWindow, int width, int height,
           List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath,
           string themeZipWorkingFolder, string GUIlanguage, string clientLogPath);

        /// <summary>
        /// Device-only variant without a theme parser: no packageID or languageID is passed, so
        /// nothing about the package or language is fixed by the caller.
        /// </summary>
        [ComVisible(false)]
        void ShowDialog(string brandCode, string title, IWin32Window parentWindow, int width, int height,
           List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath);

        /// <summary>
        /// Mirrors the ShowDialog overload with the same leading parameters; showCancel is the only
        /// addition and decides whether the dialog offers a cancel button. Keep each pair in step
        /// when a parameter is added to one of them.
        /// </summary>
        [ComVisible(false)]
        void ShowDialogCancelButton(BTThemeParser themeParser, String brandCode, String title, IWin32Window parentWindow,
            int width, int height, List<Device> devices,
            String packageID, String languageID, String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel);

        /// <summary>
        /// Cancel-button variant of the device-only dialog with a theme parser; no package or
        /// language is passed in.
        /// </summary>
        [ComVisible(false)]
        void ShowDialogCancelButton(BTThemeParser themeParser, String brandCode, String title, IWin32Window parentWindow, int width, int height, List<Device> devices,
            String fwVersion, String unzipPath, String themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel);

        /// <summary>
        /// Cancel-button variant without a theme parser, with package and language passed in
        /// alongside the Device list.
        /// </summary>
        [ComVisible(false)]
        void ShowDialogCancelButton(string brandCode, string title, IWin32Window parentWindow, int width, int height,
           List<Device> devices, string packageID, string languageID, string fwVersion, string unzipPath,
           string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel);

        /// <summary>
        /// Cancel-button variant without a theme parser that needs only the devices and fwVersion.
        /// </summary>
        [ComVisible(false)]
        void ShowDialogCancelButton(string brandCode, string title, IWin32Window parentWindow, int width, int height,
           List<Device> devices, string fwVersion, string unzipPath, string themeZipWorkingFolder, string GUIlanguage, string clientLogPath, bool showCancel);
    }
}
