/*
 * Standalone entry point that shows the localizer form twice in a row with the same fixed device,
 * firmware, paths and language, without going through LocalizationGUILauncher.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTLocalizerGUI.LocalizerWCF;

namespace calravia.common.BTLocalizer
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Building the list by hand gives the same result LocalizationGUILauncher produces
            // from a one-code device string.
            Device d = new Device();
            d.Code = "349140";
            List<Device> devs = new List<Device>();
            devs.Add(d);

            string fw = "02";
            string unzipPath = @"c:\temp";
            string themeZipWorkingFolder = @"c:\temp";
            string guiLanguage = "it";


            BTLocalizerGUI GUI = new BTLocalizerGUI("Calberix", devs, null, null, fw, unzipPath, themeZipWorkingFolder, guiLanguage, @"C:\temp",true);
             GUI.ShowDialog();

             // ShowDialog is modal, so this second form is created only after the first one is
             // closed.
             GUI = new BTLocalizerGUI("Calberix", devs, null, null, fw, unzipPath, themeZipWorkingFolder, guiLanguage, @"C:\temp",true);
            GUI.ShowDialog();
        }
    }
}
