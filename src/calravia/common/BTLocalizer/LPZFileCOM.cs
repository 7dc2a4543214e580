/*
 * Flattens a service-side LPZFile into plain strings that COM clients can read. Scalar fields are
 * copied, and each list is joined into one '|'-separated string. Each language entry is further
 * packed as ';'-separated fields, which getDefaultLanguage later splits back by position into a
 * SupportedLanguageCOM. Every setter lets a caller replace a string directly, so that parsing
 * works on whatever value was assigned last.
 */
using System;
using System.Collections.Generic;
using BTLocalizerGUI.LocalizerWCF;
using System.Runtime.InteropServices;

namespace calravia.common.BTLocalizer
{
    /// <summary>
    /// AutoDual exposes the public properties and methods to COM through a dual class interface, so
    /// clients can use both early and late binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class LPZFileCOM
    {
        private string _path;
        private string _packageID;
        /// <summary>
        /// Joined language descriptions, one per SupportedLanguage, in the seven-field layout built
        /// by getSupportedLanguageDescription.
        /// </summary>
        private string _suppLangs;
        private string _packageName;
        private string _packageVersion;
        private string _unicodeRanges;
        private string _devices;
        private string _filesForDevice;

        public LPZFileCOM()
        {
        }

        /// <summary>
        /// A null f leaves every field null. Otherwise all four lists must be non-null, because
        /// foreach over a null list throws.
        /// </summary>
        public LPZFileCOM(LPZFile f)
        {
            if (f != null)
            {
                _path = f.Path;
                _packageID = f.PackageID;
                _packageName = f.PackageName;
                _packageVersion = f.PackageVersion;
                _suppLangs = string.Empty;
                foreach (SupportedLanguage sl in f.SupportedLanguages)
                {
                    // The first piece goes in without a separator and later ones get a leading
                    // '|', so languages A and B give "A|B". If the first description is empty the
                    // string stays empty, so the next one is also added without a separator.
                    if (string.Compare(string.Empty, _suppLangs) == 0)
                        _suppLangs += getSupportedLanguageDescription(sl);
                    else
                        _suppLangs += "|" + getSupportedLanguageDescription(sl);
                }
                _unicodeRanges = string.Empty;
                foreach (string unicodeRange in f.UnicodeRangeList)
                {
                    if (string.Compare(string.Empty, _unicodeRanges) == 0)
                        _unicodeRanges += unicodeRange;
                    else
                        _unicodeRanges += "|" + unicodeRange;
                }
                _devices = string.Empty;
                foreach (Device d in f.Devices)
                {
                    if (string.Compare(string.Empty, _devices) == 0)
                        _devices += getDeviceDescription(d);
                    else
                        _devices += "|" + getDeviceDescription(d);
                }
                _filesForDevice = string.Empty;
                // Each entry becomes "Name;Version", so two files give e.g. "n1;v1|n2;v2".
                foreach (FileForDevice fd in f.FilesForDevice)
                {
                    if (string.Compare(string.Empty, _filesForDevice) == 0)
                        _filesForDevice += getFileForDeviceDescription(fd);
                    else
                        _filesForDevice += "|" + getFileForDeviceDescription(fd);
                }
            }
        }

        public string FilesForDevice
        {
            get { return _filesForDevice; }
            set { _filesForDevice = value; }
        }

        public string Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }	


        public string UnicodeRanges
        {
            get { return _unicodeRanges; }
            set { _unicodeRanges = value; }
        }
        
        public string PackageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }
        
        public string PackageVersion
        {
            get { return _packageVersion; }
            set { _packageVersion = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string SupportedLanguages
        {
            get { return _suppLangs; }
            set { _suppLangs = value; }
        }

        public string PackageID
        {
            get { return _packageID; }
            set { _packageID = value; }
        }

        /// <summary>
        /// Returns the first entry whose second field is exactly "1". It returns null when the
        /// string is null or empty, or when no entry matches. Fields are read by position, so a
        /// matched entry needs at least seven ';'-separated parts, and a field value containing ';'
        /// or '|' would shift them.
        /// </summary>
        public SupportedLanguageCOM getDefaultLanguage()
        {
            SupportedLanguageCOM ret = null;
            if (!string.IsNullOrEmpty(_suppLangs))
            {
                string[] descriptions = _suppLangs.Split('|');
                string[] tokens;
                foreach (string s in descriptions)
                {
                    tokens = s.Split(';');
                    if (string.Compare(tokens[1], "1") == 0)
                    {
                        // The token order is Id, Default, FontPc, DimFontPC, Direction, Order,
                        // UnicodeRange, so the indices are reordered here to fit the constructor's
                        // parameter order.
                        ret = new SupportedLanguageCOM(tokens[0], tokens[1], tokens[2], tokens[6], tokens[4], tokens[5], tokens[3]);
                        break;
                    }
                }
            }
            return ret;
        }

        private string getDeviceDescription(Device d)
        {
            return d.Code;
        }

        private string getFileForDeviceDescription(FileForDevice f)
        {
            return f.Name + ";" + f.Version;
        }

        private string getSupportedLanguageDescription(SupportedLanguage l)
        {
            // This field order fixes the token indices that getDefaultLanguage reads back, so
            // changing one means changing the other.
            return l.Id + ";" + l.Default + ";" + l.FontPc + ";" + l.DimFontPC + ";" + l.Direction + ";" + l.Order + ";" + BTLocalizerUtils.getUnicodeRangeDescription(l.UnicodeRange);
        }

        private string getUnicodeRangeDescription(List<string> uranges)
        {
            string ret = string.Empty;
            foreach (string unicodeRange in uranges)
            {
                if (string.Compare(ret, string.Empty) == 0)
                    ret += unicodeRange;
                else
                    ret += ":" + unicodeRange;
            }
            return ret;
        }

    }
}
