/*
 * Drives the asset list and the stock-count list through their filter controls and the 刷新 button,
 * then checks which rows, headers, formats and colours the grid shows. Each list test starts from
 * a reset database, sets filters on the shown form, refreshes, and reads the grid; dropping a
 * table at the end checks that a failed query shows a message instead of throwing. The last test
 * calls the column formatter directly on a hand-built grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonAll.MyControl;
using Model.BillList.BarCode;
using Model.BillList.PD;
using Xunit;
using static Model.Tests.TestDb;

namespace Model.Tests
{
    public class ListTests
    {
        /// <summary>
        /// The status control holds its check boxes inside its first child; the one whose text
        /// matches is unticked, so the next refresh leaves that status out.
        /// </summary>
        static void Untick(Control form, string status)
        {
            Find<CtData_Status>(form, "ctStatus").Controls[0].Controls.Cast<CheckBox>().First(c => c.Text == status).Checked = false;
        }

        static void Range(Control form, string from, string to)
        {
            // Both ends of the date filter are set directly, bypassing the date pickers.
            Find<Model.Common.ctDate>(form, "ctDate1").m_dtBegin = DateTime.Parse(from);
            Find<Model.Common.ctDate>(form, "ctDate1").m_dtEnd = DateTime.Parse(to);
        }

        [Fact]
        public void AssetListShowsFilteredCardsWithChineseHeaders()
        {
            Reset();
            using (Frm_ZC_List form = new Frm_ZC_List())
            {
                form.Show();
                Find<CtData_Txt>(form, "txtDep").CtValue = "生产";
                Click(form, "刷新");
                DataGridView grid = Find<DataGridView>(form, "grdList");
                // The department filter 生产 leaves two cards out of the sample data.
                Assert.Equal(new[] { "C003", "C004" }, Column(grid, "sCardNum"));
                // Only visible columns are compared, in display order, so hidden key columns don't
                // affect the header list.
                Assert.Equal(new[] { "选择", "卡片编号", "资产编号", "资产名称", "使用状态", "部门编码", "部门名称", "存放地点", "减少日期" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                // The disposal date shows as date only, without a time part.
                Assert.Equal("2026-06-30", grid.Rows[0].Cells["dDisposeDate"].FormattedValue);
            }
        }

        [Fact]
        public void AssetListFiltersEscapeQuotesAndFollowTheStatusTicks()
        {
            Reset();
            using (Frm_ZC_List form = new Frm_ZC_List())
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "grdList");
                // Matching "01" shows the department filter also matches department codes, not
                // just names.
                Find<CtData_Txt>(form, "txtDep").CtValue = "01";
                Click(form, "刷新");
                Assert.Equal(new[] { "C001", "C002" }, Column(grid, "sCardNum"));
                Find<CtData_Txt>(form, "txtDep").CtValue = "";
                // The quote in the name must be taken as plain text; if it ended the SQL string,
                // the OR clause would match every row instead of none.
                Find<CtData_Txt>(form, "txtZCName").CtValue = "x' or '1'='1";
                Click(form, "刷新");
                Assert.Empty(Column(grid, "sCardNum"));
                Find<CtData_Txt>(form, "txtZCName").CtValue = "";
                Untick(form, "未使用");
                Click(form, "刷新");
                // With 未使用 unticked, C003 drops out; unticking 在用 as well leaves no card.
                Assert.Equal(new[] { "C001", "C002", "C004" }, Column(grid, "sCardNum"));
                Untick(form, "在用");
                Click(form, "刷新");
                Assert.Empty(Column(grid, "sCardNum"));
                // Removing a table the query reads makes the next refresh fail, which must end in
                // a message, not an exception escaping the click.
                xx.SqlData.SqlQuery.getds("drop table V_UF_fa_Status");
                Assert.True(ShowsMessage(() => Click(form, "刷新")));
            }
        }

        [Fact]
        public void StockCountListShowsLatestAuditedCountWithDifferencesInRed()
        {
            Reset();
            using (Frm_PD_List form = new Frm_PD_List())
            {
                form.Show();
                // A one-day range with uncounted assets (未盘) unticked leaves only the counts dated
                // that day.
                Range(form, "2026-12-01", "2026-12-01");
                Untick(form, "未盘");
                Click(form, "刷新");
                DataGridView grid = Find<DataGridView>(form, "grdList");
                Assert.Equal(new[] { "A001", "A002" }, Column(grid, "sAssetNum"));
                // The first row shows who made the latest audited count of that asset.
                Assert.Equal("李四", grid.Rows[0].Cells["c_CreateMan"].Value);
                // Only the cell whose value differs is marked red; the asset name cell of the same
                // row keeps its normal colour.
                Assert.Equal(Color.Red, grid.Rows[0].Cells["c_depcode"].Style.BackColor);
                Assert.NotEqual(Color.Red, grid.Rows[0].Cells["c_zcname"].Style.BackColor);
            }
        }

        [Fact]
        public void StockCountListTakesTheLatestAuditedCountAndBothEndsOfTheRange()
        {
            Reset();
            using (Frm_PD_List form = new Frm_PD_List())
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "grdList");
                Range(form, "2026-01-01", "2026-12-31");
                Click(form, "刷新");
                // Over the whole year all four assets show; the one with no matching count has an
                // empty name, since DBNull prints as "".
                Assert.Equal(new[] { "笔记本电脑", "打印机", "叉车", "" }, Column(grid, "c_zcname"));
                Untick(form, "未盘");
                // Starting on 2026-01-10 keeps A003 while starting a day later drops it, and
                // ending on 2026-12-01 keeps A001 and A002, so both ends of the range count whole
                // days inclusively.
                Range(form, "2026-01-10", "2026-11-30");
                Click(form, "刷新");
                Assert.Equal(new[] { "A003" }, Column(grid, "sAssetNum"));
                Range(form, "2026-01-11", "2026-12-01");
                Click(form, "刷新");
                Assert.Equal(new[] { "A001", "A002" }, Column(grid, "sAssetNum"));
                xx.SqlData.SqlQuery.getds("drop table t_pd_detail");
                Assert.True(ShowsMessage(() => Click(form, "刷新")));
            }
        }

        [Fact]
        public void RefreshColumnsAppliesTagFormatsAndDefaultHeaders()
        {
            DataGridView grid = new DataGridView();
            // Tags cover a format with extra marks, plain formats, the D and M shorthands, a
            // non-format tag and no tag; the last column is named c_Memo to test the default
            // header.
            string[] tags = { "N2~!", "F4", "D", "M", "#&", null };
            for (int i = 0; i < tags.Length; i++)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = i == 5 ? "c_Memo" : "c" + i, HeaderText = i == 5 ? "c_Memo" : "h", Tag = tags[i], ReadOnly = true });
            }
            FunCommon.RefreshColumns(grid);
            DataGridViewColumn[] c = grid.Columns.Cast<DataGridViewColumn>().ToArray();
            // D becomes yyyy-MM-dd and M becomes yyyy-MM-dd HH:mm; the #& tag and the null tag set
            // no format.
            Assert.Equal(new[] { "N2", "F4", "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "", "" }, c.Select(x => x.DefaultCellStyle.Format));
            // Only the N2~! column is made editable, overriding ReadOnly, and it alone gets the
            // light blue back colour.
            Assert.Equal(new[] { false, true, true, true, true, true }, c.Select(x => x.ReadOnly));
            Assert.Equal(Color.LightBlue, c[0].DefaultCellStyle.BackColor);
            Assert.Equal(DataGridViewContentAlignment.MiddleRight, c[4].DefaultCellStyle.Alignment);
            Assert.Equal(Color.Blue, c[4].DefaultCellStyle.ForeColor);
            // A c_Memo column whose header still equals its name gets the header 备注.
            Assert.Equal("备注", c[5].HeaderText);
        }
    }
}
