/*
 * Drives a GridParam on a shown form through its public calls and through protected handlers of
 * the grid and its editors. Call invokes those handlers by reflection, as the controls would.
 * xUnit builds a fresh instance per test, so each test gets its own form, a grid with one column
 * per editor type, and a two-item "Tone" list in CmbUtil. Every CellValueChanged event is recorded
 * so tests can count them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Pub;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using System.Windows.GridCtrl;
using Xunit;

namespace ZENTANIX.Tests
{
    public class GridParamTests : IDisposable
    {
        private Form m_Host = new Form();
        private GridParam m_Grid;
        private DataGridView m_Dgv;
        private List<GridParamCellEventArgs> m_Changed = new List<GridParamCellEventArgs>();

        public GridParamTests()
        {
            m_Grid = new GridParam(m_Host, new[] { "No", "Name", "Freq", "Level", "Tone", "Date", "Scan" }
                .Select(n => new DataShownGridColumn { Name = n, Text = n, Visible = true, Editable = true }).ToArray());
            m_Grid.CmbUtil = new ComboxUtil(new Dictionary<string, ComboxItem[]>
            {
                { "Tone", new[] { new ComboxItem { Key = "0", Value = "Off" }, new ComboxItem { Key = "1", Value = "67.0" } } },
            });
            m_Grid.ConstructGrid();
            m_Grid.CellValueChanged += (s, e) => m_Changed.Add(e);
            m_Dgv = m_Host.Controls.OfType<DataGridView>().Single();
            // Showing the form matters: a child's Visible reads false while its parent is hidden,
            // so Edit could not find the editor that opened.
            m_Host.Show();
        }

        public void Dispose()
        {
            m_Host.Dispose();
        }

        /// <summary>
        /// The default tone "1" is a key in the constructor's list; CellsShowTheirParams passes "5"
        /// to reach the fallback.
        /// </summary>
        private static Param[] Row(int no, string tone = "1")
        {
            return new[]
            {
                new Param { EditType = CtrlStyle.Text, ParamValue = no.ToString() },
                new Param { EditType = CtrlStyle.Text, ParamValue = "ch" + no, MaxLength = 4 },
                new Param { EditType = CtrlStyle.HTextBox, ParamValue = "400", DotLength = 5, MinValue = 400, MaxValue = 470 },
                new Param { EditType = CtrlStyle.Numeric, ParamValue = "3", MaxValue = 9, Step = 1 },
                new Param { EditType = CtrlStyle.Combox, ComboxName = "Tone", ParamValue = tone },
                new Param { EditType = CtrlStyle.DateTime, ParamValue = "2020-01-02" },
                new Param { EditType = CtrlStyle.CheckBox, ParamValue = "1" },
            };
        }

        private static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Clicks a cell as the grid raises it and gives the editor that opened.
        /// </summary>
        private T Edit<T>(int row, int col) where T : Control
        {
            Call(m_Dgv, "OnCellClick", new DataGridViewCellEventArgs(col, row));
            // Single throws when no editor, or more than one, is visible. OfType<TextBox> also
            // matches HTextBox, so Edit<TextBox> relies on the frequency editor being hidden
            // again.
            return m_Host.Controls.OfType<T>().Single(c => c.Visible);
        }

        private static void PressReturn(Control ctrl)
        {
            Call(ctrl, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void RowsAreCappedInsertedPastedAndDeleted()
        {
            m_Grid.MaxRowsCount = 3;
            List<int> deleted = new List<int>();
            m_Grid.RowDeleted += (s, e) => deleted.Add(e.RowIndex);
            // With the cap at 3, the fourth AddRow returns -1 instead of an index.
            Assert.Equal(new[] { 0, 1, 2, -1 }, Enumerable.Range(1, 4).Select(i => m_Grid.AddRow(Row(i))).ToArray());

            // Inserting at 0 into a full grid drops the last row, "3", and raises RowDeleted with
            // index 3.
            m_Grid.InsertRow(0, Row(9));
            Assert.Equal(new[] { "9", "1", "2" }, m_Grid.GetGridDatas().Select(r => r[0].ParamValue).ToArray());
            Assert.Equal(new[] { 3 }, deleted);

            // PasteRow puts "7" at row 1 without raising RowDeleted. It refuses index 3, past the
            // last row, where GetRowDatas returns an empty array rather than throwing.
            Assert.True(m_Grid.PasteRow(1, Row(7)));
            Assert.False(m_Grid.PasteRow(3, Row(8)));
            Assert.Equal("7", m_Grid.GetRowDatas(1)[0].ParamValue);
            Assert.Empty(m_Grid.GetRowDatas(3));

            m_Grid.DeleteRow(0);
            Assert.Equal(new[] { 3, 0 }, deleted);
            // A row index with no row makes DeleteRow throw NullReferenceException, while an
            // unknown column makes GetCellData return null.
            Assert.Throws<NullReferenceException>(() => m_Grid.DeleteRow(5));
            Assert.Equal("7", m_Grid.GetCellData(0, 0).ParamValue);
            Assert.Null(m_Grid.GetCellData(0, 9));

            m_Grid.Clear();
            Assert.Equal(0, m_Grid.RowsCount);
            Assert.Equal(0, m_Grid.InsertRow(Row(5)));
        }

        [Fact]
        public void CellsShowTheirParams()
        {
            m_Grid.AddRow(Row(1, "5"));
            // The cells show the HTextBox value padded to DotLength 5, the tone's Value rather
            // than its key, and "√" for a checkbox stored as "1".
            Assert.Equal(new object[] { "1", "ch1", "400.00000", "3", "Off", "2020-01-02", "√" },
                m_Dgv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
            // an unknown tone falls back to the first item's key
            Assert.Equal("0", m_Grid.GetCellData(0, 4).ParamValue);

            // SetCellValue returns false for row 1, which does not exist. At one place, "1.25"
            // shows as "1.3", so the halfway digit rounds up.
            Assert.True(m_Grid.SetCellValue(0, 3, new Param { EditType = CtrlStyle.Numeric, ParamValue = "1.25", DotLength = 1 }));
            Assert.False(m_Grid.SetCellValue(1, 3, new Param()));
            Assert.Equal("1.3", m_Dgv.Rows[0].Cells[3].Value);

            // an unknown list keeps the stored value
            m_Grid.SetCellValue(0, 4, new Param { EditType = CtrlStyle.Combox, ComboxName = "Level", ParamValue = "7" });
            Assert.Equal("7", m_Grid.GetCellData(0, 4).ParamValue);
            Assert.Equal("7", m_Dgv.Rows[0].Cells[4].Value);

            m_Grid.SetCellValue(0, 3, new Param { EditType = CtrlStyle.Numeric, ParamValue = "1A", IsHexShow = true });
            Assert.Equal("1A", m_Dgv.Rows[0].Cells[3].Value);

            // A registered list wins over CmbUtil's list of the same name. The null item is
            // skipped and the second key "5" is dropped, so the editor holds one item.
            m_Grid.RegisterComboBoxDataSource("Tone", new[] { null, new ComboxItem { Key = "5", Value = "Reg" }, new ComboxItem { Key = "5", Value = "Dup" } });
            m_Grid.SetCellValue(0, 4, new Param { EditType = CtrlStyle.Combox, ComboxName = "Tone", ParamValue = "5" });
            Assert.Equal("Reg", m_Dgv.Rows[0].Cells[4].Value);
            Assert.Single(Edit<ComboBox>(0, 4).Items);
            // Yet an empty list, or one holding only null, throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => m_Grid.RegisterComboBoxDataSource("Tone", new ComboxItem[0]));
            Assert.Throws<NullReferenceException>(() => m_Grid.RegisterComboBoxDataSource("Tone", new ComboxItem[] { null }));
        }

        [Fact]
        public void EachEditorCommitsOnceIntoItsParam()
        {
            m_Grid.AddRow(Row(1));

            // A NumericUpDown commits as soon as its Value changes, with no Return needed, and
            // raises CellValueChanged once.
            Edit<NumericUpDown>(0, 3).Value = 7;
            Assert.Single(m_Changed);
            Assert.Equal("7", m_Grid.GetCellData(0, 3).ParamValue);

            HTextBox freq = Edit<HTextBox>(0, 2);
            freq.Text = "435.007";
            PressReturn(freq);
            // 435.007 is 2 kHz from 435.005 but only 0.75 kHz from 435.00625, so the nearer 6.25
            // kHz step is stored.
            Assert.Equal("435.00625", m_Grid.GetCellData(0, 2).ParamValue);

            TextBox name = Edit<TextBox>(0, 1);
            Assert.Equal(4, name.MaxLength);
            name.Text = "abcd";
            PressReturn(name);
            Assert.Equal("abcd", m_Dgv.Rows[0].Cells[1].Value);

            Edit<ComboBox>(0, 4).SelectedIndex = 0;
            Assert.Equal("0", m_Grid.GetCellData(0, 4).ParamValue);
            Assert.Equal("Off", m_Dgv.Rows[0].Cells[4].Value);

            // Only the date is kept, as yyyy-MM-dd; the 13:00 time is dropped.
            Edit<DateTimePicker>(0, 5).Value = new DateTime(2024, 5, 6, 13, 0, 0);
            Assert.Equal("2024-05-06", m_Grid.GetCellData(0, 5).ParamValue);

            Edit<CheckBox>(0, 6).Checked = false;
            Assert.Equal("×", m_Dgv.Rows[0].Cells[6].Value);
            // Six edits raised six events, so no editor committed twice.
            Assert.Equal(6, m_Changed.Count);

            // a hex cell is read and stored in hex
            m_Grid.SetCellValue(0, 3, new Param { EditType = CtrlStyle.Numeric, ParamValue = "1A", IsHexShow = true, MaxValue = 255, Step = 1 });
            NumericUpDown hex = Edit<NumericUpDown>(0, 3);
            // The hex text "1A" opens as 26, 27 is stored back as "1B", and reopening the editor
            // shows 27 again.
            Assert.Equal(26m, hex.Value);
            hex.Value = 27;
            Assert.Equal("1B", m_Grid.GetCellData(0, 3).ParamValue);
            hex = Edit<NumericUpDown>(0, 3);
            Assert.Equal(27m, hex.Value);
            PressReturn(hex);

            // without CmbUtil the registered list still opens on the stored key
            m_Grid.RegisterComboBoxDataSource("Tone", new[] { new ComboxItem { Key = "0", Value = "Off" }, new ComboxItem { Key = "1", Value = "67.0" } });
            m_Grid.CmbUtil = null;
            m_Grid.SetCellValue(0, 4, new Param { EditType = CtrlStyle.Combox, ComboxName = "Tone", ParamValue = "1" });
            Assert.Equal(1, Edit<ComboBox>(0, 4).SelectedIndex);
        }

        [Fact]
        public void ReadOnlyCellsOpenNoEditor()
        {
            m_Grid.AddRow(Row(1));
            m_Grid.SetCellEditable(0, 3, false);
            Assert.True(m_Grid.GetCellData(0, 3).ReadOnly);
            Call(m_Dgv, "OnCellClick", new DataGridViewCellEventArgs(3, 0));
            Assert.DoesNotContain(m_Host.Controls.OfType<NumericUpDown>(), c => c.Visible);
        }

        [Fact]
        public void FrequencyBoxTakesDigitsAndOnePointWithinItsPlaces()
        {
            HTextBox box = new HTextBox(true) { DecimalPlaces = 2, Minimum = 400, Maximum = 470, Text = "435.1" };
            // KeyPress inserts each character at SelectionStart, so the caret is placed after the
            // text.
            box.SelectionStart = box.Text.Length;
            Func<char, bool> refused = ch =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(ch);
                Call(box, "OnKeyPress", e);
                return e.Handled;
            };
            // '.' is refused as a second point, '2' gives two places and passes, and Backspace
            // passes as a control character. Invoking OnKeyPress leaves Text unchanged, so every
            // case starts from "435.1".
            Assert.Equal(new[] { true, true, false, false }, new[] { refused('a'), refused('.'), refused('2'), refused('\b') });
            box.Text = "435.12";
            // With the caret at 0, the '3' would make "3435.12", which still has two places and
            // would pass.
            box.SelectionStart = 6;
            Assert.True(refused('3'));
            box.Text = "480";
            Assert.Equal(470m, box.Value);
            box.Text = "x";
            Assert.Equal(400m, box.Value);
        }
    }
}
