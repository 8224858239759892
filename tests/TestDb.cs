/*
 * Shared helpers for the form tests: rebuilding the database from the schema and sample scripts,
 * finding controls by name, clicking bar buttons, catching message boxes and reading grid columns.
 * Parallel runs are disabled for the assembly because every test shares one database file, the
 * current directory and Console.Out.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Model.Tests
{
    /// <summary>A fresh stand-in database from Schema.sql and the sample data, and form helpers.</summary>
    static class TestDb
    {
        public static void Reset()
        {
            // Relative paths for test.db and the scripts resolve against the test output folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("test.db");
            // Both scripts run as one batch, after the previous test.db is deleted.
            xx.SqlData.SqlQuery.getds(File.ReadAllText("Schema.sql") + File.ReadAllText("SampleData.sql"));
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string button)
        {
            Find<Bar>(form, "barMain").Items[button].PerformClick();
        }

        /// <summary>Runs the action and tells whether it showed a message box, which is closed at once.</summary>
        public static bool ShowsMessage(Action action)
        {
            // Forms already open are counted first, so the first new form sits at index open.
            int open = Application.OpenForms.Count;
            bool shown = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The WinForms timer only ticks while a message loop runs, such as a modal dialog
                // inside the action; if nothing modal opens, the action returns with no tick and
                // false.
                timer.Tick += delegate
                {
                    if (Application.OpenForms.Count > open)
                    {
                        shown = true;
                        Application.OpenForms[open].Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public static string[] Column(DataGridView grid, string column)
        {
            // DBNull cell values become empty strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }
    }
}
