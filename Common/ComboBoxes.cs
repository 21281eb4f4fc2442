using System.Linq;
using System.Windows.Forms;

namespace Tool.Common {
    /// <summary>
    /// 下拉框
    /// </summary>
    internal class ComboBoxes {
        /// <summary>
        /// 填入数量 0 到 10，每项的序号与值相同
        /// </summary>
        internal static void SetNum(ComboBox cbx) {
            cbx.DataSource = Enumerable.Range(0, 11).ToList();
        }
    }
}
