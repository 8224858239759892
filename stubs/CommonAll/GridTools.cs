// Stand-in for CommonAll.GridTools.BizCommon, the maker's grid helpers (not served): the tick
// column, the saved column layout and the ticked rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonAll.CommonFun;

namespace CommonAll.GridTools
{
    public static class BizCommon
    {
        public const string ColumnSelect = "IsSelect";

        /// <summary>Where the column layout saved under a grid's Tag is kept.</summary>
        public static string StyleFile(string tag)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GridStyle", tag + ".txt");
        }

        public static DataTable GetTable(DataGridView grid)
        {
            DataView view = grid.DataSource as DataView;
            return view != null ? view.Table : grid.DataSource as DataTable;
        }

        /// <summary>Adds the tick column to the grid's table (once) and shows it first and editable.</summary>
        public static void AddColumnChk_IsSelect(DataGridView grid)
        {
            DataTable table = GetTable(grid);
            if (!table.Columns.Contains(ColumnSelect))
            {
                table.Columns.Add(new DataColumn(ColumnSelect, typeof(bool)) { DefaultValue = false });
            }
            if (!grid.Columns.Contains(ColumnSelect))
            {
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColumnSelect, DataPropertyName = ColumnSelect });
            }
            DataGridViewColumn column = grid.Columns[ColumnSelect];
            column.HeaderText = "选择";
            column.DisplayIndex = 0;
            column.Width = 40;
            column.ReadOnly = false;
            column.Visible = true;
        }

        public static List<DataRow> GetSelectRowList(DataGridView grid)
        {
            grid.EndEdit();
            return grid.Rows.Cast<DataGridViewRow>()
                .Where(r => r.DataBoundItem is DataRowView && grid.Columns.Contains(ColumnSelect) && true.Equals(r.Cells[ColumnSelect].Value))
                .Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
        }

        public static void CheckAll(DataGridView grid, bool check)
        {
            grid.EndEdit();
            foreach (DataRowView view in grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<DataRowView>())
            {
                view.Row[ColumnSelect] = check;
            }
        }

        /// <summary>Ticks the rows with a cell equal to a line of the pasted list.</summary>
        public static void CheckMatching(DataGridView grid, string list)
        {
            if (string.IsNullOrEmpty(list))
            {
                return;
            }
            grid.EndEdit();
            var lines = new HashSet<string>(list.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            foreach (DataRowView view in grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<DataRowView>())
            {
                if (view.Row.ItemArray.Any(v => lines.Contains(BizDataConvert.ToString(v))))
                {
                    view.Row[ColumnSelect] = true;
                }
            }
        }

        /// <summary>Saves each column's name, display order, width and visibility under the tag.</summary>
        public static void StyleSave(DataGridView grid, string tag)
        {
            string file = StyleFile(tag);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, grid.Columns.Cast<DataGridViewColumn>()
                .Select(c => string.Join("\t", c.Name, c.DisplayIndex, c.Width, c.Visible)));
        }

        /// <summary>Puts back the layout saved under the tag; without one nothing changes.</summary>
        public static void StyleLoad(DataGridView grid, string tag)
        {
            string file = StyleFile(tag);
            if (!File.Exists(file))
            {
                return;
            }
            var saved = File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 4 && grid.Columns.Contains(p[0]))
                .OrderBy(p => int.Parse(p[1])).ToList();
            foreach (string[] p in saved)
            {
                DataGridViewColumn column = grid.Columns[p[0]];
                column.DisplayIndex = Math.Min(int.Parse(p[1]), grid.Columns.Count - 1);
                column.Width = int.Parse(p[2]);
                column.Visible = bool.Parse(p[3]);
            }
        }
    }
}
