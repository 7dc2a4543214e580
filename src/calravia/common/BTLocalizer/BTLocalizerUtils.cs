/*
 * Holds static helpers shared by the localizer code: an optional file logger, a join of Unicode
 * range strings, a Win32 foreground-window import and a settable resource manager. All state is
 * static, so InitLogger and RM, once set, affect every caller, and WriteLog stays silent until
 * InitLogger has run.
 */
namespace calravia.common.BTLocalizer
{
    using System;
    using System.Collections.Generic;
    using CalraVia.Core.Exceptions;
    using CalraVia.Core.Logging;
    using CalraVia.Core.Resources;
    using CalraVia.Core.Utils;
    using System.Runtime.InteropServices;

    /// <summary>
    /// BTLocalizer Utils Class.
    /// </summary>
    internal class BTLocalizerUtils
    {
        #region import
        /// <summary>
        /// Platform invoke of the Win32 SetForegroundWindow; it takes a native window handle and
        /// returns whether the window was brought to the foreground.
        /// </summary>
        [DllImport("User32")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion
        
        #region Private members

        /// <summary>
        /// Logger.
        /// </summary>
        private static bool _logEnabled = false;
        private static Logger _logger;
        
        private static TxtResourceManager _rm;

        #endregion

        #region Methods

        /// <summary>
        /// BTLocalizer Logger System.
        /// </summary>
        /// <param name="s">s</param>
        public static void WriteLog(string s)
        {
            // _logEnabled is set only after _logger has been assigned, so once this check passes
            // the logger exists; before InitLogger every call returns here.
            if(!_logEnabled)
            {
                return;
            }
            _logger.Log(s);
        }

        /// <summary>
        /// Init BTLocalizer Logger.
        /// </summary>
        /// <param name="logFolder">Log Folder.</param>
        public static void InitLogger(string logFolder)
        {
            // Each call creates a new Logger for the given folder and replaces any earlier one.
            _logger = new Logger(logFolder, "BTLocalizerGUI", Logger.LoggerOptions.CreateNewFileOnOpen);
            _logEnabled = true;
        }

        /// <summary>
        /// Get UnicodeRange description.
        /// </summary>
        /// <param name="uranges">Unicode range list.</param>
        /// <returns>Desription string.</returns>
        public static string getUnicodeRangeDescription(List<string> uranges)
        {
            string ret = string.Empty;
            foreach (string ur in uranges)
            {
                // An empty result marks the first piece, so no leading colon is written; for
                // example ["0000-007F", "0080-00FF"] gives "0000-007F:0080-00FF", and an empty
                // list gives an empty string.
                if (string.Compare(ret, string.Empty) == 0)
                {
                    ret += ur;
                }
                else
                {
                    ret += ":" + ur;
                }
            }
            return ret;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Resource Manager.
        /// </summary>
        public static TxtResourceManager RM
        {
            get
            {
                return _rm;
            }

            set
            {
                _rm = value;
            }
        }
        #endregion
    }
}
