/*
 * RowDeleted carries a row index, while CellValueChanged carries a cell together with its Param.
 */
namespace System.Windows.GridCtrl
{
    using System;
    using System.Windows.Forms;

    public class GridParamRowEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
    }

    public class GridParamCellEventArgs : EventArgs
    {
        public DataGridViewCell GridCell { get; set; }
        public Param ParaData { get; set; }
    }
}
