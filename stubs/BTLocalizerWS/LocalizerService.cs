// Stand-in for the language-package service (BTLocalizerWS) that BTLocalizerGUI's WCF proxy calls.
namespace BTLocalizerWS
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using BTLocalizerGUI.LocalizerWCF;

    /// <summary>
    /// Serves the packages of a folder: each subfolder holding package.xml (an LPZFile as
    /// DataContractSerializer writes it) and the package's files.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class LocalizerService : IWCFService
    {
        private readonly string _lpzFolder;
        private readonly DataContractSerializer _serializer = new DataContractSerializer(typeof(LPZFile));
        private List<LPZFile> _lpzs;
        private bool _immediateUpdate;
        private OperationResult _result = new OperationResult { Success = true };

        /// <summary>
        /// Serves the packages of a folder.
        /// </summary>
        /// <param name="lpzFolder">Folder of the packages.</param>
        public LocalizerService(string lpzFolder)
        {
            _lpzFolder = Path.GetFullPath(lpzFolder);
        }

        #region Operations

        /// <summary>
        /// True: the folder is read again at every call.
        /// </summary>
        public void setImmediateUpdate(bool value)
        {
            Run(() => _immediateUpdate = value);
        }

        /// <summary>
        /// Writes the package's files as &lt;PackageID&gt;_&lt;PackageVersion&gt;.lpz, a zip, into path.
        /// </summary>
        public List<FileForDevice> SaveFilesInPath(LPZFile f, string path)
        {
            return Run(() =>
            {
                LPZFile package = Find(f);
                using (FileStream stream = File.Create(Path.Combine(path, package.PackageID + "_" + package.PackageVersion + ".lpz")))
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    foreach (string file in Directory.GetFiles(package.Path).Where(x => Path.GetFileName(x) != "package.xml"))
                    {
                        zip.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                }
                return package.FilesForDevice;
            });
        }

        /// <summary>
        /// The distinct languages, by Id, of the packages for the devices and firmware version.
        /// </summary>
        public List<SupportedLanguage> getLanguagesFromDevicesAndFWVersion(List<Device> deviceList, string fwVersion)
        {
            return Run(() => Matching(deviceList, fwVersion).SelectMany(p => p.SupportedLanguages).GroupBy(l => l.Id).Select(g => g.First()).ToList());
        }

        /// <summary>
        /// Every package; with noUnicode the unicode range lists come back empty.
        /// </summary>
        public List<LPZFile> getLPZs(bool noUnicode)
        {
            return Run(() => Packages.Select(p => noUnicode ? WithoutUnicode(p) : p).ToList());
        }

        /// <summary>
        /// The newest version of each package id that has a file for the firmware version.
        /// </summary>
        public List<LPZFile> getLatestLPZs(string fwVersion)
        {
            return Run(() => Packages.Where(p => p.FilesForDevice.Any(d => d.Version == fwVersion)).GroupBy(p => p.PackageID)
                .Select(g => g.OrderByDescending(p => new Version(p.PackageVersion)).First()).ToList());
        }

        /// <summary>
        /// The package with that id and version, or null.
        /// </summary>
        public LPZFile getLPZ(string packageID, string version)
        {
            return Run(() => Packages.FirstOrDefault(p => p.PackageID == packageID && p.PackageVersion == version));
        }

        /// <summary>
        /// The package with the id of f among those for the language, devices and firmware version.
        /// </summary>
        public LPZFile GetLPZFromLanguageDevicesANDFWVersion(SupportedLanguage l, List<Device> devices, LPZFile f, string version)
        {
            return Run(() => Matching(l, devices, version).FirstOrDefault(p => p.PackageID == f.PackageID));
        }

        /// <summary>
        /// Packages that list every device and have a file for the firmware version.
        /// </summary>
        public List<LPZFile> getLPZsFromDevicesANDFWVersion(List<Device> deviceList, string fwVersion)
        {
            return Run(() => Matching(deviceList, fwVersion));
        }

        /// <summary>
        /// Packages for the devices and firmware version that support the language.
        /// </summary>
        public List<LPZFile> getLPZsFromLanguageDevicesANDFWVersion(SupportedLanguage lang, List<Device> deviceList, string fwVersion)
        {
            return Run(() => Matching(lang, deviceList, fwVersion));
        }

        /// <summary>
        /// The folder of the packages.
        /// </summary>
        public string getLPZPath()
        {
            return Run(() => _lpzFolder);
        }

        /// <summary>
        /// Whether the list has the same ids and versions as the folder now.
        /// </summary>
        public bool isUpToDateLPZLists(List<LPZFile> list)
        {
            Func<IEnumerable<LPZFile>, string> versions = packages => string.Join("|", packages.Select(p => p.PackageID + ";" + p.PackageVersion).OrderBy(x => x));
            return Run(() => versions(list) == versions(ReadFolder()));
        }

        /// <summary>
        /// The language of the package whose Default is "1".
        /// </summary>
        public SupportedLanguage getDefaultLanguage(LPZFile f)
        {
            return Run(() => Find(f).SupportedLanguages.FirstOrDefault(l => l.Default == "1"));
        }

        /// <summary>
        /// The outcome of the last call.
        /// </summary>
        public OperationResult GetResult()
        {
            return _result;
        }

        /// <summary>
        /// The number of packages.
        /// </summary>
        public int getNumberOfLPZ()
        {
            return Run(() => Packages.Count);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The packages, read again at every call when immediate update is on.
        /// </summary>
        private List<LPZFile> Packages
        {
            get
            {
                if (_lpzs == null || _immediateUpdate)
                {
                    _lpzs = ReadFolder();
                }
                return _lpzs;
            }
        }

        private List<LPZFile> ReadFolder()
        {
            List<LPZFile> packages = new List<LPZFile>();
            foreach (string folder in Directory.GetDirectories(_lpzFolder).OrderBy(x => x))
            {
                string xml = Path.Combine(folder, "package.xml");
                if (File.Exists(xml))
                {
                    using (FileStream stream = File.OpenRead(xml))
                    {
                        LPZFile package = (LPZFile)_serializer.ReadObject(stream);
                        package.Path = folder;
                        packages.Add(package);
                    }
                }
            }
            return packages;
        }

        /// <summary>
        /// Runs an operation and keeps its outcome for GetResult.
        /// </summary>
        private T Run<T>(Func<T> operation)
        {
            try
            {
                T ret = operation();
                _result = new OperationResult { Success = true };
                return ret;
            }
            catch (Exception ex)
            {
                _result = new OperationResult { Success = false, Message = ex.Message, StackTrace = ex.StackTrace };
                return default(T);
            }
        }

        /// <summary>
        /// The package on disk with the id and version of f.
        /// </summary>
        private LPZFile Find(LPZFile f)
        {
            return Packages.First(p => p.PackageID == f.PackageID && p.PackageVersion == f.PackageVersion);
        }

        /// <summary>
        /// Packages that list every requested device and have a file for the firmware version.
        /// </summary>
        private List<LPZFile> Matching(List<Device> devices, string fwVersion)
        {
            return Packages.Where(p => devices.All(d => p.Devices.Any(x => x.Code == d.Code)) && p.FilesForDevice.Any(x => x.Version == fwVersion)).ToList();
        }

        private List<LPZFile> Matching(SupportedLanguage language, List<Device> devices, string fwVersion)
        {
            return Matching(devices, fwVersion).Where(p => p.SupportedLanguages.Any(l => l.Id == language.Id)).ToList();
        }

        /// <summary>
        /// A copy of the package whose unicode range lists are empty.
        /// </summary>
        private LPZFile WithoutUnicode(LPZFile package)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                _serializer.WriteObject(stream, package);
                stream.Position = 0;
                LPZFile copy = (LPZFile)_serializer.ReadObject(stream);
                copy.UnicodeRangeList = new List<string>();
                copy.SupportedLanguages.ForEach(l => l.UnicodeRange = new List<string>());
                return copy;
            }
        }

        #endregion
    }
}
