/*
 * Builds the main window as a channel table. It picks a resource table by the configured language,
 * defines seven columns from resource keys and builds a 51-item tone list. It then constructs the
 * grid and fills one row per channel with default values. Settings and the tone list reach the
 * grid before ConstructGrid and rows after it, the same order the grid tests use.
 */
namespace ZENTANIX
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Pub;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;
    using System.Windows.GridCtrl;
    using ZENTANIX.Dal.lang;
    using ZENTANIX.Pol;

    /// <summary>
    /// 主窗口：信道表
    /// </summary>
    public class MainFrm : Form
    {
        /// <summary>
        /// Name under which the tone list is registered and stored in CmbUtil; every tone cell's
        /// ComboxName uses it.
        /// </summary>
        private const string CTCSS = "CTCSS";
        /// <summary>
        /// 50 个标准 CTCSS 亚音 (Hz)
        /// </summary>
        private static readonly string[] CTCSS_TONES =
        {
            "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
            "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3",
            "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5", "167.9",
            "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6", "199.5",
            "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3", "254.1",
        };
        private ResourceManager m_Res;
        private GridParam m_Grid;

        public MainFrm()
        {
            // Only the exact string "zh-CN" picks the Chinese resources; any other setting gets
            // English.
            bool zh = "zh-CN" == cfg.Default.Lang;
            m_Res = zh ? Resourcezhong.ResourceManager : ResourceEng.ResourceManager;
            Text = Constant.MODE_NAME;
            ClientSize = new Size(1000, 480);
            m_Grid = new GridParam(this, new DataShownGridColumn[]
            {
                Column("U_A_D_ChIndex", false),
                Column("U_A_D_Rx_Frequency", true),
                Column("U_A_D_Tx_Frequency", true),
                Column("U_A_Analog_Rx_CTCSS", true),
                Column("U_A_Analog_Tx_CTCSS", true),
                Column("U_A_Squelch_Level", true),
                Column("U_A_D_Scan_Switch", true),
            });
            // 列宽按列标题字数计算：汉字较宽，且频率列要放下 9 位
            m_Grid.ColumnPerCharWidth = zh ? 20 : 8;
            m_Grid.MaxRowsCount = Constant.MAX_CHANEL_NUM;
            List<ComboxItem> tones = new List<ComboxItem>();
            // Key "0" means off and tone i gets key i+1, so "67.0" is key 1 and "254.1" is key 50.
            tones.Add(new ComboxItem { Key = "0", Value = m_Res.GetString("U_OFF") });
            for (int i = 0; i < CTCSS_TONES.Length; i++)
            {
                tones.Add(new ComboxItem { Key = (i + 1).ToString(), Value = CTCSS_TONES[i] });
            }
            // The grid tests show that a registered list still serves tone cells when CmbUtil is
            // null.
            m_Grid.RegisterComboBoxDataSource(CTCSS, tones);
            m_Grid.CmbUtil = new ComboxUtil(new Dictionary<string, ComboxItem[]> { { CTCSS, tones.ToArray() } });
            m_Grid.ConstructGrid();
            for (int ch = 1; ch <= Constant.MAX_CHANEL_NUM; ch++)
            {
                // Params follow the column order above. The squelch starts at 0 within 0 to 9, and
                // both tones start at key "0".
                m_Grid.AddRow(new Param[]
                {
                    new Param { EditType = CtrlStyle.Text, ParamValue = ch.ToString() },
                    Frequency(),
                    Frequency(),
                    new Param { EditType = CtrlStyle.Combox, ComboxName = CTCSS, ParamValue = "0" },
                    new Param { EditType = CtrlStyle.Combox, ComboxName = CTCSS, ParamValue = "0" },
                    new Param { EditType = CtrlStyle.Numeric, ParamValue = "0", MinValue = 0, MaxValue = 9, Step = 1 },
                    new Param { EditType = CtrlStyle.CheckBox, ParamValue = "0" },
                });
            }
        }

        /// <summary>
        /// ResourceManager.GetString returns null for a key the chosen table lacks, so such a
        /// column gets a null Text.
        /// </summary>
        private DataShownGridColumn Column(string key, bool editable)
        {
            return new DataShownGridColumn { Name = key, Text = m_Res.GetString(key), Visible = true, Editable = editable };
        }

        /// <summary>
        /// Called once per cell, so the receive and transmit cells of a row never share one Param
        /// object.
        /// </summary>
        private static Param Frequency()
        {
            return new Param
            {
                EditType = CtrlStyle.HTextBox,
                ParamValue = Constant.FREQ_MIN.ToString(),
                DotLength = Constant.FREQ_DOT_BITS,
                MinValue = Constant.FREQ_MIN,
                MaxValue = Constant.FREQ_MAX,
            };
        }
    }
}
