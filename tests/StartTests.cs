/*
 * Builds MainFrm and reads its grid back to check the row count, the first row's defaults and the
 * localized headers, then checks every string key of the resource classes. The first test expects
 * the configured language to start as "zh-CN". It switches to "en-US" only inside try/finally, so
 * the setting is restored for later tests.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENTANIX.Dal.lang;
using ZENTANIX.Pol;

namespace ZENTANIX.Tests
{
    public class StartTests
    {
        private static string[] HeaderTexts(MainFrm frm)
        {
            DataGridView dgv = frm.Controls.OfType<DataGridView>().Single();
            return dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        [Fact]
        public void MainFrmShowsOneNumberedRowPerChannelInTheSetLanguage()
        {
            using (MainFrm frm = new MainFrm())
            {
                DataGridView dgv = frm.Controls.OfType<DataGridView>().Single();
                Assert.Equal("HHT", frm.Text);
                Assert.Equal(16, dgv.Rows.Count);
                // Both frequencies show FREQ_MIN at five places, both tones show the Chinese off
                // text for key "0", and the unchecked scan switch shows "×".
                Assert.Equal(new object[] { "1", "400.00000", "400.00000", "关", "关", "0", "×" },
                    dgv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                // Rows are numbered from 1, so the last of the 16 rows shows "16".
                Assert.Equal("16", dgv.Rows[15].Cells[0].Value);
                Assert.Equal(new[] { "信道索引", "接收频率", "发射频率", "模拟信道接收亚音", "模拟信道发射亚音", "静噪电平", "扫描开关" },
                    HeaderTexts(frm));
            }
            cfg.Default.Lang = "en-US";
            try
            {
                using (MainFrm frm = new MainFrm())
                {
                    Assert.Equal("RX Frequency", HeaderTexts(frm)[1]);
                }
            }
            finally
            {
                cfg.Default.Lang = "zh-CN";
            }
        }

        [Fact]
        public void LanguageTablesHoldEveryKeyOfTheirDesignerClasses()
        {
            Assert.Equal("RX Frequency", UI.U_A_D_Rx_Frequency);
            Assert.Equal("RX Frequency", ResourceEng.U_A_D_Rx_Frequency);
            Assert.Equal("接收频率", Resourcezhong.U_A_D_Rx_Frequency);
            Assert.Equal("Upload All Corporation's Parameter from PC95", UI.U_ReadHover);
            Assert.Equal("Data structure version.\nRead version :{0} is different from software version:{1}.\nContinue to read?",
                UI.U_DifferentReadVersion);
            foreach (System.Type table in new[] { typeof(UI), typeof(ResourceEng), typeof(Resourcezhong) })
            {
                // Only string-typed static properties are checked, public or not.
                foreach (PropertyInfo prop in table.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(p => p.PropertyType == typeof(string)))
                {
                    // Resourcezhong.U_A_D_Channel_Alias is the one key allowed to be empty.
                    if (table == typeof(Resourcezhong) && prop.Name == "U_A_D_Channel_Alias")
                        continue;
                    Assert.False(string.IsNullOrEmpty((string)prop.GetValue(null)), table.Name + "." + prop.Name);
                }
            }
        }
    }
}
