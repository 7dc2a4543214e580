/*
 * Maps each FolderType to a Folder record holding its path and attribute, and creates, clears and
 * removes those folders on disk through BTUtil. The static dictionary is filled once by Init,
 * which GetFolder and InitAppFolders reach lazily; Init registers a single temporary folder under
 * the common application data directory. InitAppFolders empties temporary folders and creates
 * every folder the mask does not exclude, and UninitAppFolders empties temporary folders again.
 * CreateFolder and ClearFolder look entries up directly, so they expect Init to have run.
 */
namespace calravia.common.BTLocalizer.Managers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CalraVia.Core.Exceptions;
    using CalraVia.Core.Utils;
    using calravia.common.BTLocalizerGUI;

    /// <summary>
    /// Folder Class.
    /// </summary>
    internal class Folder
    {
        private string _path;
        private FolderAttribute _folderAttribute;
        private FolderType _folderType;

        public string Path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }

        internal FolderAttribute FolderAttribute
        {
            get
            {
                return _folderAttribute;
            }
            set
            {
                _folderAttribute = value;
            }
        }

        internal FolderType FolderType
        {
            get
            {
                return _folderType;
            }
            set
            {
                _folderType = value;
            }
        }

        /// <summary>
        /// Plain record: the constructor stores its arguments unchanged, and ToString returns the
        /// path, so a Folder shows as its path wherever it is formatted as text.
        /// </summary>
        public Folder(FolderType folderType, string path, FolderAttribute folderAttribute)
        {
            this._path = path;
            this._folderAttribute = folderAttribute;
            this._folderType = folderType;
        }

        public override string ToString()
        {
            return this._path;
        }
    }

    /// <summary>
    /// App Folder Manager Class.
    /// </summary>
    internal class AppFolderManager
    {
        /// <summary>
        /// Base Folder To Manage.
        /// </summary>
        private static string AppDataFolder_BTLocalization = null;
        
        /// <summary>
        /// Local Folder DB.
        /// </summary>
        private static Dictionary<FolderType, Folder> foldersDB = new Dictionary<FolderType, Folder>();

        /// <summary>
        /// Is Inited?
        /// </summary>
        private static bool inited = false;
        
        /// <summary>
        /// Threading lock.
        /// </summary>
        private static object plock = new object();

        /// <summary>
        /// Init AppFolderManager.
        /// </summary>
        private static void Init()
        {
            lock(plock)
            {
                // Another thread may have finished the setup while this one waited for the lock.
                if(inited)
                {
                    return;
                }
                // The base is CommonApplicationData, then Brand, then SoftwareNameWithVersion, and
                // the only folder registered is its tmp subfolder, marked temporary.
                AppDataFolder_BTLocalization = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppAttributes.Brand), AppAttributes.SoftwareNameWithVersion);
                Folder fld = new Folder(FolderType.tmpFolder, System.IO.Path.Combine(AppDataFolder_BTLocalization, "tmp"), FolderAttribute.temporary);
                // Dictionary.Add throws on a repeated key, so the inited check above is what stops
                // a second Init from failing here.
                foldersDB.Add(fld.FolderType, fld);
                inited = true;
            }
        }

        /// <summary>
        /// Get the Folder path From a Folder type
        /// </summary>
        /// <param name="folder">Folder type</param>
        /// <returns>Folder path</returns>
        public static string GetFolder(FolderType folder)
        {
            // The flag is read without the lock; a thread that races in here falls into Init,
            // which checks again under the lock.
            if(!inited)
            {
                Init();
            }
            // A folder type that was never registered throws KeyNotFoundException from the
            // indexer.
            return foldersDB[folder].Path;
        }

        /// <summary>
        /// Create a folder.
        /// </summary>
        /// <param name="folder">Folder type.</param>
        public static void CreateFolder(FolderType folder)
        {
            // Clearing runs first so any existing contents are removed before the folder is
            // created; if the clear fails, ClearFolder throws BTException and no folder is
            // created.
            ClearFolder(folder, BTUtil.DeleteOptions.DeleteRecursively);
            BTUtil.CreateFolder(foldersDB[folder].Path);
        }

        /// <summary>
        /// Clear Folder.
        /// </summary>
        /// <param name="folder">Folder type</param>
        /// <param name="opt">Delete Options</param>
        public static void ClearFolder(FolderType folder, BTUtil.DeleteOptions opt)
        {
            try
            {
                BTUtil.ClearFolder(foldersDB[folder].Path, opt);
            }
            catch
            {
                // Any failure from BTUtil.ClearFolder, including a missing dictionary entry,
                // becomes a BTException; its message comes from the resource manager when RM is
                // set, otherwise a fixed English text.
                if (BTLocalizerUtils.RM != null)
                {
                    throw new BTException(BTLocalizerUtils.RM.GetString("BTLocalizerGUI.cantCancelTmpDir"));
                }
                else
                {
                    throw new BTException("unable to delete folder");
                }
            }
        }

        /// <summary>
        /// Init App Folders.
        /// </summary>
        internal static void InitAppFolders()
        {
            InitAppFolders(0);
        }

        /// <summary>
        /// Init App Folders.
        /// </summary>
        /// <param name="FoldersToExclude">Folders To Exclude From Clear.</param>
        internal static void InitAppFolders(int FoldersToExclude)
        {
            if(!inited)
            {
                Init();
            }

            foreach(Folder fld in foldersDB.Values)
            {
                // A folder is skipped only when every bit of its type value is set in the mask:
                // with a type value of 4, a mask of 5 skips it and a mask of 2 does not. A type
                // whose value is 0 always matches and is always skipped.
                if((FoldersToExclude & (int)fld.FolderType) != (int)fld.FolderType)
                {
                    // Only temporary folders are emptied; every folder that is not excluded is
                    // then passed to BTUtil.CreateFolder, whether or not it was cleared.
                    if(fld.FolderAttribute == FolderAttribute.temporary)
                    {
                        try
                        {
                            BTUtil.ClearFolder(fld.Path, BTUtil.DeleteOptions.DeleteRecursively);
                        }
                        catch(System.Exception)
                        {
                            // A failed first clear is tried once more; an exception from this
                            // second attempt leaves the method, and the folder is not created.
                            BTUtil.ClearFolder(fld.Path, BTUtil.DeleteOptions.DeleteRecursively);
                        }
                    }
                    BTUtil.CreateFolder(fld.Path);
                }
            }
        }

        /// <summary>
        /// Uninit App Folders.
        /// </summary>
        internal static void UninitAppFolders()
        {
            // Init is not called here: before Init has run the dictionary is empty and nothing is
            // cleared. Temporary folders are wiped, but their entries stay registered.
            foreach(Folder fld in foldersDB.Values)
            {
                if(fld.FolderAttribute == FolderAttribute.temporary)
                {
                    BTUtil.ClearFolder(fld.Path, BTUtil.DeleteOptions.DeleteRecursively);
                }
            }
        }
    }	
}
