/*
 * Checks the data and folder rules behind the dialog. LPZFileCOM must turn an LPZFile's lists into
 * delimited strings and return the language marked "1" as the default. BTLocalizerUtils must join
 * unicode ranges with colons. AppFolderManager must build the tmp folder path from
 * AppAttributes.Brand and empty that folder on init, on create and on uninit. The folder test
 * writes to the real CommonApplicationData folder.
 */
namespace BTLocalizerGUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using BTLocalizerGUI.LocalizerWCF;
    using calravia.common.BTLocalizer;
    using calravia.common.BTLocalizer.Managers;
    using calravia.common.BTLocalizerGUI;
    using Xunit;

    /// <summary>
    /// The rules the dialog's jobs rest on: the COM wrappers, the unicode range text and the app folders.
    /// </summary>
    public class RulesTests
    {
        private static SupportedLanguage Language(string id, string isDefault, string font, string direction, params string[] ranges)
        {
            // DimFontPC is the id length and Order is the id, so expected strings can be derived:
            // "IT" gives "2" and "ARA" gives "3".
            return new SupportedLanguage { Id = id, Default = isDefault, FontPc = font, DimFontPC = id.Length.ToString(), Direction = direction, Order = id, UnicodeRange = ranges.ToList() };
        }

        private static LPZFile Package(params SupportedLanguage[] languages)
        {
            // A fixed package with two devices, two files and two ranges; only the languages vary
            // between tests.
            return new LPZFile
            {
                PackageID = "P1",
                Devices = new List<Device> { new Device { Code = "349140" }, new Device { Code = "349141" } },
                FilesForDevice = new List<FileForDevice> { new FileForDevice { Name = "a.lng", Version = "01" }, new FileForDevice { Name = "b.lng", Version = "02" } },
                UnicodeRangeList = new List<string> { "0000-007F", "0600-06FF" },
                SupportedLanguages = languages.ToList()
            };
        }

        [Fact]
        public void LPZFileCOMFlattensListsAndReadsTheDefaultLanguageBack()
        {
            LPZFileCOM com = new LPZFileCOM(Package(Language("IT", "0", "Tahoma", "LTR", "0000-007F"), Language("ARA", "1", "Arial", "RTL", "0600-06FF", "0750-077F")));

            // Items are joined with "|", fields within an item with ";".
            Assert.Equal("349140|349141", com.Devices);
            Assert.Equal("a.lng;01|b.lng;02", com.FilesForDevice);
            Assert.Equal("0000-007F|0600-06FF", com.UnicodeRanges);
            // Language fields come in the order
            // Id;Default;FontPc;DimFontPC;Direction;Order;UnicodeRange, and a language's own
            // ranges are joined with ":".
            Assert.Equal("IT;0;Tahoma;2;LTR;IT;0000-007F|ARA;1;Arial;3;RTL;ARA;0600-06FF:0750-077F", com.SupportedLanguages);
            // ARA is returned because its Default is "1"; IT has "0".
            SupportedLanguageCOM language = com.getDefaultLanguage();
            Assert.Equal(new[] { "ARA", "1", "Arial", "3", "RTL", "ARA", "0600-06FF:0750-077F" },
                new[] { language.Id, language.Default, language.FontPc, language.DimFontPC, language.Direction, language.Order, language.UnicodeRange });
        }

        [Fact]
        public void LPZFileCOMWithoutDefaultLanguageOrFile()
        {
            // Gives null when no language is marked "1", when the language list is empty, or when
            // the package itself is null.
            Assert.Null(new LPZFileCOM(Package(Language("IT", "0", "Tahoma", "LTR"))).getDefaultLanguage());
            Assert.Null(new LPZFileCOM(Package()).getDefaultLanguage());
            LPZFileCOM none = new LPZFileCOM(null);
            Assert.Null(none.PackageID);
            Assert.Null(none.getDefaultLanguage());
        }

        [Fact]
        public void UnicodeRangeDescriptionJoinsWithColons()
        {
            Assert.Equal("a:b:c", BTLocalizerUtils.getUnicodeRangeDescription(new List<string> { "a", "b", "c" }));
            // The empty entry is skipped, so the result is "x" and not ":x".
            Assert.Equal("x", BTLocalizerUtils.getUnicodeRangeDescription(new List<string> { string.Empty, "x" }));
            Assert.Equal(string.Empty, BTLocalizerUtils.getUnicodeRangeDescription(new List<string>()));
        }

        [Fact]
        public void AppFoldersAreCreatedAndCleared()
        {
            // Must be set before InitAppFolders, because the brand is one folder level of the path
            // checked below.
            AppAttributes.Brand = "Calberix";
            AppFolderManager.InitAppFolders();
            string tmp = AppFolderManager.GetFolder(FolderType.tmpFolder);
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Calberix", "BTLocalizerGUI 1.0.0.0", "tmp"), tmp);
            // Puts one file and a nested folder in tmp, so each step must remove both kinds of
            // entry.
            Action fill = () =>
            {
                File.WriteAllText(Path.Combine(tmp, "a.lpz"), "x");
                Directory.CreateDirectory(Path.Combine(tmp, "sub", "deep"));
            };

            fill();
            AppFolderManager.InitAppFolders();
            // GetFileSystemEntries would throw if tmp were gone, so each of these checks also
            // shows that the folder is kept and only emptied.
            Assert.Empty(Directory.GetFileSystemEntries(tmp));
            fill();
            AppFolderManager.CreateFolder(FolderType.tmpFolder);
            Assert.Empty(Directory.GetFileSystemEntries(tmp));
            fill();
            AppFolderManager.UninitAppFolders();
            Assert.Empty(Directory.GetFileSystemEntries(tmp));
        }
    }
}
