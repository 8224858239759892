// Stand-in for CommonAll.CommonFun, the maker's helpers (not served): value conversion and the
// toolbar buttons with their grid tools, each in its plainest working form.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonAll.GridTools;
using DevComponents.DotNetBar;

namespace CommonAll.CommonFun
{
    public enum DataValueType { String }
    public enum StyleVersion { V3, V_10 }
    public enum ToolBarButtons { Style, Export, Print, Locate, LocateExcel, ChkAll, ChkNo, ColumConfig, GridAdd, Update, Del, Copy }

    public static class BizDataConvert
    {
        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>Reads numbers as the current culture writes them ("1,234.50"); anything else is 0.</summary>
        public static decimal ToDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : 0m;
        }
    }

    public static class BizToolBar
    {
        public static ButtonItem AddButton(Bar bar, Image image, string text)
        {
            ButtonItem button = new ButtonItem(text, image);
            bar.Items.Add(button);
            return button;
        }

        public static ButtonItem AddButton(Bar bar, ToolBarButtons tool, DataGridView grid)
        {
            ButtonItem button = AddButton(bar, null, tool.ToString());
            button.Click += delegate { Run(tool, grid); };
            return button;
        }

        private static void Run(ToolBarButtons tool, DataGridView grid)
        {
            DataTable table = BizCommon.GetTable(grid);
            switch (tool)
            {
                case ToolBarButtons.Style:
                    BizCommon.StyleSave(grid, BizDataConvert.ToString(grid.Tag));
                    break;
                case ToolBarButtons.Export:
                    using (SaveFileDialog dlg = new SaveFileDialog { Filter = "CSV|*.csv", FileName = "export.csv" })
                    {
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            File.WriteAllText(dlg.FileName, ToText(grid, ","), Encoding.UTF8);
                        }
                    }
                    break;
                case ToolBarButtons.Print:
                    PrintGrid(grid);
                    break;
                case ToolBarButtons.Locate:
                    string text = Prompt("Locate", false);
                    if (!string.IsNullOrEmpty(text))
                    {
                        int start = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index + 1;
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Skip(start).Concat(grid.Rows.Cast<DataGridViewRow>().Take(start))
                            .FirstOrDefault(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Visible && BizDataConvert.ToString(c.Value).Contains(text)));
                        if (row != null)
                        {
                            grid.ClearSelection();
                            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                            row.Selected = true;
                        }
                    }
                    break;
                case ToolBarButtons.LocateExcel:
                    BizCommon.CheckMatching(grid, Prompt("LocateExcel", true));
                    break;
                case ToolBarButtons.ChkAll:
                case ToolBarButtons.ChkNo:
                    BizCommon.CheckAll(grid, tool == ToolBarButtons.ChkAll);
                    break;
                case ToolBarButtons.ColumConfig:
                    ConfigColumns(grid);
                    break;
                case ToolBarButtons.GridAdd:
                    if (table != null)
                    {
                        DataRow added = table.NewRow();
                        if (EditRow(grid, added))
                        {
                            table.Rows.Add(added);
                        }
                    }
                    break;
                case ToolBarButtons.Update:
                    if (grid.CurrentRow != null && grid.CurrentRow.DataBoundItem is DataRowView)
                    {
                        EditRow(grid, ((DataRowView)grid.CurrentRow.DataBoundItem).Row);
                    }
                    break;
                case ToolBarButtons.Del:
                    var rows = grid.SelectedRows.Count > 0 ? grid.SelectedRows.Cast<DataGridViewRow>().ToList() : grid.Rows.Cast<DataGridViewRow>().Where(r => r == grid.CurrentRow).ToList();
                    foreach (DataRowView view in rows.Select(r => r.DataBoundItem).OfType<DataRowView>().ToList())
                    {
                        view.Row.Delete();
                    }
                    break;
                case ToolBarButtons.Copy:
                    DataObject data = grid.GetClipboardContent();
                    if (data != null)
                    {
                        Clipboard.SetDataObject(data, true);
                    }
                    break;
            }
        }

        /// <summary>The visible columns, in display order, as lines of separated cells with a header line.</summary>
        private static string ToText(DataGridView grid, string separator)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(separator, columns.Select(c => c.HeaderText)));
            foreach (DataGridViewRow row in grid.Rows)
            {
                sb.AppendLine(string.Join(separator, columns.Select(c => row.Cells[c.Index].FormattedValue)));
            }
            return sb.ToString();
        }

        private static void PrintGrid(DataGridView grid)
        {
            string[] lines = ToText(grid, "\t").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            int next = 0;
            StringFormat format = new StringFormat();
            format.SetTabStops(0, new float[] { 70 });
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                while (next < lines.Length && y + grid.Font.Height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++], grid.Font, Brushes.Black, e.MarginBounds.Left, y, format);
                    y += grid.Font.Height;
                }
                e.HasMorePages = next < lines.Length;
            };
            doc.BeginPrint += delegate { next = 0; };
            using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = doc, Size = new Size(800, 600) })
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>Shows the dialog with its body over a 确定 button; true when confirmed.</summary>
        public static bool Confirm(Form frm, Control body, bool enterConfirms)
        {
            Button ok = new Button { Dock = DockStyle.Bottom, Text = "确定", DialogResult = DialogResult.OK };
            body.Dock = DockStyle.Fill;
            frm.Controls.Add(body);
            frm.Controls.Add(ok);
            if (enterConfirms)
            {
                frm.AcceptButton = ok;
            }
            return frm.ShowDialog() == DialogResult.OK;
        }

        private static string Prompt(string title, bool multiline)
        {
            using (Form frm = new Form { Text = title, Size = new Size(360, multiline ? 300 : 110), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox txt = new TextBox { Multiline = multiline, ScrollBars = ScrollBars.Vertical };
                return Confirm(frm, txt, !multiline) ? txt.Text : null;
            }
        }

        private static void ConfigColumns(DataGridView grid)
        {
            using (Form frm = new Form { Text = "ColumConfig", Size = new Size(300, 400), StartPosition = FormStartPosition.CenterParent })
            {
                CheckedListBox list = new CheckedListBox { CheckOnClick = true };
                var columns = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                foreach (DataGridViewColumn c in columns)
                {
                    list.Items.Add(c.HeaderText, c.Visible);
                }
                if (Confirm(frm, list, false))
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        columns[i].Visible = list.GetItemChecked(i);
                    }
                }
            }
        }

        /// <summary>Edits the row's values for the grid's visible bound columns; true when confirmed.</summary>
        private static bool EditRow(DataGridView grid, DataRow row)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && row.Table.Columns.Contains(c.DataPropertyName)).OrderBy(c => c.DisplayIndex).ToList();
            using (Form frm = new Form { Text = "Update", Size = new Size(420, 80 + 28 * columns.Count), StartPosition = FormStartPosition.CenterParent })
            {
                TableLayoutPanel pan = new TableLayoutPanel { ColumnCount = 2, AutoScroll = true };
                var boxes = columns.Select(c => new TextBox { Width = 260, Text = BizDataConvert.ToString(row[c.DataPropertyName]) }).ToList();
                for (int i = 0; i < columns.Count; i++)
                {
                    pan.Controls.Add(new Label { Text = columns[i].HeaderText, AutoSize = true }, 0, i);
                    pan.Controls.Add(boxes[i], 1, i);
                }
                if (!Confirm(frm, pan, false))
                {
                    return false;
                }
                for (int i = 0; i < columns.Count; i++)
                {
                    DataColumn col = row.Table.Columns[columns[i].DataPropertyName];
                    row[col] = boxes[i].Text == "" && col.DataType != typeof(string) ? (object)DBNull.Value : Convert.ChangeType(boxes[i].Text, col.DataType);
                }
                return true;
            }
        }
    }
}
