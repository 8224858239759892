/*
 * Checks the barcode labels the two lists print for ticked rows, by capturing console output while
 * the 打印 button is pressed. Each label holds two cards: fields for the left card are written under
 * plain keys and the right card under keys ending in 1, and a label with one card gets an empty
 * right half.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Model.BillList.BarCode;
using Model.BillList.PD;
using Xunit;
using static Model.Tests.TestDb;

namespace Model.Tests
{
    public class PrintTests
    {
        /// <summary>Ticks the first rows, presses 打印 and returns what the labels printed.</summary>
        static string PrintTicked(Form form, int count)
        {
            DataGridView grid = Find<DataGridView>(form, "grdList");
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Every row is set, so ticks from an earlier call are cleared and exactly the
                // first count rows are ticked.
                grid.Rows[i].Cells["IsSelect"].Value = i < count;
            }
            TextWriter stdout = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                Click(form, "打印");
            }
            finally
            {
                // Console output is restored even if printing throws, so later tests write to the
                // real console.
                Console.SetOut(stdout);
            }
            return printed.ToString();
        }

        [Fact]
        public void AssetListPrintsTickedCardsTwoToALabel()
        {
            Reset();
            using (Frm_ZC_List form = new Frm_ZC_List())
            {
                form.Show();
                Click(form, "刷新");
                string printed = PrintTicked(form, 3);
                // Three ticked cards fill two labels: A001 and A002 on the first, A003 alone on
                // the second, so only two left-hand barcodes appear, each in the form
                // (asset-card).
                Assert.Equal(new[] { "(A001-C001)", "(A003-C003)" }, Regex.Matches(printed, @"^barcode=(.*)\r", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value));
                Assert.Contains("barcode=(A001-C001)\r\n笔记本电脑\r\n财务部\r\n在用\n", printed);
                Assert.Contains("name1=打印机\n", printed);
                // The empty right half of the second label prints (-) and blank name, department
                // and status lines.
                Assert.Contains("barcode1=(-)\r\n\r\n\r\n\n", printed);
            }
        }

        [Fact]
        public void StockCountListPrintsTickedCards()
        {
            Reset();
            using (Frm_PD_List form = new Frm_PD_List())
            {
                form.Show();
                Click(form, "刷新");
                string printed = PrintTicked(form, 1);
                // One ticked card makes one label with three left and three right keys, six in
                // all.
                Assert.Equal(6, printed.Split('\n').Count(l => Regex.IsMatch(l, "^(barcode|name|depname)1?=")));
                Assert.Contains("name=笔记本电脑\n", printed);
                Assert.Contains("name1=\n", printed);
            }
        }

        [Fact]
        public void LabelsPackOneAndTwoTickedCardsIntoOneLabel()
        {
            Reset();
            using (Frm_ZC_List form = new Frm_ZC_List())
            {
                form.Show();
                Click(form, "刷新");
                // The same form is reused; each pass reticks from scratch, so one card gives a
                // label with an empty right side and two cards share one label.
                foreach (var c in new[] { new { Ticked = 1, Labels = 1, LastRight = "" }, new { Ticked = 2, Labels = 1, LastRight = "打印机" } })
                {
                    string printed = PrintTicked(form, c.Ticked);
                    string[] right = Regex.Matches(printed, @"^name1=(.*)$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                    Assert.Equal(c.Labels, right.Length);
                    Assert.Equal(c.LastRight, right.Last());
                }
            }
        }
    }
}
