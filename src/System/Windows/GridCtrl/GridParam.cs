/*
 * Shows rows of Param objects in a WinForms DataGridView, keeping each Param in its cell's Tag and
 * showing a text form of it. Cells are edited by placing one of six shared, hidden editor controls
 * over the clicked cell. The constructor creates these editors on the parent. ConstructGrid must
 * then run before any row member, because it builds m_Dgv, one column per DataShownGridColumn, and
 * the click and scroll handlers. On a click, the editor that matches the Param's EditType is
 * loaded, placed and wired through BindExt; Enter, leaving the editor or a value change then runs
 * InputCtrlTextChanged, which writes the value back to the Param and the cell and raises
 * CellValueChanged. Combo lists come from sources registered by name, with CmbUtil as a fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms.Components;
using System.Core.Commons;
using System.Pub;
using System.Drawing;

namespace System.Windows.GridCtrl
{
    public class GridParam
    {
        /// <summary>
        /// Read only in CreateGrid to choose single-click or double-click editing, so
        /// TriggerEditMode must be set before ConstructGrid to have any effect.
        /// </summary>
        private GridTrigEditMode m_EditTrigMode = GridTrigEditMode.Click;
        private const int FREQ_TIME1 = 5000;
        private const int FREQ_TIME2 = 6250;
        private const int FREQ_RW_TIMES = 100000;
        /// <summary>
        /// Row height in pixels, used for the row template and for the rows that InsertRow builds.
        /// </summary>
        private const int ROW_HEIGHT = 25;
        private const int CHANEL_START_ADDR = 16;
        private const int CHANEL_RX_FREQ_ADDR = 16;
        private const int CHANEL_TX_FREQ_ADDR = 20;
        private const int CHANEL_RX_CTC_ADDR = 24;
        private const int CHANEL_TX_CTC_ADDR = 26;
        private const int CHANEL_SCAN_POWER_ADDR = 28;
        private const int CHANEL_TUO_WANG_ADDR = 29;
        private const char SPACE_CHAR = ' ';
        private byte[] m_NullChannel = new byte[16];
        private DataGridView m_Dgv;
        private HTextBox m_HtxtCtrl;
        private TextBox m_TextCtrl;
        private System.Windows.Forms.NumericUpDown m_NupdCtrl;
        private ComboBox m_ComboCtrl;
        /// <summary>
        /// The editor used by the current or last edit; it is null until the first click on an
        /// editable cell.
        /// </summary>
        private Control m_EditCtrl;
        private DateTimePicker m_DateTimeCtrl;
        private CheckBox m_CkboxCtrl;
        /// <summary>
        /// Fore colour that SetCellEditable gives to cells it makes read-only.
        /// </summary>
        private Color m_DisableColor = Color.FromArgb(208, 208, 208);
        private Control m_Parent;
        /// <summary>
        /// Shown for CheckBox cells whose value parses to a nonzero integer; UnCheckStr is shown
        /// otherwise.
        /// </summary>
        private string CheckedStr = "√";
        private string UnCheckStr = "×";
        #region 事件
        public event EventHandler<GridParamRowEventArgs> RowAdded;
        public event EventHandler<GridParamRowEventArgs> RowDeleted;
        public event EventHandler<GridParamCellEventArgs> CellValueChanged;
        #endregion
        /// <summary>
        /// One grid column is built from each entry in order, and the click handler reads Editable
        /// by the clicked column index, so this array's order is the grid's column order.
        /// </summary>
        private DataShownGridColumn[] m_ColNames;
        /// <summary>
        /// 根据Dataview初始化
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="colNames">定义数据显示表列名</param>
        public GridParam(Control parent, DataShownGridColumn[] colNames)
        {
            // The editors are created once and shared by every cell. They are children of the
            // parent, not of the grid, so their bounds are in parent coordinates, which is why the
            // click handler adds the grid's Location to the cell rectangle.
            m_ColNames = colNames;
            m_Parent = parent;
            m_TextCtrl = new TextBox();
            m_NupdCtrl = new NumericUpDown();
            m_ComboCtrl = new ComboBox();
            m_DateTimeCtrl = new DateTimePicker();
            m_HtxtCtrl = new HTextBox(true);
            m_CkboxCtrl = new CheckBox();
            m_HtxtCtrl.Visible = m_NupdCtrl.Visible = m_TextCtrl.Visible = m_ComboCtrl.Visible
                               = m_DateTimeCtrl.Visible = m_CkboxCtrl.Visible = false;

            // DropDownList lets the user pick only listed items, so a committed combo value is
            // always one of the list's keys.
            m_ComboCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboCtrl.FlatStyle = FlatStyle.Popup;
            m_ComboCtrl.MaxDropDownItems = 10;
            m_DateTimeCtrl.Format = DateTimePickerFormat.Custom;
            m_DateTimeCtrl.CustomFormat = "yyyy-MM-dd";
            m_CkboxCtrl.Text = "";

            // Only four of the editors get this font; the date picker and the check box keep their
            // default.
            Font font = new Font(FontFamily.GenericSansSerif, 9);
            m_HtxtCtrl.Font = m_TextCtrl.Font = m_NupdCtrl.Font = m_ComboCtrl.Font = font;
            parent.Controls.AddRange(new Control[] { m_NupdCtrl, m_TextCtrl, m_ComboCtrl, m_DateTimeCtrl, m_HtxtCtrl, m_CkboxCtrl });
        }
        /// <summary>
        /// 创建表格
        /// </summary>
        private void CreateGrid()
        {
            // Every column is a read-only text column; values change only through the overlaid
            // editors, never through the grid's own cell editing.
            m_Dgv = new DataGridView();
            Font font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            Font boldFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);
            #region 属性
            m_Dgv.AllowUserToAddRows = false;
            m_Dgv.AllowUserToDeleteRows = false;
            m_Dgv.AllowUserToResizeRows = false;
            m_Dgv.AllowUserToResizeColumns = false;
            m_Dgv.ShowCellErrors = false;
            m_Dgv.ShowRowErrors = false;
            m_Dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_Dgv.ColumnHeadersHeight = 40;
            m_Dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            m_Dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            m_Dgv.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ButtonFace;
            m_Dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True; //允许多行显示列标题        
            m_Dgv.Dock = DockStyle.Fill;
            m_Dgv.RowHeadersVisible = false;
            m_Dgv.RowTemplate.Height = ROW_HEIGHT;
            m_Dgv.TabIndex = 0;
            m_Dgv.BackgroundColor = Color.WhiteSmoke;
            m_Dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Dgv.ScrollBars = ScrollBars.Both;
            // Copies m_AllowMultiSelect, so a value stored through AllowMultiSelect before
            // ConstructGrid takes effect here.
            m_Dgv.MultiSelect = m_AllowMultiSelect;
            #endregion
            List<DataGridViewColumn> dtCol = new List<DataGridViewColumn>();
            int charNum = 0;
            for (int i = 0; i < m_ColNames.Length; i++)
            {
                //窗口名字横向按最长字符串长度定列宽
                DataShownGridColumn col = m_ColNames[i];

                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                if (0 == i)//第一列居中显示
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; //标题头居中
                }
                // Width example: a header of "Rx" and "Freq" joined by Environment.NewLine splits
                // into lines of 2 and 4 characters, so charNum is 4 and the width is 4 * 15 = 60
                // pixels at the default ColumnPerCharWidth.
                charNum = col.Text.Length;
                if (col.Text.IndexOf(Environment.NewLine) != -1)//如果列标题中含有回车，则取多行中最长那一行的字符长度，使标题显示在一行，而没有分行显示
                {
                    string[] strs = col.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    // RemoveEmptyEntries means a header made only of line breaks yields no lines,
                    // and the width then falls back to the full text length.
                    if (strs.Length > 0)//分析有多少行文字，以字符最多的行为该列的标题显示长度
                    {
                        charNum = strs[0].Length;
                        for (int m = 0; m < strs.Length; m++)
                        {
                            if (charNum < strs[m].Length) charNum = strs[m].Length;
                        }
                    }
                }
                column.Width = charNum * m_ColPerCharWidth;
                column.Visible = col.Visible;
                column.HeaderText = col.Text;
                column.Name = col.Name;
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.DefaultCellStyle.Font = font;
                column.HeaderCell.Style.Font = boldFont;
                dtCol.Add(column);
            }
            m_Dgv.Columns.AddRange(dtCol.ToArray());
            if (m_Parent != null)
            {
                m_Parent.Controls.Add(m_Dgv);
                m_Dgv.Dock = DockStyle.Fill;
            }
            // Both modes use the same handler; only the grid event that triggers it differs.
            if (m_EditTrigMode == GridTrigEditMode.Click)
                m_Dgv.CellClick += new DataGridViewCellEventHandler(m_DataGrid_CellClick);
            else
                m_Dgv.CellDoubleClick += new DataGridViewCellEventHandler(m_DataGrid_CellClick);
            // The scroll handler keeps an open editor lined up with its cell while the grid
            // scrolls.
            m_Dgv.Scroll += new ScrollEventHandler(m_Dgv_Scroll);
            CtrlHandlers.SetControlForbiddenCCP(m_TextCtrl);//禁止粘贴等其作
            CtrlHandlers.SetControlForbiddenCCP(m_HtxtCtrl);//禁止粘贴等其作
        }
        /// <summary>
        /// 构建表格
        /// </summary>
        public void ConstructGrid()
        {
            // Members that use m_Dgv, such as AddRow, RowsCount and Clear, dereference it, so this
            // must run first.
            CreateGrid();
        }
        public GridTrigEditMode TriggerEditMode
        {
            get { return m_EditTrigMode; }
            set { m_EditTrigMode = value; }
        }
        /// <summary>
        /// Zero means no cap. AddRow refuses new rows at the cap, while InsertRow and PasteRow may
        /// go past it and then trim with CheckRowExceeds.
        /// </summary>
        public uint MaxRowsCount
        {
            get { return m_MaxRowsCount; }
            set { m_MaxRowsCount = value; }
        }
        /// <summary>
        ///  增加行
        /// </summary>      
        public int AddRow(Param[] colParams)
        {
            // Returns -1 and changes nothing when the grid is full; for example, with MaxRowsCount
            // 3 and 3 rows, no row is added.
            int index = -1;
            if (m_MaxRowsCount != 0 && m_MaxRowsCount == m_Dgv.Rows.Count) //控制器内存容量对规格参数的限制
            {
                return index;
            }
            // Hides any open editor first, so it does not stay over a cell that moves.
            DisableAllControls();//全部禁用
            index = m_Dgv.Rows.Add();
            try
            {
                m_CancelTrigger = true;
                #region 填充列数据
                // Columns after colParams.Length keep a null Value and Tag. Passing more params
                // than there are columns makes Cells[j] throw ArgumentOutOfRangeException.
                for (int j = 0; j < colParams.Length; j++)
                {
                    DataGridViewCell cell = m_Dgv.Rows[index].Cells[j];
                    SetGridCellValue(cell, colParams[j]);
                }
                #endregion                
            }
            finally
            {
                m_CancelTrigger = false;
            }
            // The sender of RowAdded is the new row, not this object.
            if (RowAdded != null)
            {
                RowAdded(m_Dgv.Rows[index],
                    new GridParamRowEventArgs() { RowIndex = index, });
            }
            return index;
        }
        /// <summary>
        /// 设置gridview中Cell数据类型为DataGridViewCell.Tag
        /// </summary>
        /// <param name="cell">gridview中的Cell</param>
        /// <param name="para">Cell类型数据</param>
        private void SetGridCellValue(DataGridViewCell cell, Param para)
        {
            // The Tag is set to the caller's Param instance itself, so later edits made in the
            // grid change that same object.
            if (null == cell) return;
            switch (para.EditType)
            {
                case CtrlStyle.Text: cell.Value = para.ParamValue; break;//数据
                case CtrlStyle.Numeric:
                case CtrlStyle.HTextBox:
                    decimal decValue;
                    // Text that does not parse gives 0, so a cell with DotLength 2 then shows
                    // "0.00".
                    decimal.TryParse(para.ParamValue, out decValue);
                    // The display is rounded to DotLength places. For example, "12.345" with
                    // DotLength 1 shows "12.3", while ParamValue keeps the full text. A hex cell
                    // shows its stored text.
                    cell.Value = para.IsHexShow ? para.ParamValue : decValue.ToString("f" + para.DotLength);
                    // ShowValue keeps the stored text, not the rounded display.
                    para.ShowValue = para.ParamValue;
                    break;//数据
                case CtrlStyle.DateTime: cell.Value = para.ParamValue; break;//数据
                case CtrlStyle.Combox:
                    // With CmbUtil unset, a combo cell's Value is left unchanged, even when a
                    // source is registered for ComboxName; only the Tag is set below.
                    if (null != CmbUtil)
                    {
                        // The shared combo box is emptied because it serves below as scratch space
                        // for CmbUtil.
                        m_ComboCtrl.DataSource = null;
                        m_ComboCtrl.Items.Clear();
                        string showText = string.Empty;
                        string showText2 = string.Empty;
                        string showKey = string.Empty;
                        // The display text is found first by matching each registered item's Key
                        // to ParamValue.
                        if (m_DictComboSrc.ContainsKey(para.ComboxName))
                        {
                            ComboxItem[] itemArr = m_DictComboSrc[para.ComboxName];
                            foreach (ComboxItem st in itemArr)
                            {
                                if (st.Key.ToString() == para.ParamValue)//存放值是这个
                                {
                                    showText = st.Value;
                                    break;
                                }
                            }
                            // The first registered item is kept as the fallback key and text.
                            showKey = itemArr[0].Key;
                            showText2 = itemArr[0].Value;
                        }
                        //绑定下拉列表
                        if (string.IsNullOrEmpty(showText))//未获取到预设的显示值
                        {
                            try
                            {
                                CmbUtil.ConstructCombox(this.m_ComboCtrl, para.ComboxName, false);
                                // Reading Items[0] throws if ConstructCombox left the list empty,
                                // and the cast throws if its items are not DictionaryEntry; either
                                // case ends in the catch below.
                                System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)m_ComboCtrl.Items[0];
                                showKey = de.Key.ToString();
                                showText2 = de.Value.ToString();
                                CmbUtil.SetSelectedItem(m_ComboCtrl, ComboxUtil.ComboFieldType.Key, para.ParamValue);
                                showText = CmbUtil.GetSelectedText(m_ComboCtrl);
                            }
                            catch (Exception)
                            {
                                // With no item at all the stored value is kept and shown as it is.
                                if (string.IsNullOrEmpty(showKey)) showText = para.ParamValue;
                            }
                        }
                        // Example: with items "0"/"Off" and "1"/"On", a ParamValue of "1" shows
                        // "On". A ParamValue of "5" for which CmbUtil also finds no text shows
                        // "Off", and ParamValue is overwritten with "0".
                        if (string.IsNullOrEmpty(showText))
                        {
                            cell.Value = showText2;
                            para.ParamValue = showKey;
                        }
                        else
                        {
                            cell.Value = showText;
                        }
                    }
                    break;//combox
                case CtrlStyle.CheckBox:
                    int bvalue;
                    // Unparsable text counts as 0 and shows as unchecked.
                    int.TryParse(para.ParamValue, out bvalue);
                    cell.Value = bvalue != 0 ? CheckedStr : UnCheckStr; break;
                default:
                    {
                        // An unknown style still gets its Tag set below, with the cell Value left
                        // untouched.
                        Log.Warn("Unknown CtrlStyle."); break;
                    }
            }
            cell.Tag = para;
        }
        /// <summary>
        /// 检查当前行数据是否超过设定的最大行数
        /// 如果超过则移除最后一行
        /// </summary>
        private void CheckRowExceeds()
        {
            // Removes rows from the bottom until the count fits the cap and raises RowDeleted once
            // per removed row with its old index, using this object as sender (DeleteRow sends the
            // row instead). Example: with a cap of 3 and 5 rows, index 4 and then index 3 are
            // removed.
            if (this.m_MaxRowsCount != 0)
            {
                int tmpIdx;
                while (this.m_Dgv.Rows.Count > this.m_MaxRowsCount)
                {
                    tmpIdx = this.m_Dgv.Rows.Count - 1;
                    this.m_Dgv.Rows.RemoveAt(tmpIdx);
                    if (null != RowDeleted)
                    {
                        RowDeleted(this,
                            new GridParamRowEventArgs() { RowIndex = tmpIdx, });
                    }
                }
            }
        }

        /// <summary>
        /// 换表数据
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="colIndex">列索引</param>
        /// <param name="data">数据</param>
        public bool SetCellValue(int rowIndex, int colIndex, Param data)
        {
            // Out-of-range indexes return false and change nothing. Unlike AddRow, this neither
            // hides editors nor raises m_CancelTrigger.
            if (rowIndex < this.RowsCount && rowIndex >= 0
                && colIndex >= 0 && colIndex < this.m_Dgv.Columns.Count)
            {
                this.SetGridCellValue(m_Dgv.Rows[rowIndex].Cells[colIndex], data);   //换表数据               
                return true;
            }
            return false;
        }

        /// <summary>
        /// 在指定行位置粘贴数据
        /// </summary>
        /// <param name="rowIndex">在某行位置插入</param>
        /// <param name="colParams">多列数据</param>
        public bool PasteRow(int rowIndex, Param[] colParams)
        {
            // Overwrites an existing row instead of inserting. The Debug.Assert only acts in debug
            // builds, while the next line returns false in every build.
            System.Diagnostics.Debug.Assert((rowIndex < this.RowsCount), "the row number exceeds the max rows count.");
            if (rowIndex >= RowsCount) return false;
            for (int j = 0; j < colParams.Length; j++)
            {
                this.SetGridCellValue(m_Dgv.Rows[rowIndex].Cells[j], colParams[j]);
            }

            //检查行数量是否超过
            this.CheckRowExceeds();//检查行数
            return true;
        }

        /// <summary>
        /// 在指定行位置增加一行数据
        /// </summary>
        /// <param name="rowIndex">在某行位置插入</param>
        /// <param name="colParams">多列数据</param>
        public void InsertRow(int rowIndex, Param[] colParams)
        {
            // CreateCells gives the row one cell per grid column, so it can be filled by index.
            // rowIndex must lie in 0..RowsCount, or Insert throws ArgumentOutOfRangeException.
            DataGridViewRow row = new DataGridViewRow();
            row.Height = ROW_HEIGHT;
            row.CreateCells(this.m_Dgv);

            // Inserting may push the count past MaxRowsCount. The cap is enforced afterwards by
            // CheckRowExceeds, which drops rows from the end, so the inserted row survives unless
            // it is itself the last row.
            this.m_Dgv.Rows.Insert(rowIndex, row);
            for (int j = 0; j < colParams.Length; j++)
            {
                this.SetGridCellValue(m_Dgv.Rows[rowIndex].Cells[j], colParams[j]);
            }

            //检查行数量是否超过
            this.CheckRowExceeds();//检查行数
        }
        /// <summary>
        /// 在当前gridview选择行的位置插入数据
        /// </summary>
        /// <param name="colParams"></param>
        /// <returns>插入数据后解新行所在的序号</returns>
        public int InsertRow(Param[] colParams)
        {
            // The returned index still points at the new row after trimming. With a cap of 3, 3
            // rows and current row 2, the new row goes to index 2 and the old row 2 moves to index
            // 3, which CheckRowExceeds then removes.
            int rowIndex = CurrentRowIndex;
            // The new row goes at the current row's position, pushing the current row and those
            // after it down by one. With no current row it goes at the top.
            if (rowIndex < 0) rowIndex = 0;
            DataGridViewRow row = new DataGridViewRow();
            row.Height = ROW_HEIGHT;
            row.CreateCells(this.m_Dgv);
            this.m_Dgv.Rows.Insert(rowIndex, row);
            for (int j = 0; j < colParams.Length; j++)//插入数据
            {
                this.SetGridCellValue(m_Dgv.Rows[rowIndex].Cells[j], colParams[j]);
            }

            //检查行数量是否超过
            this.CheckRowExceeds();//检查行数
            return rowIndex;
        }
        /// <summary>
        /// 当前表格行数量
        /// </summary>
        public int RowsCount
        {
            get
            {
                return m_Dgv.Rows.Count;
            }
        }
        public int CurrentRowIndex
        {
            get
            {
                // -1 when the grid has no current row; CurrentCellIndex below follows the same
                // rule for columns.
                return null != m_Dgv.CurrentRow ? m_Dgv.CurrentRow.Index : -1;
            }
        }
        public int CurrentCellIndex
        {
            get
            {
                return null != m_Dgv.CurrentCell ? m_Dgv.CurrentCell.ColumnIndex : -1;
            }
        }
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="rowIndex"></param>
        public void DeleteRow(int rowIndex)//删除行
        {
            // An index outside the rows throws NullReferenceException rather than returning. The
            // row is read before removal so that it can be the sender of RowDeleted.
            if (rowIndex >= 0 && rowIndex < m_Dgv.Rows.Count)
            {
                DataGridViewRow row = this.m_Dgv.Rows[rowIndex];
                this.m_Dgv.Rows.RemoveAt(rowIndex);
                if (null != RowDeleted)
                {
                    RowDeleted(row,
                        new GridParamRowEventArgs() { RowIndex = rowIndex, });
                }
            }
            else
            {
                throw new NullReferenceException("there is no row index: " + rowIndex);
            }
        }
        /// <summary>
        /// 格式化信道ID列
        /// </summary>
        private void FormatChanelIdCell()
        {
            // Renumbers the first column from 1 in both the shown Value and the Param, so rows 0,
            // 1 and 2 get 1, 2 and 3. Each row's first-column Tag must hold a Param, or the
            // as-cast gives null and the assignment throws.
            for (int i = 0; i < m_Dgv.Rows.Count; i++)
            {
                m_Dgv.Rows[i].Cells[0].Value = (i + 1);
                m_Dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.ButtonFace;
                (m_Dgv.Rows[i].Cells[0].Tag as Param).ParamValue = (i + 1).ToString();
            }
        }

        /// <summary>
        /// 根据需要拼成一行数据
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <returns>此行数据</returns>
        public Param[] GetRowDatas(int rowIndex)
        {
            // Out-of-range rows give an empty array. The entries are the cells' own Param objects,
            // with null for cells that have none.
            Param[] datas = new Param[0];
            List<Param> list = new List<Param>();
            if (rowIndex >= 0 && rowIndex < this.RowsCount)
            {
                for (int j = 0; j < this.m_Dgv.Columns.Count; j++)
                {
                    list.Add(GridParam.GetParam(m_Dgv.Rows[rowIndex].Cells[j]));
                }
                datas = list.ToArray();
            }
            return datas;
        }
        /// <summary>
        /// 获取单元格数据
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colIndex">列号</param>
        /// <returns>单元格数据</returns>
        public Param GetCellData(int rowIndex, int colIndex)
        {
            // Returns null when either index is out of range or the cell has no Param.
            Param data = null;
            if (rowIndex >= 0 && rowIndex < this.RowsCount)
            {
                if (colIndex >= 0 && colIndex < this.m_Dgv.Columns.Count)
                    data = GridParam.GetParam(m_Dgv.Rows[rowIndex].Cells[colIndex]);
            }
            return data;
        }
        /// <summary>
        /// 返回所有数据
        /// </summary>
        /// <returns>表格数据</returns>
        public List<Param[]> GetGridDatas()
        {
            List<Param[]> list = new List<Param[]>();
            List<Param> data = new List<Param>();
            // Each row becomes its own array, but the arrays hold the cells' own Param objects, so
            // changing one also changes the grid's data.
            for (int i = 0; i < this.m_Dgv.Rows.Count; i++)
            {
                data.Clear();//这一行用来clear,而不是new对象。因为订阅DataGridView的事件通过引用获取对象
                for (int j = 0; j < this.m_Dgv.Columns.Count; j++)
                {
                    data.Add(GridParam.GetParam(m_Dgv.Rows[i].Cells[j]));
                }
                list.Add(data.ToArray());//在Add到List类型必须要转成Array才可以，否则在修改数据是会修改之前存储的数据
            }
            return list;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // Unhooks the editor handlers, hides the open editor and removes every row. RowDeleted
            // is not raised for rows removed this way.
            BindExt(m_CkboxCtrl, false);
            BindExt(m_ComboCtrl, false);
            BindExt(m_DateTimeCtrl, false);
            BindExt(m_HtxtCtrl, false);
            BindExt(m_NupdCtrl, false);
            BindExt(m_TextCtrl, false);
            DisableAllControls();
            this.m_Dgv.Rows.Clear();
        }

        /// <summary>
        /// 设置编辑指定的行指定的列
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="columnIndex">列</param>
        public void SetCellEditable(int rowIndex, int columnIndex, bool editable)
        {
            // Out-of-range indexes are ignored. The Param's ReadOnly flag is the one the click
            // handler checks before opening an editor; the grey colour only marks it.
            if (rowIndex >= 0 && rowIndex < this.m_Dgv.Rows.Count)
            {
                if (columnIndex >= 0 && columnIndex < this.m_Dgv.Columns.Count)
                {
                    DataGridViewCell cell = this.m_Dgv.Rows[rowIndex].Cells[columnIndex];
                    cell.ReadOnly = !editable;
                    if (editable)
                    {
                        cell.Style.ForeColor = cell.Style.SelectionForeColor = Color.Black;
                    }
                    else
                    {
                        cell.Style.ForeColor = cell.Style.SelectionForeColor = m_DisableColor;
                    }
                    Param data = this.m_Dgv.Rows[rowIndex].Cells[columnIndex].Tag as Param;
                    if (null != data)
                        data.ReadOnly = !editable;
                }
            }
        }
        /// <summary>
        /// Combo sources keyed by name, filled by RegisterComboBoxDataSource and read by
        /// SetGridCellValue and the click handler.
        /// </summary>
        private Dictionary<string, ComboxItem[]> m_DictComboSrc = new Dictionary<string, ComboxItem[]>();
        /// <summary>
        /// 注册编辑栏Combox数据源实体到Parameter中
        /// </summary>
        /// <param name="comboxName">Combox名字</param>
        /// <param name="itemArray">数据源</param>
        public void RegisterComboBoxDataSource(string comboxName, ComboxItem[] itemArray)
        {
            // Null or empty arrays, and arrays of null items only, are rejected, so the lookup code
            // can always rely on at least one item.
            if (null == itemArray || 0 == itemArray.Length)
            {
                throw new NullReferenceException("Null or empty in the ComboxItem Array: itemArray");
            }
            // When keys repeat, the first item wins; keys "1", "2", "1" keep the first "1" and the
            // "2".
            List<string> listKey = new List<string>();
            List<ComboxItem> listValue = new List<ComboxItem>();
            foreach (ComboxItem item in itemArray)
            {
                if (null == item)
                {
                    continue;
                }
                if (!listKey.Contains(item.Key))
                {
                    listKey.Add(item.Key);
                    listValue.Add(item);
                }
            }
            if (0 == listValue.Count)
            {
                throw new NullReferenceException("Null or empty in the ComboxItem Array: itemArray");
            }
            // Registering the same name again replaces the earlier source. Null items and repeated
            // keys are dropped.
            m_DictComboSrc[comboxName] = listValue.ToArray();
        }
        public void RegisterComboBoxDataSource(string comboxName, List<ComboxItem> itemList)
        {
            // A null list throws NullReferenceException here, before any check is made.
            RegisterComboBoxDataSource(comboxName, itemList.ToArray());
        }
        /// <summary>
        /// 关联或取消关联
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="bindFlag"></param>
        private void BindExt(Control ctrl, bool bindFlag)
        {
            // When true, adds Leave and KeyDown for any editor, plus the value-change event that
            // fits its type. A plain TextBox gets no value event, so its text is committed only on
            // Enter or on leaving the editor.
            if (bindFlag)
            {
                ctrl.Leave += new EventHandler(InputCtrlFocusLeaved);
                ctrl.KeyDown += new KeyEventHandler(TextCtrlKeyDown);

                ComboBox cb = ctrl as ComboBox;
                if (null != cb)
                {
                    cb.SelectedIndexChanged += new EventHandler(InputCtrlTextChanged);
                }
                else
                {
                    NumericUpDown nud = ctrl as NumericUpDown;
                    if (null != nud)
                    {
                        nud.ValueChanged += new EventHandler(InputCtrlTextChanged);
                    }

                    else
                    {
                        CheckBox ckb = ctrl as CheckBox;
                        if (null != ckb)
                        {
                            ckb.CheckedChanged += new EventHandler(InputCtrlTextChanged);
                        }
                        else
                        {
                            DateTimePicker dtp = ctrl as DateTimePicker;
                            if (null != dtp)
                            {
                                dtp.ValueChanged += new EventHandler(InputCtrlTextChanged);
                            }
                        }
                    }
                }
            }
            else
            {
                // Also removes the LostFocus handler that the click handler adds. Removing a
                // handler that was never added has no effect, so unbinding an unwired control
                // changes nothing.
                ctrl.Leave -= new EventHandler(InputCtrlFocusLeaved);
                ctrl.KeyDown -= new KeyEventHandler(TextCtrlKeyDown);
                ctrl.LostFocus -= new EventHandler(EditCtrlLostFocus);
                ComboBox cb = ctrl as ComboBox;
                if (null != cb)
                {
                    cb.SelectedIndexChanged -= new EventHandler(InputCtrlTextChanged);
                }
                else
                {
                    NumericUpDown nud = ctrl as NumericUpDown;
                    if (null != nud)
                    {
                        nud.ValueChanged -= new EventHandler(InputCtrlTextChanged);
                    }

                    else
                    {
                        CheckBox ckb = ctrl as CheckBox;
                        if (null != ckb)
                        {
                            ckb.CheckedChanged -= new EventHandler(InputCtrlTextChanged);
                        }
                        else
                        {
                            DateTimePicker dtp = ctrl as DateTimePicker;
                            if (null != dtp)
                            {
                                dtp.ValueChanged -= new EventHandler(InputCtrlTextChanged);
                            }
                        }
                    }
                }
            }
        }
        #region 严重编辑相关的事件
        private DataGridViewCell m_EditCell;
        /// <summary>
        /// 隐藏所有的控件，防止干扰
        /// </summary>
        private void DisableAllControls()
        {
            // m_EditCtrl is checked because it is null before the first edit; the date picker is
            // hidden only through it. Clearing the combo removes the list left by the last edit.
            if (null != m_EditCtrl)
                m_EditCtrl.Visible = false;
            m_ComboCtrl.Visible = false;
            m_HtxtCtrl.Visible = false;
            m_NupdCtrl.Visible = false;
            m_TextCtrl.Visible = false;
            m_CkboxCtrl.Visible = false;
            m_ComboCtrl.DataSource = null;
            m_ComboCtrl.Items.Clear();
        }
        /// <summary>
        /// 选择第一列是否特殊处理，当是ture时选择行
        /// true ： 选择行
        /// false ： 按选择模式进行 
        ///     DataGridViewSelectionMode.RowHeaderSelect : 以行为模式
        /// </summary>
        private bool m_FirstColumnSelectMode = true;
        /// <summary>
        /// 选择第一列是否特殊处理，当是ture时选择行
        /// true ： 选择行
        /// false ： 按选择模式进行 
        ///     DataGridViewSelectionMode.RowHeaderSelect : 以行为模式
        /// </summary>
        public bool FirstColumnSelectMode
        {
            get { return m_FirstColumnSelectMode; }
            set { m_FirstColumnSelectMode = value; }
        }

        /// <summary>
        /// Applied on every click when FirstColumnSelectMode is false; CreateGrid itself always
        /// starts the grid in RowHeaderSelect.
        /// </summary>
        private DataGridViewSelectionMode m_SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
        /// <summary>
        /// 表格的选择模式 
        /// </summary>
        public DataGridViewSelectionMode SelectMode
        {
            get { return m_SelectMode; }
            set { m_SelectMode = value; }
        }
        private ComboxUtil m_ComboxUtil;
        /// <summary>
        /// Fallback source for combo lists. When it is null, SetGridCellValue leaves combo cells'
        /// Values unchanged, and the click handler's ConstructCombox call throws into its catch.
        /// </summary>
        public ComboxUtil CmbUtil
        {
            get { return m_ComboxUtil; }
            set { m_ComboxUtil = value; }
        }
        /// <summary>
        ///  点表格单元格
        /// </summary>
        private void m_DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // In this mode, a click in column 0 selects the whole row and opens no editor, so
            // column 0 cannot be edited; any other click switches back to RowHeaderSelect.
            if (m_FirstColumnSelectMode)
            {
                if (0 == e.ColumnIndex && e.RowIndex >= 0)
                {
                    m_Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    m_Dgv.Rows[e.RowIndex].Selected = true;
                    return;
                }
                else m_Dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
            else
            {
                m_Dgv.SelectionMode = m_SelectMode;
            }
            // Header clicks have RowIndex -1 and open nothing. An editor opens only if the cell
            // holds a Param, its column is Editable and the Param is not ReadOnly.
            if (e.RowIndex >= 0)
            {
                Param data = m_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as Param;
                if (null == data) return;
                if (!this.m_ColNames[e.ColumnIndex].Editable) return;
                if (data.ReadOnly)
                    return;
                string inputStr = data.ParamValue;
                // Each editor is unbound before it is loaded, so setting Value, Text or
                // SelectedIndex below commits nothing; BindExt(m_EditCtrl, true) wires it again
                // once it holds the Param's value.
                switch (data.EditType)
                {
                    case CtrlStyle.Numeric:
                        BindExt(m_NupdCtrl, false);
                        // The range and step come from the Param's float values cast to decimal.
                        m_NupdCtrl.Maximum = (decimal)data.MaxValue;
                        m_NupdCtrl.Minimum = (decimal)data.MinValue;
                        m_NupdCtrl.Increment = (decimal)data.Step;
                        m_NupdCtrl.DecimalPlaces = data.DotLength;
                        m_NupdCtrl.Hexadecimal = data.IsHexShow;
                        // Resetting to Minimum makes an empty ParamValue show the lower limit.
                        m_NupdCtrl.Value = m_NupdCtrl.Minimum;

                        if (!string.IsNullOrEmpty(data.ParamValue))
                        {
                            decimal convTmp = 0;
                            // Hex example: ParamValue "1F" becomes "31" and then decimal 31, which
                            // the editor shows as 1F. Text that is not hex throws FormatException
                            // out of this handler.
                            if (data.IsHexShow)
                            {
                                int tmpInt = 0;
                                if (!int.TryParse(data.ParamValue, System.Globalization.NumberStyles.HexNumber, null, out tmpInt)) throw new FormatException("String '"
                                    + data.ParamValue + "' can not convert to Int32.");
                                inputStr = Convert.ToInt32(data.ParamValue, 16).ToString();
                            }
                            decimal.TryParse(inputStr, out convTmp);
                            // A value outside the range falls back to Minimum; with range 0..10, a
                            // ParamValue of "12" shows 0.
                            m_NupdCtrl.Value = (convTmp >= m_NupdCtrl.Minimum && convTmp <= m_NupdCtrl.Maximum) ? convTmp : m_NupdCtrl.Minimum;
                        }
                        m_EditCtrl = m_NupdCtrl;
                        break;
                    case CtrlStyle.Text:
                        BindExt(m_TextCtrl, false);
                        m_TextCtrl.Text = data.ParamValue;
                        m_TextCtrl.MaxLength = data.MaxLength;
                        m_EditCtrl = m_TextCtrl;
                        break;
                    case CtrlStyle.HTextBox:
                        BindExt(m_HtxtCtrl, false);
                        decimal value;
                        // Shown the same way as in the grid; "12.3" with DotLength 2 appears as
                        // "12.30".
                        decimal.TryParse(data.ParamValue, out value);
                        m_HtxtCtrl.Minimum = (decimal)data.MinValue;
                        m_HtxtCtrl.Maximum = (decimal)data.MaxValue;
                        m_HtxtCtrl.DecimalPlaces = data.DotLength;
                        m_HtxtCtrl.IsDigital = true;
                        m_HtxtCtrl.Text = value.ToString("f" + data.DotLength);
                        m_HtxtCtrl.ClearWhenDelete = false;
                        m_EditCtrl = m_HtxtCtrl;
                        break;
                    case CtrlStyle.Combox:
                        BindExt(m_ComboCtrl, false);
                        m_ComboCtrl.Items.Clear();
                        // A registered source takes priority. Its items are bound as
                        // DictionaryEntry, showing Value and holding Key, which is the shape
                        // InputCtrlTextChanged casts SelectedItem to on commit.
                        if (m_DictComboSrc.ContainsKey(data.ComboxName))
                        {
                            List<System.Collections.DictionaryEntry> listItem
                            = new List<System.Collections.DictionaryEntry>();
                            foreach (ComboxItem st in m_DictComboSrc[data.ComboxName])
                            {
                                if (null == st)
                                {
                                    Log.Warn("Null item in ComboBox name:" + data.ComboxName);
                                    break;
                                }
                                listItem.Add(new System.Collections.DictionaryEntry(st.Key, st.Value));
                            }
                            BindingSource bs = new BindingSource();
                            bs.DataSource = listItem;
                            m_ComboCtrl.DataSource = bs;
                            m_ComboCtrl.DisplayMember = "Value";
                            m_ComboCtrl.ValueMember = "Key";
                        }
                        else Log.Warn("Not found comboName:" + data.ComboxName + " in registered datasource.");
                        if (0 == m_ComboCtrl.Items.Count)
                        {
                            try
                            {
                                CmbUtil.ConstructCombox(this.m_ComboCtrl, data.ComboxName, false);
                            }
                            catch (Exception)
                            {
                                Log.Warn("Not found comboName:" + data.ComboxName + "");
                            }
                        }
                        if (!string.IsNullOrEmpty(data.ParamValue) && null != CmbUtil)
                            CmbUtil.SetSelectedItem(m_ComboCtrl,
                                ComboxUtil.ComboFieldType.Key, data.ParamValue);
                        else if (!string.IsNullOrEmpty(data.ParamValue))
                            m_ComboCtrl.SelectedValue = data.ParamValue;
                        // When nothing matched ParamValue, the first item is selected, so
                        // committing without a change stores the first key.
                        if (-1 == m_ComboCtrl.SelectedIndex && 0 != m_ComboCtrl.Items.Count)
                            m_ComboCtrl.SelectedIndex = 0;
                        m_EditCtrl = m_ComboCtrl;
                        m_ComboCtrl.Refresh();
                        break;
                    case CtrlStyle.DateTime:
                        BindExt(m_DateTimeCtrl, false);
                        DateTime tmDate;
                        m_DateTimeCtrl.Value = DateTime.TryParse(data.ParamValue, out tmDate) ? tmDate : DateTime.Now;
                        m_EditCtrl = m_DateTimeCtrl;
                        break;
                    case CtrlStyle.CheckBox:
                        BindExt(m_CkboxCtrl, false);
                        int chkValue;
                        int.TryParse(data.ParamValue, out chkValue);
                        m_EditCtrl = m_CkboxCtrl;
                        m_CkboxCtrl.Checked = (chkValue != 0);
                        break;
                }
                if (null != m_EditCtrl)
                {
                    BindExt(m_EditCtrl, true);
                    // The display rectangle is relative to the grid, so the grid's Location is
                    // added and the editor is inset by 1 pixel. A cell at (100, 25) sized 60x25 in
                    // a grid at (0, 0) gives bounds (101, 26, 58, 24).
                    Rectangle rect = m_Dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    m_EditCtrl.SetBounds(rect.Left + m_Dgv.Location.X + 1, rect.Top + m_Dgv.Location.Y + 1,
                        rect.Width - 2, rect.Height - 1);
                    m_EditCtrl.Visible = true;
                    m_EditCtrl.Focus();
                }
                if (m_EditCtrl == m_ComboCtrl)
                {
                    m_ComboCtrl.DroppedDown = true;
                }
                // Records the target cell, which the scroll handler and InputCtrlTextChanged read.
                m_EditCell = m_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                m_EditCtrl.BringToFront();
                m_EditCtrl.LostFocus += new EventHandler(EditCtrlLostFocus);
            }
        }
        /// <summary>
        /// 滚动事务
        /// </summary>
        private void m_Dgv_Scroll(object sender, ScrollEventArgs e)
        {
            // Recomputes the editor bounds for the same cell after the grid scrolls.
            if (m_EditCell != null && m_EditCtrl.Visible)
            {
                Rectangle rect = m_Dgv.GetCellDisplayRectangle(m_EditCell.ColumnIndex, m_EditCell.RowIndex, true);
                m_EditCtrl.SetBounds(rect.Left + m_Dgv.Location.X + 1, rect.Top + m_Dgv.Location.Y + 1,
                   rect.Width - 2, rect.Height - 1);
            }
        }
        /// <summary>
        /// 失去焦点事务
        /// </summary>
        private void EditCtrlLostFocus(object sender, EventArgs e)
        {
            // Only hides the editor; the value is written back by the Leave, KeyDown and
            // value-change handlers.
            m_EditCtrl.Visible = false;
        }
        /// <summary>
        ///  按键事务
        /// </summary>
        private void TextCtrlKeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the text shown by the numeric editor. Return unhooks Leave and KeyDown
            // before hiding, so the Leave raised when the focused editor is hidden does not commit
            // a second time; it then commits once.
            if (e.KeyCode == Keys.Delete)
            {
                if (sender == m_NupdCtrl)
                {
                    m_NupdCtrl.ResetText();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                Control ctrl = sender as Control;
                if (null != ctrl)
                {
                    ctrl.Leave -= new EventHandler(InputCtrlFocusLeaved);
                    ctrl.KeyDown -= new KeyEventHandler(TextCtrlKeyDown);
                    ctrl.TextChanged -= new EventHandler(InputCtrlTextChanged);
                    ctrl.Visible = false;
                    InputCtrlTextChanged(sender, e);
                }
            }
        }
        /// <summary>
        /// 組合框選中項改變方法
        /// </summary>
        private void ComboCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            InputCtrlTextChanged(sender, e);
        }
        /// <summary>
        /// 当输入控件失去焦点
        /// </summary>
        private void InputCtrlFocusLeaved(object sender, EventArgs e)
        {
            // Same pattern as Return: Leave is detached before hiding so that hiding does not run
            // this handler again, and then the value is committed.
            if (sender != null)
            {
                Control ctrl = sender as Control;
                ctrl.Leave -= new EventHandler(InputCtrlFocusLeaved);
                ctrl.KeyDown -= new KeyEventHandler(TextCtrlKeyDown);
                ctrl.TextChanged -= new EventHandler(InputCtrlTextChanged);
                ctrl.Visible = false;
                InputCtrlTextChanged(sender, e);
            }
        }
        /// <summary>
        /// 当输入控件焦点改变
        /// </summary>
        private void InputCtrlTextChanged(object sender, EventArgs e)
        {
            // The m_CancelTrigger flag is raised while AddRow fills a new row, so that value-changed
            // events raised by the editors during filling are ignored and never reach
            // CellValueChanged.
            if (m_CancelTrigger) return;
            // m_EditCell is set only after the click handler found a Param in its Tag, so data is
            // not null here.
            if (m_EditCell != null)
            {
                int rowIndex = m_EditCell.RowIndex;
                object value = null;
                Param data = m_EditCell.Tag as Param;
                switch (data.EditType)
                {
                    case CtrlStyle.Text:
                        value = m_EditCtrl.Text;
                        data.ParamValue = m_EditCtrl.Text;
                        break;
                    // A value that is not hex is written with DotLength decimals; 12.5 with
                    // DotLength 2 becomes "12.50", and a hex value of 31 becomes "1F".
                    case CtrlStyle.Numeric:
                        // A hex cell is stored in hex, as the editor reads it back.
                        data.ParamValue = data.IsHexShow ? ((int)m_NupdCtrl.Value).ToString("X") : m_NupdCtrl.Value.ToString("f" + data.DotLength);
                        value = data.ParamValue;
                        break;//数据
                    case CtrlStyle.Combox:
                        {
                            // With nothing selected, the cell's text is cleared and no event is
                            // raised; the Param keeps its old value.
                            if (null == m_ComboCtrl.SelectedItem)
                            {
                                m_ComboCtrl.Visible = false;
                                m_EditCell.Value = value;
                                return;
                            }
                            // The key is stored and the item's text is shown. The DataSource is
                            // then cleared so that the list does not carry over to the next edit.
                            data.ParamValue = ((System.Collections.DictionaryEntry)m_ComboCtrl.SelectedItem).Key.ToString();
                            value = ((System.Collections.DictionaryEntry)m_ComboCtrl.SelectedItem).Value;
                            data.ShowValue = value.ToString();
                            m_ComboCtrl.Leave -= new EventHandler(InputCtrlFocusLeaved);
                            m_ComboCtrl.SelectedIndexChanged -= new EventHandler(ComboCtrlSelectedIndexChanged);
                            m_ComboCtrl.Visible = false;
                            m_ComboCtrl.DataSource = null;
                        }
                        break;//combox
                    case CtrlStyle.DateTime:
                        value = (m_EditCtrl as DateTimePicker).Value.ToString("yyyy-MM-dd");
                        data.ParamValue = value.ToString();
                        m_EditCtrl.Visible = false;
                        break;//数据
                    case CtrlStyle.HTextBox:
                        // The value passes through GridComm.HandleFrequency with the Param's
                        // MinValue and MaxValue before it is formatted to DotLength places.
                        double eValue = GridComm.HandleFrequency(data.MinValue, data.MaxValue, (double)this.m_HtxtCtrl.Value);
                        data.ParamValue = eValue.ToString("f" + data.DotLength);
                        value = data.ParamValue;
                        m_HtxtCtrl.Visible = false;
                        break;
                    case CtrlStyle.CheckBox:
                        // Stores "1" or "0", matching the nonzero test that SetGridCellValue uses
                        // for display.
                        data.ParamValue = m_CkboxCtrl.Checked ? "1" : "0";
                        data.ShowValue = m_CkboxCtrl.Checked ? CheckedStr : UnCheckStr;
                        value = data.ShowValue;
                        m_CkboxCtrl.Visible = false;
                        break;
                }
                // Shared tail: write the shown value, hide and unbind the editor, then raise
                // CellValueChanged with the cell as sender. After unbinding, further changes in
                // the editor are ignored until the cell is clicked again.
                m_EditCell.Value = value;
                m_EditCtrl.Visible = false;
                m_Dgv.Refresh();
                BindExt(m_EditCtrl, false);
                if (null != CellValueChanged)
                {
                    CellValueChanged(m_EditCell,
                        new GridParamCellEventArgs()
                        {
                            GridCell = m_EditCell,
                            ParaData = data,
                        });
                }
            }
        }
        #endregion

        /// <summary>
        /// 表格中数据
        /// </summary>
        /// <param name="cell">当前表格某列数据</param>
        /// <returns>表格数据类型 ， 即 Cell.Tag</returns>
        internal static Param GetParam(DataGridViewCell cell)
        {
            // Returns null for a null cell or for a Tag that is not a Param.
            Param para = null;
            if (null != cell)
            {
                para = cell.Tag as Param;
            }
            return para;
        }
        public bool AllowMultiSelect
        {
            get
            {
                // Before ConstructGrid, the getter returns the stored field instead of the grid's
                // setting.
                return (null != m_Dgv) ? m_Dgv.MultiSelect : m_AllowMultiSelect;
            }
            set
            {
                System.Diagnostics.Trace.Assert(null != m_Dgv, "Can not set property before initializing GridParam.");
                if (null != m_Dgv)
                    m_Dgv.MultiSelect = value;
                m_AllowMultiSelect = value;
            }
        }
        private bool m_AllowMultiSelect = false;

        public int ColumnPerCharWidth
        {
            get { return m_ColPerCharWidth; }
            set
            {
                // Values below 8 are raised to 8, so 5 becomes 8. The value is read only in
                // CreateGrid, so changing it afterwards does not resize existing columns.
                m_ColPerCharWidth = value;
                if (m_ColPerCharWidth < 8)
                    m_ColPerCharWidth = 8;
            }
        }
        private int m_ColPerCharWidth = 15;
        /// <summary>
        /// 选择类型
        /// </summary>
        public enum GridSelectStyle : byte
        {
            None = 0,
            Cell,
            Row,
            Column
        }
        public GridSelectStyle SelectType
        {
            get
            {
                GridSelectStyle st = GridSelectStyle.None;
                // Checked in order, and each test needs a count of exactly one. A single selected
                // cell counts as Cell even if its row is also selected, a full row of 4 cells
                // counts as Row, and any other combination is None.
                if (m_Dgv.SelectedCells.Count == 1)
                    st = GridSelectStyle.Cell;
                else if (m_Dgv.SelectedRows.Count == 1)
                    st = GridSelectStyle.Row;
                else if (m_Dgv.SelectedColumns.Count == 1)
                    st = GridSelectStyle.Column;
                return st;
            }
        }
        /// <summary>
        /// 多行复制标志，设置后不再检测是否小于最大行数
        /// </summary>
        private volatile bool m_CancelTrigger = false;
        private uint m_MaxRowsCount = 0;
    }
}
