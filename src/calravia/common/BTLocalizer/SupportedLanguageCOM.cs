/*
 * Holds a SupportedLanguage as plain strings for COM clients. It is either copied from the service
 * object or built from the seven fields that LPZFileCOM.getDefaultLanguage parses.
 */
using System.Runtime.InteropServices;
using BTLocalizerGUI.LocalizerWCF;

namespace calravia.common.BTLocalizer
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SupportedLanguageCOM
    {
        private string _id;
        private string _default;
        private string _fontPc;
        private string _unicodeRange;
        private string _direction;
        private string _order;
        private string _dimFontPC;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DimFontPC
        {
            get { return _dimFontPC; }
            set { _dimFontPC = value; }
        }

        public string Order
        {
            get { return _order; }
            set { _order = value; }
        }
       
        public string Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public string UnicodeRange
        {
            get { return _unicodeRange; }
            set { _unicodeRange = value; }
        }

        public string FontPc
        {
            get { return _fontPc; }
            set { _fontPc = value; }
        }

        public string Default
        {
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// The public parameterless constructor lets COM clients create an empty instance and fill
        /// it through the setters.
        /// </summary>
        public SupportedLanguageCOM()
        {
        }


        /// <summary>
        /// The parameter order differs from the field order in the packed description, so callers
        /// must match arguments by meaning, not by position. getDefaultLanguage reorders its tokens
        /// for this reason.
        /// </summary>
        public SupportedLanguageCOM(string id, string def, string fontPC, string unicodeRange, string direction, string order, string dimFontPc)
        {
            _id = id;
            _default = def;
            _fontPc = fontPC;
            _unicodeRange = unicodeRange;
            _direction = direction;
            _order = order;
            _dimFontPC = dimFontPc;
        }

        public SupportedLanguageCOM(SupportedLanguage l)
        {
            // A null language leaves all fields null instead of throwing, so
            // getSelectedLanguageCOM still returns an object.
            if (l != null)
            {
                _id = l.Id;
                _order = l.Order;
                _default = l.Default;
                _dimFontPC = l.DimFontPC;
                _fontPc = l.FontPc;
                _direction = l.Direction;
                // The range list is collapsed to one string by BTLocalizerUtils, the same call
                // LPZFileCOM uses when packing language descriptions.
                _unicodeRange = BTLocalizerUtils.getUnicodeRangeDescription(l.UnicodeRange);
            }
        }

    }
}
