using System.Collections.Generic;
namespace Tool.Models
{
    /// <summary>
    /// The numbers only make sense together with the offset and divisor used for the same table in
    /// StringTable; changing either side alone changes the text.
    /// </summary>
    internal class CodeTable
    {
        /// <summary>
        /// Each method builds a new array on every call, so callers may change the result without
        /// affecting later calls.
        /// </summary>
        internal int[] NlCodes()
        {
            int[] array = { 1272, 1425, 1187, 1425, 1425, 1255, 1357,
                            1340, 1255, 1170 };
            return array;
        }

        internal int[] KcCodes()
        {
            int[] array = { 106, 100, 206,210, 236 };
            return array;
        }

        internal int[] UkCodes()
        {
            int[] array = { 471, 1051, 1171, 1101, 1091 };
            return array;
        }

        internal int[] ClCodes()
        {
            // Each value is one character code plus 7, which ClText in StringTable subtracts
            // again.
            int[] array = { 53, 113, 119, 110, 66, 53, 110, 112, 109, 66, 53,
                119, 117, 110, 66, 53, 113, 119, 108, 110, 66, 53, 105, 116,
                119, 66, 53, 122, 125, 110};
            return array;
        }

        internal int[] NgCodes()
        {
            int[] array = { 163, 160, 160 };
            return array;
        }

        internal int[] AfCodes()
        {
            // Every table is paired with one StringTable property that subtracts an offset and
            // divides to get the character codes back.
            var array = new List<int> {2452, 2245, 2728, 2245, 2659, 2291, 
                2636, 2429, 2590, 2682, 1348, 1371, 2521, 2245, 2429, 2498, 
                2682, 2567, 1348, 1371, 2682, 2337, 2498, 1348 };
            return array.ToArray();
        }

        internal int[] MfCodes()
        {
            var array = new List<int> {141, 339, 303, 309, 180, 141, 303, 336,
                300, 180, 141, 303, 336, 300, 363, 180, 141, 339, 339, 351, 
                180, 141, 339, 339, 351, 363, 180, 141, 363, 327, 348, 180, 
                141, 363, 327, 348, 363, 180, 141, 345, 294, 345, 180, 141, 
                369, 318, 339, 180, 141, 321, 339, 312, 180, 141, 312, 318, 
                309, 180, 141, 339, 333, 312, 180, 141, 321, 339, 306, 312, 
                180, 141, 297, 330, 339, 180, 141, 318, 348, 336, 180, 141, 
                345, 330, 180, 141, 294, 357, 318, 180, 141, 351, 363, 351, 
                180, 141, 351, 318, 309, 180, 141, 339, 318, 300, 180, 141, 
                360, 294, 357, 180, 141, 330, 339, 156, 180, 141, 345, 294, 
                330, 180, 141, 360, 330, 294, 180, 141, 294, 300, 300, 180, 
                141, 306, 363, 306, 180, 141, 297, 294, 324, 180, 141, 294, 
                339, 324 };
            return array.ToArray();
        }

        internal int[] QgCodes()
        {
            var array = new List<int> {
                1116, 1032, 1032, 1263, 1116, 1032, 1053, 1263, 1116, 1032, 
                1095, 1263, 1116, 1032, 1116, 1263, 1116, 1032, 1137, 1263, 
                1116, 1032, 1158, 1263, 1116, 1053, 1032, 1263, 1137, 1032, 
                1032, 1263, 1137, 1032, 1116 };
            return array.ToArray();
        }

        internal int[] NwCodes()
        {
            var array = new List<int> {
                567, 577, 512, 517, 512, 587, 502, 527, 302, 567, 577, 512, 
                577, 512, 557, 507, 512, 577, 302, 507, 557, 582, 232, 567, 
                577, 512, 517, 512, 587, 502, 527, 302, 532, 502, 562, 557, 
                302, 582, 527, 562, 577, 587, 502, 592, 587 };
            return array.ToArray();
        }
    }
}
