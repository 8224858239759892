/*
 * Checks the user edit panel against a data row: loading fills the controls, and saving writes
 * them back into the same row. A new row leaves the account code editable and stores the password
 * as a hash, while an existing row makes the code read-only and keeps the stored hash.
 */
using System.Data;
using System.Windows.Forms;
using CommonAll.MyControl;
using DevComponents.DotNetBar.Controls;
using Model.BaseInfo.SysUser;
using Xunit;
using static Model.Tests.TestDb;

namespace Model.Tests
{
    public class UserTests
    {
        static DataRow UserRow()
        {
            // A detached row of nine string columns, all DBNull until set, in the column order the
            // asserts use.
            DataTable dt = new DataTable();
            foreach (string col in new[] { "c_Code", "c_Name", "c_Status", "c_Pwd", "c_DepCode", "c_DepName", "c_UFCode", "c_UFName", "c_Memo" })
            {
                dt.Columns.Add(col, typeof(string));
            }
            return dt.NewRow();
        }

        /// <summary>The panel on a shown form, with the row loaded as the host loads it.</summary>
        static ctUser_Main Loaded(Form form, DataRow dr)
        {
            // The row is set before the panel is shown and loaded, the order the host uses.
            ctUser_Main ctMain = new ctUser_Main { DataSource = dr };
            form.Controls.Add(ctMain);
            form.Show();
            ctMain.DataLoad();
            return ctMain;
        }

        [Fact]
        public void NewUserIsSavedWithHashedPassword()
        {
            DataRow dr = UserRow();
            using (Form form = new Form())
            {
                ctUser_Main ctMain = Loaded(form, dr);
                Assert.False(ctMain.txtCode.CtReadOnly);
                ctMain.txtPerName.CtValue = "张三";
                Find<CtData_Drp>(ctMain, "ctStatus").CtValue = "停用";
                Find<TextBoxX>(ctMain, "txtPwd").Text = "secret";
                ctMain.ctDep.CtValue = "02";
                ctMain.ctDep.CtText = "生产部";
                ctMain.txtUFCode.CtValue = "UF01";
                Find<CtData_Txt_Long>(ctMain, "txtMemo").CtValue = "备注";
                ctMain.DataSave();
            }
            // The code stays DBNull because none was typed; the password is stored as 32 lowercase
            // hex digits, not as "secret"; c_UFName is empty since only the code was set.
            Assert.Equal(new object[] { System.DBNull.Value, "张三", "停用", "5ebe2294ecd0e0f08eab7690d2a6ee69", "02", "生产部", "UF01", "", "备注" }, dr.ItemArray);
        }

        [Fact]
        public void ExistingUserKeepsAccountAndPassword()
        {
            DataRow dr = UserRow();
            dr.ItemArray = new object[] { "admin", "管理员", "正常", "oldhash", "01", "财务部", "", "", "" };
            using (Form form = new Form())
            {
                ctUser_Main ctMain = Loaded(form, dr);
                // An existing row's account code is shown read-only.
                Assert.True(ctMain.txtCode.CtReadOnly);
                Assert.Equal("admin", ctMain.txtCode.CtValue);
                Assert.Equal("财务部", ctMain.ctDep.CtText);
                ctMain.txtPerName.CtValue = "管理员2";
                ctMain.DataSave();
            }
            // Only the name changed; the code and the stored hash oldhash come back untouched.
            Assert.Equal(new object[] { "admin", "管理员2", "正常", "oldhash", "01", "财务部" }, new[] { dr[0], dr[1], dr[2], dr[3], dr[4], dr[5] });
        }
    }
}
