/*
 * Lists fixed-asset cards with their status and prints labels for the rows the user checks.
 * DataLoad builds one SQL query from the four text filters and the status picker, binds the first
 * result table to grdList, names the visible columns and hides the rest, then adds the check
 * column and the saved style keyed by the grid's Tag. The print button collects the checked rows,
 * packs them two to a row in a new DataTable, and hands each packed row to one shared Print object
 * with type "zc".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonAll.MyForm;
using DevComponents.DotNetBar;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using CommonAll.GridTools;
using CommonAll.CommonFun;
using System.Xml.Serialization;
using CommonAll.MyControl;
using welremex;

namespace Model.BillList.BarCode
{
    public partial class Frm_ZC_List : FrmV1_List
    {
        public Frm_ZC_List()
        {
            InitializeComponent();
            UAutoDataLoad = false;
            UIsPage = false;
            // The Tag holds the form's type name. DataLoad passes it to BizCommon.StyleLoad as the
            // style key, so it must be set before the first load.
            grdList.Tag = "Model.BillList.BarCode.Frm_ZC_List";

            grdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            grdList.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            // These entries fill the status picker. Its USQLIn value goes straight into the IN
            // (...) clause of DataLoad's query, so that clause depends on the picker producing a
            // valid list.
            ctStatus.UStatusList = "在用~,未使用~";
        }

        #region Function
        protected override void InitButton()
        {
            ButtonItem ctButton = null;
            // Only the refresh, print and exit buttons get click handlers here. The buttons built
            // from ToolBarButtons values are passed grdList and get no handler in this file.
            ctButton = BizToolBar.AddButton(barMain, MyRes.刷新, "刷新");
            ctButton.Click += new System.EventHandler(this.btnRef_Click);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.Style, grdList);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.Export, grdList);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.Print, grdList);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.Locate, grdList);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.ChkAll, grdList);

            ctButton = BizToolBar.AddButton(barMain, ToolBarButtons.ChkNo, grdList);


            ctButton = BizToolBar.AddButton(barMain, MyRes.s打印, "打印");
            ctButton.Click += new System.EventHandler(this.btnPrint_Click);

            ctButton = BizToolBar.AddButton(barMain, MyRes.退出, "退出");
            ctButton.Click += new System.EventHandler(this.btnExit_Click);
        }

        /// <summary>
        /// Doubles each single quote so a filter value stays inside its quoted SQL literal; for
        /// example, a'b becomes a''b. A null value becomes the empty string, which turns that
        /// filter off in DataLoad.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        protected override void DataLoad()
        {
            try
            {
                #region SQL
                // Each text filter has the form ('{n}' = '' OR column LIKE '%{n}%'), so an empty
                // box drops that condition and any other value matches as a substring. The
                // department box matches either the code or the names. The with(nolock) hints read
                // the views without taking shared locks.
                string sql = @"
select a.sCardID
		,a.sCardNum
		,A.sAssetNum
		,A.sAssetName
		,b.sId
		,b.sname
		,a.sDeptNum
		,a.sDeptNames
        ,a.sSite
        ,a.dDisposeDate
from V_UF_fa_cards as a with(nolock)
inner join V_UF_fa_Status as b with(nolock) on a.sstatusid = b.sid
where ('{0}' = '' OR a.sCardNum LIKE '%{0}%')
AND ('{1}' = '' OR  A.sAssetNum LIKE '%{1}%')
AND ('{2}' = '' OR A.sAssetName LIKE '%{2}%')
AND ('{3}' = '' OR a.sDeptNum LIKE '%{3}%' or a.sDeptNames LIKE '%{3}%')
AND b.sname IN ({4})
";
                sql = string.Format(sql, EscapeSql(txtCardCode.CtValue.ToString()),
                 EscapeSql(txtZCCode.CtValue.ToString()), EscapeSql(txtZCName.CtValue.ToString()),
                 EscapeSql(txtDep.CtValue.ToString()), ctStatus.USQLIn);


                
                #endregion

                DataSource = xx.SqlData.SqlQuery.getds(sql).Tables[0];
                grdList.DataSource = DataSource.DefaultView;

                // Every column becomes read-only and gets a caption only if the switch names it.
                // The other two columns from the query, sCardID and sId, are loaded but hidden.
                foreach (DataGridViewColumn dc in grdList.Columns)
                {
                    dc.ReadOnly = true;
                    switch (dc.Name)
                    {
                        case "sCardNum":
                          

                            dc.HeaderText = "卡片编号";
                            break;
                        case "sAssetNum":
                            dc.HeaderText = "资产编号";
                            break;
                        case "sAssetName":
                            dc.HeaderText = "资产名称";
                            break;
                        case "sname":
                            dc.HeaderText = "使用状态";
                            break;
                        case "sDeptNum":
                            dc.HeaderText = "部门编码";
                            break;
                        case "sDeptNames":
                            dc.HeaderText = "部门名称";
                            break;
                        case "sSite":
                            dc.HeaderText = "存放地点";
                            break;
                        case "dDisposeDate":
                            dc.HeaderText = "减少日期";
                            dc.Tag = "D";
                            break;
                        default:
                            dc.Visible = false;
                            break;
                    }
                }

                // These steps run after the captions are set. btnPrint_Click later reads the
                // checked rows of this same grid through BizCommon.GetSelectRowList.
                FunCommon.RefreshColumns(grdList);
                BizCommon.AddColumnChk_IsSelect(grdList);
                BizCommon.StyleLoad(grdList, grdList.Tag.ToString());
            }
            catch (Exception ex)
            {
                // A failure in the query or in any grid step is only shown as a message, and the
                // form stays open.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Button
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRef_Click(object sender, EventArgs e)
        {
            DataLoad();
        }

        /// <summary>
        /// Prints labels two to a printed row. Each packed DataTable row carries one asset in the
        /// plain columns and a second asset in the columns ending in 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<DataRow> list = BizCommon.GetSelectRowList(grdList);
            if(list == null || list.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请勾选数据!");
                return;
            }
            Print print = new Print();
            DataTable dt = new DataTable();
            #region 新建
            dt.Columns.Add("sAssetNum", typeof(string));
            dt.Columns.Add("sCardNum", typeof(string));
            dt.Columns.Add("sAssetName", typeof(string));
            dt.Columns.Add("sDeptNames", typeof(string));
            dt.Columns.Add("sname", typeof(string));

            dt.Columns.Add("sAssetNum1", typeof(string));
            dt.Columns.Add("sCardNum1", typeof(string));
            dt.Columns.Add("sAssetName1", typeof(string));
            dt.Columns.Add("sDeptNames1", typeof(string));
            dt.Columns.Add("sname1", typeof(string));

            // dr is the pending row. Its columns start as DBNull, which ToString turns into "", so
            // an empty sAssetNum marks a free slot.
            DataRow dr = dt.NewRow();

            // Example with three checked assets A, B and C: A fills the left slot and B the right
            // slot. C then finds both slots full, so the pair A,B is added and a new pending row
            // starts with C in its left slot.
            foreach (DataRow dr1 in list)
            {
                if(dr["sAssetNum"].ToString() == "")
                {
                    dr["sAssetNum"] = dr1["sAssetNum"].ToString();
                    dr["sCardNum"] = dr1["sCardNum"].ToString();
                    dr["sAssetName"] = dr1["sAssetName"].ToString();
                    dr["sDeptNames"] = dr1["sDeptNames"].ToString();
                    dr["sname"] = dr1["sname"].ToString();
                }
                else if(dr["sAssetNum1"].ToString() == "")
                {
                    dr["sAssetNum1"] = dr1["sAssetNum"].ToString();
                    dr["sCardNum1"] = dr1["sCardNum"].ToString();
                    dr["sAssetName1"] = dr1["sAssetName"].ToString();
                    dr["sDeptNames1"] = dr1["sDeptNames"].ToString();
                    dr["sname1"] = dr1["sname"].ToString();
                }
                else
                {
                    // ItemArray copies the values into a new table row, so dr can be replaced by a
                    // fresh NewRow right after.
                    dt.Rows.Add(dr.ItemArray);
                    dr = dt.NewRow();
                    dr["sAssetNum"] = dr1["sAssetNum"].ToString();
                    dr["sCardNum"] = dr1["sCardNum"].ToString();
                    dr["sAssetName"] = dr1["sAssetName"].ToString();
                    dr["sDeptNames"] = dr1["sDeptNames"].ToString();
                    dr["sname"] = dr1["sname"].ToString();
                }
            }

            // The last row, full or half full, is still pending here. It is added only if its left
            // slot holds an asset.
            if(dr["sAssetNum"].ToString() != "")
            {
                dt.Rows.Add(dr.ItemArray);
            }
            #endregion

            // Each packed row is printed on its own through the same Print instance. Continuing
            // the example, rows (A,B) and (C, empty) give two print calls, and the right-hand
            // label fields of the second come out empty.
            foreach (DataRow dr1 in dt.Rows)
            {
                print.PrintNowEx(dr1, "zc");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
