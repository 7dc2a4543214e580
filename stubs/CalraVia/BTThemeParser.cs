// Stand-in for CalraVia.GUI.Template.v2's BTThemeParser: the maker's library can't be had.
namespace CalraVia.GUI.Template.v2
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Applies a theme to forms: colours read from theme.txt ("BackColor=..." and
    /// "ForeColor=..." lines) in the theme's working folder.
    /// </summary>
    public class BTThemeParser
    {
        /// <summary>
        /// Applies the theme found in the working folder to a form; nothing changes when there is none.
        /// </summary>
        /// <param name="form">Form to theme.</param>
        /// <param name="workingFolder">Folder the theme zip was unpacked in.</param>
        public void ApplyTheme(Form form, string workingFolder)
        {
            string themeFile = Path.Combine(workingFolder ?? string.Empty, "theme.txt");
            if (!File.Exists(themeFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(themeFile))
            {
                string[] pair = line.Split('=');
                if (pair[0] == "BackColor")
                {
                    form.BackColor = ColorTranslator.FromHtml(pair[1].Trim());
                }
                else if (pair[0] == "ForeColor")
                {
                    form.ForeColor = ColorTranslator.FromHtml(pair[1].Trim());
                }
            }
        }
    }
}
