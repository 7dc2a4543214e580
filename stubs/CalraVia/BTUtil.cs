// Stand-in for CalraVia.Core's BTUtil: the maker's library can't be had.
namespace CalraVia.Core.Utils
{
    using System.IO;

    /// <summary>
    /// Folder utilities.
    /// </summary>
    public static class BTUtil
    {
        /// <summary>
        /// How a folder is cleared.
        /// </summary>
        public enum DeleteOptions
        {
            /// <summary>
            /// Subfolders are deleted with their contents.
            /// </summary>
            DeleteRecursively
        }

        /// <summary>
        /// Deletes the contents of a folder; a missing folder is left as it is.
        /// </summary>
        /// <param name="path">Folder.</param>
        /// <param name="options">Delete options.</param>
        public static void ClearFolder(string path, DeleteOptions options)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path))
            {
                File.Delete(file);
            }
            foreach (string folder in Directory.GetDirectories(path))
            {
                Directory.Delete(folder, options == DeleteOptions.DeleteRecursively);
            }
        }

        /// <summary>
        /// Creates a folder and its parents when missing.
        /// </summary>
        /// <param name="path">Folder.</param>
        public static void CreateFolder(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
