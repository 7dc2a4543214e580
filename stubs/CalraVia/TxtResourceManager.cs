// Stand-in for CalraVia.Core's TxtResourceManager: the maker's library can't be had.
namespace CalraVia.Core.Resources
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Texts read from a plain "key=value" text file.
    /// </summary>
    public class TxtResourceManager
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        /// <summary>
        /// Reads the texts of a file, one "key=value" a line.
        /// </summary>
        /// <param name="filePath">Text file.</param>
        public TxtResourceManager(string filePath)
        {
            foreach (string line in File.ReadAllLines(filePath))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    _texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Gets the text of a key.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <returns>The text, or null when the key is missing.</returns>
        public string GetString(string key)
        {
            string text;
            return _texts.TryGetValue(key, out text) ? text : null;
        }
    }
}
