/*
 * Settings for one grid cell: EditType picks its editor and ParamValue holds its value as text.
 */
namespace System.Windows.GridCtrl
{
    /// <summary>
    /// 单元格数据，存于 DataGridViewCell.Tag
    /// </summary>
    public class Param
    {
        public CtrlStyle EditType { get; set; }
        public string ParamValue { get; set; }
        public string ShowValue { get; set; }
        public string ComboxName { get; set; }
        /// <summary>
        /// Places after the point; the grid tests show "1.25" at one place displayed as "1.3".
        /// </summary>
        public int DotLength { get; set; }
        public int MaxLength { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsHexShow { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public float Step { get; set; }
    }
}
