/*
 * Shows a stock-count list: every asset card that has a status is listed beside its most recent
 * approved count line, if that line falls in the chosen date range. The constructor turns off the
 * base list form's automatic and paged loading, so in this class data comes only from DataLoad,
 * which the refresh button calls. DataLoad builds one SQL batch from the filter controls, binds
 * the first result table, renames or hides columns, adds a selection checkbox column and paints
 * counted values that differ from the card red. Printing takes the checked rows and packs them two
 * assets per printed row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonAll.CommonFun;
using CommonAll.MyControl;
using CommonAll.MyForm;
using CommonAll.GridTools;
using CommonAll;
using welremex;

namespace Model.BillList.PD
{
    public partial class Frm_PD_List : FrmV1_List
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Frm_PD_List()
        {
            InitializeComponent();

            // Both flags are switched off on the base list form; here the grid is filled only
            // through DataLoad.
            this.UAutoDataLoad = false;
            this.UIsPage = false;

            // The grid tag holds the form's full type name, and DataLoad passes it with the grid
            // to StyleLoad.
            grdList.Tag = "Model.BillList.PD.Frm_PD_List";
            grdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grdList.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // The choices made in this control come back as USQLIn, which fills the {6} IN list
            // that the query tests against its '未盘' or '已盘' expression.
            ctStatus.UStatusList = "未盘~,已盘~";
            // Both ends of the date range start at today, so a first refresh covers only count
            // lines created today.
            ctDate1.m_dtBegin = DateTime.Now;
            ctDate1.m_dtEnd = DateTime.Now;
        }

        /// <summary>
        /// 初始化功能按钮条
        /// </summary>
        protected override void InitButton()
        {
            // One variable holds each new button in turn; only refresh, print and exit get
            // handlers here, while the other buttons are built by BizToolBar from the grid.
            DevComponents.DotNetBar.ButtonItem btnTmp = null;

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, MyRes.刷新, "刷新");
            btnTmp.Click += new EventHandler(this.btnRef_Click);

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.LocateExcel, this.grdList);
            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.ColumConfig, this.grdList);

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.GridAdd, this.grdList);
            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.Update, this.grdList);
            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.Del, this.grdList);

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, CommonAll.CommonFun.ToolBarButtons.Copy, this.grdList);

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, MyRes.s打印, "打印");
            btnTmp.Click += new EventHandler(this.btnPrint_Click);

            btnTmp = CommonAll.CommonFun.BizToolBar.AddButton(this.barMain, MyRes.退出, "退出");
            btnTmp.Click += new EventHandler(this.btnExit_Click);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void DataLoad()
        {
            // Any exception in querying, binding or colouring is shown in a message box and goes
            // no further.
            try
            {
                // The first statement copies approved count lines whose createdate day lies
                // between {4} and {5}, both ends included, into #t1. A line is kept only if no
                // approved count of the same asset has a later createdate, even one outside the
                // range. The second statement lists every card with a status and left-joins #t1,
                // so uncounted assets still appear with empty count columns. An empty filter turns
                // its LIKE test off through the '{n}' = '' check. c_TX is '摊销完成' when value minus
                // dblBV minus dblTransInDeprTcard is under 10, e.g. 1000 - 992 - 0 = 8.
                string strSql = @"
    select c.c_createman,c.createdate,c.inceptdate,d.* 
into #t1
from t_pd_main as c
    inner join t_pd_detail as d on c.c_code = d.c_pcode
    where c.billstatus = '审核'
          and datediff(day,'{4}',c.createdate)>=0
            and datediff(day,c.createdate,'{5}') >=0
            and not exists(select * from t_pd_main as f
                                    inner join t_pd_detail as g on f.c_code=g.c_pcode
                                    where f.billstatus = '审核' and g.c_zccode = d.c_zccode and f.createdate>c.createdate)
select a.sCardID
		,a.sCardNum
		,A.sAssetNum
		,A.sAssetName
        ,a.dStartdate
        ,CASE WHEN (a.dblValue-a.dblBV-a.dblTransInDeprTcard<10) THEN '摊销完成'
            ELSE '' END AS c_TX
		,b.sId
		,b.sname
		,a.sDeptNum
		,a.sDeptNames
        ,a.sSite
        ,a.dDisposeDate
        ,e.c_CreateMan
        ,e.CreateDate
        ,e.InceptDate
        ,e.c_zcname
        ,e.c_kpcode
        ,e.c_depcode
        ,e.c_depname
        ,e.c_statuscode
        ,e.c_statusname
from V_UF_fa_cards as a with(nolock)
inner join V_UF_fa_Status as b with(nolock) on a.sstatusid = b.sid
left join #t1 AS e on a.sAssetNum = e.c_zccode
where sstatusid is not null
AND ('{0}' = '' OR a.sCardNum LIKE '%{0}%')
AND ('{1}' = '' OR  A.sAssetNum LIKE '%{1}%')
AND ('{2}' = '' OR A.sAssetName LIKE '%{2}%')
AND ('{3}' = '' OR a.sDeptNum LIKE '%{3}%' or a.sDeptNames LIKE '%{3}%')
AND CASE WHEN e.c_CreateMan IS NULL THEN '未盘'
ELSE '已盘' END 
IN ({6})
drop table #t1
";
                // The array order must match the placeholders: card number {0}, asset code {1},
                // asset name {2}, department {3}, begin {4}, end {5}, status list {6}. Single
                // quotes are doubled so typed text stays inside the SQL string literals, and the
                // dates are given as day strings to suit the day-level datediff tests.
                strSql = string.Format(strSql, new object[]{this.txtCardCode.CtValue.ToString().Replace("'", "''"), 
                                                    this.txtZCCode.CtValue.ToString().Replace("'", "''"), 
                                                    this.txtZCName.CtValue.ToString().Replace("'", "''"),
                                                    this.txtDep.CtValue.ToString().Replace("'", "''"),
                                                    ctDate1.m_dtBegin.ToString("yyyy-MM-dd"),
                                                    ctDate1.m_dtEnd.ToString("yyyy-MM-dd"),
                                                    this.ctStatus.USQLIn
                    });
                // Only the first table of the returned DataSet is used; it is kept in DataSource
                // and the grid binds to its DefaultView.
                DataSource = xx.SqlData.SqlQuery.getds(strSql).Tables[0];
                grdList.DataSource = this.DataSource.DefaultView;

                // Every column is read-only and any column not named below is hidden; the hidden
                // sId column is still read by the mismatch pass further down.
                foreach (DataGridViewColumn dgvc in grdList.Columns)
                {
                    dgvc.ReadOnly = true;
                    switch (dgvc.Name)
                    {
                        case "sCardNum": dgvc.HeaderText = "卡片编号"; break;
                        case "sAssetNum": dgvc.HeaderText = "资产编号"; break;
                        case "sAssetName": dgvc.HeaderText = "资产名称"; break;
                        case "dStartdate": dgvc.HeaderText = "启用日期"; break;
                        case "c_TX": dgvc.HeaderText = "摊销状态"; break;
                        case "sname": dgvc.HeaderText = "使用状态"; break;
                        case "sDeptNum": dgvc.HeaderText = "部门编码"; break;
                        case "sDeptNames": dgvc.HeaderText = "部门名称"; break;
                        case "sSite": dgvc.HeaderText = "存放地点"; break;
                        case "dDisposeDate": dgvc.HeaderText = "减少日期"; dgvc.Tag = "D"; break;
                        case "c_CreateMan": dgvc.HeaderText = "盘点人"; break;
                        case "CreateDate": dgvc.HeaderText = "盘点时间"; dgvc.Tag = "S"; break;
                        case "InceptDate": dgvc.HeaderText = "确认时间"; dgvc.Tag = "S"; break;
                        case "c_zcname": dgvc.HeaderText = "资产名称(盘)"; break;
                        case "c_kpcode": dgvc.HeaderText = "卡片编号(盘)"; break;
                        case "c_depcode": dgvc.HeaderText = "部门编号(盘)"; break;
                        case "c_depname": dgvc.HeaderText = "部门名称(盘)"; break;
                        case "c_statuscode": dgvc.HeaderText = "状态编号(盘)"; break;
                        case "c_statusname": dgvc.HeaderText = "状态名称(盘)"; break;
                        default: dgvc.Visible = false; break;
                    }
                }
                // Headers are set before these calls, which then refresh the columns, add the
                // selection checkbox column and load the grid style under the tag key.
                Model.FunCommon.RefreshColumns(grdList);
                CommonAll.GridTools.BizCommon.AddColumnChk_IsSelect(grdList);
                CommonAll.GridTools.BizCommon.StyleLoad(grdList, grdList.Tag.ToString());

                // Each counted value is compared as a string with its card value, and a difference
                // paints the counted cell red. An uncounted asset has DBNull count values, whose
                // ToString is empty, so its count cells turn red wherever the card value is not
                // empty.
                foreach (DataGridViewRow dgvr in grdList.Rows)
                {
                    if (dgvr.Cells["c_zcname"].Value.ToString() != dgvr.Cells["sAssetName"].Value.ToString())
                    {
                        dgvr.Cells["c_zcname"].Style.BackColor = Color.Red;
                    }
                    if (dgvr.Cells["c_kpcode"].Value.ToString() != dgvr.Cells["sCardNum"].Value.ToString())
                    {
                        dgvr.Cells["c_kpcode"].Style.BackColor = Color.Red;
                    }
                    if (dgvr.Cells["c_depcode"].Value.ToString() != dgvr.Cells["sDeptNum"].Value.ToString())
                    {
                        dgvr.Cells["c_depcode"].Style.BackColor = Color.Red;
                    }
                    if (dgvr.Cells["c_depname"].Value.ToString() != dgvr.Cells["sDeptNames"].Value.ToString())
                    {
                        dgvr.Cells["c_depname"].Style.BackColor = Color.Red;
                    }
                    if (dgvr.Cells["c_statuscode"].Value.ToString() != dgvr.Cells["sId"].Value.ToString())
                    {
                        dgvr.Cells["c_statuscode"].Style.BackColor = Color.Red;
                    }
                    if (dgvr.Cells["c_statusname"].Value.ToString() != dgvr.Cells["sname"].Value.ToString())
                    {
                        dgvr.Cells["c_statusname"].Style.BackColor = Color.Red;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            DataLoad();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The printed rows come from the checked rows of the grid; a null or empty list stops
            // printing with a prompt.
            List<DataRow> list = CommonAll.GridTools.BizCommon.GetSelectRowList(grdList);

            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请勾选数据!");
                return;
            }

            Print print = new Print();

            // Each printed row carries two assets: the plain columns hold the first and the
            // columns ending in 1 hold the second.
            DataTable dt = new DataTable();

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

            // r is a detached row that fills one pair at a time and is added to dt only when it is
            // full or the loop ends.
            DataRow r = dt.NewRow();

            // With five checked rows, rows 1 and 2 fill r, row 3 finds both halves full and starts
            // a new r, and the result is pairs (1,2), (3,4) and (5, blank). A half counts as free
            // while its asset number is empty, so a checked row with an empty sAssetNum leaves
            // that half open for the next row.
            for (int i = 0; i < list.Count; i++)
            {
                DataRow dr = list[i];

                if (r["sAssetNum"].ToString() == "")
                {
                    r["sAssetNum"] = dr["sAssetNum"].ToString();
                    r["sCardNum"] = dr["sCardNum"].ToString();
                    r["sAssetName"] = dr["sAssetName"].ToString();
                    r["sDeptNames"] = dr["sDeptNames"].ToString();
                    r["sname"] = dr["sname"].ToString();


                }
                else if (r["sAssetNum1"].ToString() == "")
                {
                    r["sAssetNum1"] = dr["sAssetNum"].ToString();
                    r["sCardNum1"] = dr["sCardNum"].ToString();
                    r["sAssetName1"] = dr["sAssetName"].ToString();
                    r["sDeptNames1"] = dr["sDeptNames"].ToString();
                    r["sname1"] = dr["sname"].ToString();
                }
                else
                {

                    // Rows.Add takes a copy of the values through ItemArray, so r can then be
                    // replaced by a fresh row for the current asset.
                    dt.Rows.Add(r.ItemArray);
                    r = dt.NewRow();
                    r["sAssetNum"] = dr["sAssetNum"].ToString();
                    r["sCardNum"] = dr["sCardNum"].ToString();
                    r["sAssetName"] = dr["sAssetName"].ToString();
                    r["sDeptNames"] = dr["sDeptNames"].ToString();
                    r["sname"] = dr["sname"].ToString();
                }
            }

            // The last pair is added when its first half is filled, which also covers an odd
            // count, where the second half stays blank.
            if (r["sAssetNum"].ToString() != "")
            {
                dt.Rows.Add(r.ItemArray);
            }

            // Each paired row is printed on its own, with "zc" passed to PrintNowEx.
            foreach (DataRow dr in dt.Rows)
            {
                print.PrintNowEx(dr, "zc");
            }

        }


        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
