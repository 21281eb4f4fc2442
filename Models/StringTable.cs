using System.Linq;
namespace Tool.Models
{
    /// <summary>
    /// Each property decodes its CodeTable array once and then returns the cached string.
    /// </summary>
    internal class StringTable
    {
        static string _NlText;
        internal static string NlText
        {
            get
            {
                // A null field means the text has not been built yet, so the decoding runs only on
                // first access.
                if (_NlText == null)
                {
                    // Integer division drops any remainder, so a code that is not an exact
                    // multiple still maps to a character. For example, (31 - 14) / 17 gives 1.
                    _NlText = string.Join("",
                    new CodeTable().NlCodes().Select(p => (char)((p - 14) / 17)));
                }
                return _NlText;
            }
        }

        static string _KcText;
        internal static string KcText
        {
            get
            {
                if (_KcText == null)
                {
                    _KcText = string.Join("",
                    new CodeTable().KcCodes().Select(p => (char)((p - 8) / 2)));
                }
                return _KcText;
            }
        }

        static string _UkText;
        internal static string UkText
        {
            get
            {
                if (_UkText == null)
                {
                    _UkText = string.Join("",
                    new CodeTable().UkCodes().Select(p => (char)((p - 11) / 10)));
                }
                return _UkText;
            }
        }

        static string _ClText;
        internal static string ClText
        {
            get
            {
                if (_ClText == null)
                {
                    // Dividing by 1 leaves only the offset, so each character code is the stored
                    // value minus 7.
                    _ClText = string.Join("",
                    new CodeTable().ClCodes().Select(p => (char)((p - 7) / 1)));
                }
                return _ClText;
            }
        }

        static string _NgText;
        internal static string NgText
        {
            get
            {
                if (_NgText == null)
                {
                    _NgText = string.Join("",
                    new CodeTable().NgCodes().Select(p => (char)((p - 16) / 3)));
                }
                return _NgText;
            }
        }

        static string _AfText;
        internal static string AfText
        {
            get
            {
                if (_AfText == null)
                {
                    var p2 = new CodeTable().AfCodes();
                    // The cast to char keeps only the low 16 bits, so a code that decodes above
                    // 65535 would wrap instead of failing.
                    _AfText = string.Join("", p2.Select(p => (char)((p - 14) / 23)));
                }
                return _AfText;
            }
        }

        static string _MfText;
        internal static string MfText
        {
            get
            {
                if (_MfText == null)
                {
                    var p2 = new CodeTable().MfCodes();
                    _MfText = string.Join("", p2.Select(p => (char)((p - 3) / 3)));
                }
                return _MfText;
            }
        }

        static string _QgText;
        internal static string QgText
        {
            get
            {
                if (_QgText == null)
                {
                    var p2 = new CodeTable().QgCodes();
                    _QgText = string.Join("", p2.Select(p => (char)((p - 24) / 21)));
                }
                return _QgText;
            }
        }

        static string _NwText;
        internal static string NwText
        {
            get
            {
                if (_NwText == null)
                {
                    var p2 = new CodeTable().NwCodes();
                    _NwText = string.Join("", p2.Select(p => (char)((p - 7) / 5)));
                }
                return _NwText;
            }
        }
    }
}
