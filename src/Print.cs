/*
 * Fills a grproLib report template with asset label data and prints or previews it. Every public
 * print method goes through PrintReady, which records the type, then either takes the given
 * DataRow or queries a DataSet, and then loads the template for that type. The report's Initialize
 * event runs DataFillM to set the label parameters from drDataSource, and FetchRecord appends
 * detail records from the second table of DataSource. m_Type and DataSource are static, so all
 * Print instances share them.
 */
using System.Windows.Forms;
using grproLib;
using System.Data;
using System.Drawing.Printing;
using welremex;

namespace Model
{
    public partial class Print
    {
        #region 变量
        //当前选中单据
        static string m_Type = string.Empty;
        static DataSet DataSource = new DataSet();
        //报表对象
        private GridppReport Report = new GridppReportClass();
        //当前选中行
        private DataRow drDataSource;

        private IGRField F1, F2, F3, F4, F5, F6, F7, F8, F9, F10;
        private bool IsPrePrint = false;
        private DataRow m_drMain;
        #endregion

        #region 属性
        /// <summary>
        /// Returns the first row of DataSource's first table when it has rows. Otherwise, including
        /// when DataSource is null, it returns the stored m_drMain.
        /// </summary>
        private DataRow drMain
        {
            get
            {
                if (DataSource == null || DataSource.Tables[0].Rows.Count == 0)
                {
                    return m_drMain;
                }
                else
                {
                    return DataSource.Tables[0].Rows[0];
                }
            }
            set { this.m_drMain = value; }
        }
        #endregion

        public Print()
        {
            // Both handlers are attached once per instance, so reusing one Print for several rows,
            // as the asset list does, keeps a single subscription to each event.
            this.Report.Initialize += new _IGridppReportEvents_InitializeEventHandler(this.Report_Initialize);
            this.Report.FetchRecord += new _IGridppReportEvents_FetchRecordEventHandler(this.Report_FetchRecord);
        }

        #region 方法
        private GridppReport PrintReady(string code, string type)
        {
            m_Type = type;
            DataLoad(code);
            LoadFile();
            return this.Report;
        }

        /// <summary>
        /// Used by the label path: drDataSource is set directly and DataSource is left as it is, so
        /// no query runs.
        /// </summary>
        private GridppReport PrintReady(DataRow drTmp, string type)
        {
            m_Type = type;
            drDataSource = drTmp;
            LoadFile();
            return this.Report;
        }

        private void DataLoad(string code)
        {
            string sql = string.Empty;
            try
            {
                if (DataSource != null)
                {
                    DataSource.Clear();
                }
                // If the query or reading its first row throws, DataSource is set to null. drMain
                // then falls back to m_drMain, and FetchRecord adds no detail records.
                DataSource = xx.SqlData.SqlQuery.getds(sql);

                drDataSource = DataSource.Tables[0].Rows[0];
            }
            catch
            {
                DataSource = null;
            }

            if (DataSource != null)
            {
                DataDeal();
            }
        }

        private void DataDeal()
        {
       
        }

        //Load模板
        private void LoadFile()
        {
            // Only "zc" loads a template; any other type leaves the report with the template it
            // already held.
            if(m_Type == "zc")
            {
                this.Report.LoadFromStr(MyRes.zc);
            }
        }

        private void FildInit()
        {
        }

        private void DataFillM()
        {
            if(m_Type == "zc")
            {
                // Example: asset A01, card 0005, name Chair, department Office and status 在用 give
                // "(A01-0005)\r\nChair\r\nOffice\r\n在用". When the right slot is empty, its DBNull
                // values become "", so barcode1 is "(-)" followed by three line breaks.
                Report.ParameterByName("barcode").AsString = "(" + drDataSource["sAssetNum"].ToString() + "-" +
                drDataSource["sCardNum"].ToString() + ")\r\n" +
                drDataSource["sAssetName"].ToString() + "\r\n" +
                drDataSource["sDeptNames"].ToString() + "\r\n" +
                drDataSource["sname"].ToString();

                Report.ParameterByName("name").AsString = drDataSource["sAssetName"].ToString();

                Report.ParameterByName("depname").AsString = drDataSource["sDeptNames"].ToString();


                Report.ParameterByName("barcode1").AsString = "(" + drDataSource["sAssetNum1"].ToString() + "-" +
                drDataSource["sCardNum1"].ToString() + ")\r\n" +
                drDataSource["sAssetName1"].ToString() + "\r\n" +
                drDataSource["sDeptNames1"].ToString() + "\r\n" +
                drDataSource["sname1"].ToString();

                Report.ParameterByName("name1").AsString = drDataSource["sAssetName1"].ToString();

                Report.ParameterByName("depname1").AsString = drDataSource["sDeptNames1"].ToString();

            }
            
        }

        private void DataFillD(DataRow dr)
        {

        }
        #endregion

        #region 打印
        public void PrintNow(string code, string type)
        {
            this.PrintReady(code, type).Print(true);
        }

        public void PrintNow(DataRow drTmp, string type)
        {
            this.PrintReady(drTmp, type).Print(true);
        }

        public void PrintNowEx(DataRow drTmp, string type)
        {
            this.PrintReady(drTmp, type).PrintEx((GRPrintGenerateStyle)3, false);
        }

        public void PrePrint(string code, string type)
        {
            IsPrePrint = true;
            this.PrintReady(code, type).PrintPreview(true);
        }

        public void PrePrint(DataRow drTmp, string type)
        {
            IsPrePrint = true;
            this.PrintReady(drTmp, type).PrintPreview(true);
        }

        private void Report_Initialize()
        {
            FildInit();
            DataFillM();
        }

        private void Report_FetchRecord()
        {
            // On the DataRow path DataSource is never reloaded, so detail records come only from
            // what the static DataSet already holds. The initial empty DataSet has no tables and
            // yields none.
            if (DataSource != null && DataSource.Tables.Count > 1 && DataSource.Tables[1].Rows.Count != 0)
            {
                foreach (DataRow dr in DataSource.Tables[1].Rows)
                {
                    this.Report.DetailGrid.Recordset.Append();
                    this.DataFillD(dr);
                    this.Report.DetailGrid.Recordset.Post();
                }
            }
        }
        #endregion
    }
}
