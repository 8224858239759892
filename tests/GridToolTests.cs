/*
 * Checks the grid helpers behind the asset list: column layouts saved with the Style button and
 * restored when the list is opened again, the tick tools that pick selected rows, and the number
 * totals added to a table. Each list test resets the database first; the totals test builds its
 * own table and grid and needs no database.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonAll.CommonFun;
using CommonAll.GridTools;
using Model.BillList.BarCode;
using Xunit;
using static Model.Tests.TestDb;

namespace Model.Tests
{
    public class GridToolTests
    {
        /// <summary>
        /// Captures columns in display order as "name width visible", so a comparison covers order,
        /// width and visibility together.
        /// </summary>
        static string Layout(DataGridView grid)
        {
            return string.Join(",", grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name + " " + c.Width + " " + c.Visible));
        }

        [Fact]
        public void SavedStyleIsBackAfterTheListIsOpenedAgain()
        {
            Reset();
            // The style file is named after the form's full type name; it is deleted before and
            // after so no saved layout leaks into this or another test.
            string file = BizCommon.StyleFile("Model.BillList.BarCode.Frm_ZC_List");
            File.Delete(file);
            string layout = null;
            try
            {
                using (Frm_ZC_List form = new Frm_ZC_List())
                {
                    form.Show();
                    Click(form, "刷新");
                    DataGridView grid = Find<DataGridView>(form, "grdList");
                    grid.Columns["sSite"].DisplayIndex = 1;
                    grid.Columns["sAssetName"].Width = 201;
                    grid.Columns["sDeptNum"].Visible = false;
                    // The layout is taken before saving, so the reopened form must match exactly
                    // what was changed, not a default.
                    layout = Layout(grid);
                    Click(form, "Style");
                }
                using (Frm_ZC_List form = new Frm_ZC_List())
                {
                    form.Show();
                    Click(form, "刷新");
                    DataGridView grid = Find<DataGridView>(form, "grdList");
                    Assert.Equal(layout, Layout(grid));
                    Assert.Contains("sAssetName 201 True", layout);
                    // A hidden column keeps the DataGridView default width of 100.
                    Assert.Contains("sDeptNum 100 False", layout);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TickToolsDecideWhichRowsAreSelected()
        {
            Reset();
            using (Frm_ZC_List form = new Frm_ZC_List())
            {
                form.Show();
                Click(form, "刷新");
                // The column must still be editable after a second refresh, not only after the
                // first.
                Click(form, "刷新");
                DataGridView grid = Find<DataGridView>(form, "grdList");
                Assert.False(grid.Columns["IsSelect"].ReadOnly);
                Click(form, "ChkAll");
                // Selected rows come back in grid order, so the four asset numbers appear in
                // ascending order here.
                Assert.Equal(new[] { "A001", "A002", "A003", "A004" }, BizCommon.GetSelectRowList(grid).Select(r => r["sAssetNum"]));
                Click(form, "ChkNo");
                Assert.Empty(BizCommon.GetSelectRowList(grid));
                grid.Sort(grid.Columns["sAssetNum"], System.ComponentModel.ListSortDirection.Descending);
                // After the descending sort, C004 picks A004 (its card number) and A002 picks
                // itself; the tab and line breaks are ignored and X9, which matches no row, is
                // skipped. The result follows the sorted grid, so A004 comes before A002.
                BizCommon.CheckMatching(grid, "C004\r\nA002\t\r\nX9\r\n");
                Assert.Equal(new[] { "A004", "A002" }, BizCommon.GetSelectRowList(grid).Select(r => r["sAssetNum"]));
            }
        }

        [Fact]
        public void TotalsSumTheNumberColumns()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("c_Name", typeof(string));
            dt.Columns.Add("n1", typeof(decimal));
            dt.Columns.Add("n2", typeof(decimal));
            dt.Rows.Add("a", 1000.5m, 234m);
            dt.Rows.Add("b", 2m, 3m);
            DataGridView grid = new DataGridView();
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "c_Name" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "n1", Tag = "N2" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "n2", Tag = "F2" });
            FunCommon.AddTotalColumn(grid, dt);
            // Each row's number columns are summed into a new 合计 column as text: row a gives
            // 1000.5 + 234 = "1,234.50", row b gives 2 + 3 = "5.00".
            Assert.Equal(new object[] { "1,234.50", "5.00" }, dt.Rows.Cast<DataRow>().Select(r => r["合计"]));
            FunCommon.AddTotalRow(grid, dt);
            // The added total row puts 合计 under the name column and the column sums below: 1000.5
            // + 2 = 1002.5 and 234 + 3 = 237; the 合计 cell is left out by Take(3).
            Assert.Equal(new object[] { "合计", 1002.5m, 237m }, dt.Rows[2].ItemArray.Take(3));
        }
    }
}
