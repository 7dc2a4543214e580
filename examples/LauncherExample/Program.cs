namespace LauncherExample
{
    using System;
    using System.Reflection;
    using BTLocalizerGUI.LocalizerWCF;
    using calravia.common.BTLocalizer;

    /// <summary>
    /// Opens the localization dialog the way a COM caller does and prints what was chosen.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Argument: '|'-separated device codes (default 349140); the firmware version is "02".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LocalizationGUILauncher launcher = new LocalizationGUILauncher();
            launcher.ShowDialog("Calberix", "Language packages", 480, 360, args.Length > 0 ? args[0] : "349140", "02", "unzipped", "theme", null, "logs");
            Console.WriteLine("HasBeenSelectedLPZ: " + launcher.HasBeenSelectedLPZ());
            Console.WriteLine("Cancel: " + launcher.Cancel());
            Print("GetResult", launcher.GetResult());
            LPZFileCOM lpz = launcher.getSelectedLPZCOM();
            Print("SelectedLPZ", lpz);
            Print("SelectedLanguage", launcher.getSelectedLanguageCOM());
            Print("DefaultLanguage", launcher.getDefaultLanguageCOM(lpz));
            launcher.CloseForm();
        }

        /// <summary>
        /// Prints the public properties of an object, one a line.
        /// </summary>
        private static void Print(string name, object o)
        {
            if (o == null)
            {
                Console.WriteLine(name + ": none");
                return;
            }
            foreach (PropertyInfo property in o.GetType().GetProperties())
            {
                Console.WriteLine(name + "." + property.Name + ": " + property.GetValue(o));
            }
        }
    }
}
