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
            return (grid.DataSource as DataView)?.Table;
        }

        /// <summary>Adds the tick column (once) and shows it first and editable.</summary>
        public static void AddColumnChk_IsSelect(DataGridView grid)
        {
            if (!grid.Columns.Contains(ColumnSelect))
            {
                grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = ColumnSelect, HeaderText = "选择", Width = 40 });
            }
            DataGridViewColumn column = grid.Columns[ColumnSelect];
            column.DisplayIndex = 0;
            column.ReadOnly = false;
            column.Visible = true;
        }

        /// <summary>The DataRows behind the ticked rows, in grid order.</summary>
        public static List<DataRow> GetSelectRowList(DataGridView grid)
        {
            grid.EndEdit();
            return BoundRows(grid).Where(r => true.Equals(r.Cells[ColumnSelect].Value)).Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
        }

        public static void CheckAll(DataGridView grid, bool check)
        {
            grid.EndEdit();
            foreach (DataGridViewRow row in BoundRows(grid))
            {
                row.Cells[ColumnSelect].Value = check;
            }
        }

        /// <summary>Ticks the rows with a value equal to a line of the pasted list.</summary>
        public static void CheckMatching(DataGridView grid, string list)
        {
            if (string.IsNullOrEmpty(list))
            {
                return;
            }
            grid.EndEdit();
            var lines = new HashSet<string>(list.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            foreach (DataGridViewRow row in BoundRows(grid))
            {
                if (((DataRowView)row.DataBoundItem).Row.ItemArray.Any(v => lines.Contains(BizDataConvert.ToString(v))))
                {
                    row.Cells[ColumnSelect].Value = true;
                }
            }
        }

        private static IEnumerable<DataGridViewRow> BoundRows(DataGridView grid)
        {
            return grid.Columns.Contains(ColumnSelect) ? grid.Rows.Cast<DataGridViewRow>().Where(r => r.DataBoundItem is DataRowView) : Enumerable.Empty<DataGridViewRow>();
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
                // Moves each column to the end, in saved order: Mono's grid takes an index past the
                // end for that, .NET's the last one.
                DataGridViewColumn column = grid.Columns[p[0]];
                try
                {
                    column.DisplayIndex = grid.Columns.Count + int.Parse(p[1]);
                }
                catch (ArgumentOutOfRangeException)
                {
                    column.DisplayIndex = grid.Columns.Count - 1;
                }
                column.Width = int.Parse(p[2]);
                column.Visible = bool.Parse(p[3]);
            }
        }
    }
}
