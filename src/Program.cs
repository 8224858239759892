/*
 * Picks one screen from the first command-line argument: zc or pd runs a list form as the main
 * window, while user fills a string-typed t_sys_user row from column=value arguments, edits it in
 * a ctUser_Main panel inside a modal dialog and, on OK, prints every column as a column=value
 * line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Model.BaseInfo.SysUser;

namespace Model
{
    /// <summary>
    /// Starts one screen: Model.exe zc | pd | user [column=value ...].
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With no arguments the empty string falls to default, so the usage line is printed
            // and args[0] is never indexed.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "zc": Application.Run(new BillList.BarCode.Frm_ZC_List()); break;
                case "pd": Application.Run(new BillList.PD.Frm_PD_List()); break;
                case "user": EditUser(args); break;
                default: Console.WriteLine("Model.exe zc | pd | user [column=value ...]"); break;
            }
        }

        /// <summary>The host's part for ctUser_Main: a row to edit, OK saves it and prints it.</summary>
        static void EditUser(string[] args)
        {
            DataTable dt = new DataTable("t_sys_user");
            foreach (string col in new[] { "c_Code", "c_Name", "c_Status", "c_Pwd", "c_DepCode", "c_DepName", "c_UFCode", "c_UFName", "c_Memo" })
            {
                dt.Columns.Add(col, typeof(string));
            }
            DataRow dr = dt.NewRow();
            for (int i = 1; i < args.Length; i++)
            {
                // The split yields at most two parts, so c_Memo=a=b sets c_Memo to a=b; an
                // argument without '=' makes kv[1] throw, and so does a name that is not one of
                // the columns above.
                string[] kv = args[i].Split(new[] { '=' }, 2);
                dr[kv[0]] = kv[1];
            }
            ctUser_Main ctMain = new ctUser_Main { DataSource = dr };
            ctMain.DataLoad();
            Form frm = new Form { Text = "用户", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            FlowLayoutPanel pan = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            pan.Controls.Add(ctMain);
            pan.Controls.Add(ok);
            frm.Controls.Add(pan);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ctMain.DataSave();
                dr["c_Code"] = ctMain.txtCode.CtValue;
                // Columns that were never set print with an empty value, because DBNull converts
                // to an empty string.
                foreach (DataColumn dc in dt.Columns)
                {
                    Console.WriteLine(dc.ColumnName + "=" + dr[dc]);
                }
            }
        }
    }
}
