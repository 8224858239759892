namespace Model.BillList.PD
{
    partial class Frm_PD_List
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCardCode = new CommonAll.MyControl.CtData_Txt();
            this.txtZCName = new CommonAll.MyControl.CtData_Txt();
            this.txtZCCode = new CommonAll.MyControl.CtData_Txt();
            this.txtDep = new CommonAll.MyControl.CtData_Txt();
            this.ctDate1 = new Model.Common.ctDate();
            this.ctStatus = new CommonAll.MyControl.CtData_Status();
            this.panBt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPageNum)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panBt
            // 
            this.panBt.Location = new System.Drawing.Point(0, 414);
            this.panBt.Size = new System.Drawing.Size(1277, 29);
            this.panBt.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panBt.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panBt.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panBt.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panBt.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panBt.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panBt.Style.GradientAngle = 90;
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.ctStatus);
            this.panTop.Controls.Add(this.ctDate1);
            this.panTop.Controls.Add(this.txtDep);
            this.panTop.Controls.Add(this.txtZCCode);
            this.panTop.Controls.Add(this.txtZCName);
            this.panTop.Controls.Add(this.txtCardCode);
            this.panTop.Location = new System.Drawing.Point(0, 29);
            this.panTop.Size = new System.Drawing.Size(1277, 80);
            this.panTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTop.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTop.Style.GradientAngle = 90;
            // 
            // barMain
            // 
            this.barMain.Size = new System.Drawing.Size(1277, 29);
            // 
            // txtCardCode
            // 
            this.txtCardCode.CtColumnCode = "c_Code";
            this.txtCardCode.CtColumnName = "c_Name";
            this.txtCardCode.CtEnable = true;
            this.txtCardCode.CtOrderIndex = 1;
            this.txtCardCode.CtReadOnly = false;
            this.txtCardCode.CtText = "";
            this.txtCardCode.CtTextColor = System.Drawing.SystemColors.WindowText;
            this.txtCardCode.CtTitle = "卡片编号";
            this.txtCardCode.CtValue = "";
            this.txtCardCode.CtValueType = CommonAll.CommonFun.DataValueType.String;
            this.txtCardCode.Location = new System.Drawing.Point(12, 42);
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.Size = new System.Drawing.Size(190, 30);
            this.txtCardCode.TabIndex = 37;
            this.txtCardCode.UStyle = false;
            this.txtCardCode.UStyle_1_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardCode.UStyle_1_Width = 53;
            this.txtCardCode.UStyle_2_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardCode.UStyleStatus = CommonAll.MyControl.CtDataStatus.Normal;
            this.txtCardCode.UStyleVersion = CommonAll.CommonFun.StyleVersion.V3;
            this.txtCardCode.UTableColumn = "c_Code";
            this.txtCardCode.UTableName = "";
            this.txtCardCode.UWhereFormat = " AND c_Code LIKE '%{0}%'";
            // 
            // txtZCName
            // 
            this.txtZCName.CtColumnCode = "c_Code";
            this.txtZCName.CtColumnName = "c_Name";
            this.txtZCName.CtEnable = true;
            this.txtZCName.CtOrderIndex = 1;
            this.txtZCName.CtReadOnly = false;
            this.txtZCName.CtText = "";
            this.txtZCName.CtTextColor = System.Drawing.SystemColors.WindowText;
            this.txtZCName.CtTitle = "资产名称";
            this.txtZCName.CtValue = "";
            this.txtZCName.CtValueType = CommonAll.CommonFun.DataValueType.String;
            this.txtZCName.Location = new System.Drawing.Point(420, 42);
            this.txtZCName.Name = "txtZCName";
            this.txtZCName.Size = new System.Drawing.Size(190, 30);
            this.txtZCName.TabIndex = 38;
            this.txtZCName.UStyle = false;
            this.txtZCName.UStyle_1_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZCName.UStyle_1_Width = 53;
            this.txtZCName.UStyle_2_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZCName.UStyleStatus = CommonAll.MyControl.CtDataStatus.Normal;
            this.txtZCName.UStyleVersion = CommonAll.CommonFun.StyleVersion.V3;
            this.txtZCName.UTableColumn = "c_Code";
            this.txtZCName.UTableName = "";
            this.txtZCName.UWhereFormat = " AND c_Code LIKE '%{0}%'";
            // 
            // txtZCCode
            // 
            this.txtZCCode.CtColumnCode = "c_Code";
            this.txtZCCode.CtColumnName = "c_Name";
            this.txtZCCode.CtEnable = true;
            this.txtZCCode.CtOrderIndex = 1;
            this.txtZCCode.CtReadOnly = false;
            this.txtZCCode.CtText = "";
            this.txtZCCode.CtTextColor = System.Drawing.SystemColors.WindowText;
            this.txtZCCode.CtTitle = "资产编号";
            this.txtZCCode.CtValue = "";
            this.txtZCCode.CtValueType = CommonAll.CommonFun.DataValueType.String;
            this.txtZCCode.Location = new System.Drawing.Point(216, 42);
            this.txtZCCode.Name = "txtZCCode";
            this.txtZCCode.Size = new System.Drawing.Size(190, 30);
            this.txtZCCode.TabIndex = 39;
            this.txtZCCode.UStyle = false;
            this.txtZCCode.UStyle_1_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZCCode.UStyle_1_Width = 53;
            this.txtZCCode.UStyle_2_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZCCode.UStyleStatus = CommonAll.MyControl.CtDataStatus.Normal;
            this.txtZCCode.UStyleVersion = CommonAll.CommonFun.StyleVersion.V3;
            this.txtZCCode.UTableColumn = "c_Code";
            this.txtZCCode.UTableName = "";
            this.txtZCCode.UWhereFormat = " AND c_Code LIKE '%{0}%'";
            // 
            // txtDep
            // 
            this.txtDep.CtColumnCode = "c_Code";
            this.txtDep.CtColumnName = "c_Name";
            this.txtDep.CtEnable = true;
            this.txtDep.CtOrderIndex = 1;
            this.txtDep.CtReadOnly = false;
            this.txtDep.CtText = "";
            this.txtDep.CtTextColor = System.Drawing.SystemColors.WindowText;
            this.txtDep.CtTitle = "部    门";
            this.txtDep.CtValue = "";
            this.txtDep.CtValueType = CommonAll.CommonFun.DataValueType.String;
            this.txtDep.Location = new System.Drawing.Point(624, 42);
            this.txtDep.Name = "txtDep";
            this.txtDep.Size = new System.Drawing.Size(190, 30);
            this.txtDep.TabIndex = 40;
            this.txtDep.UStyle = false;
            this.txtDep.UStyle_1_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDep.UStyle_1_Width = 53;
            this.txtDep.UStyle_2_Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDep.UStyleStatus = CommonAll.MyControl.CtDataStatus.Normal;
            this.txtDep.UStyleVersion = CommonAll.CommonFun.StyleVersion.V3;
            this.txtDep.UTableColumn = "c_Code";
            this.txtDep.UTableName = "";
            this.txtDep.UWhereFormat = " AND c_Code LIKE '%{0}%'";
            // 
            // ctDate1
            // 
            this.ctDate1.IsEnable = true;
            this.ctDate1.Location = new System.Drawing.Point(12, 6);
            this.ctDate1.m_dtBegin = new System.DateTime(2019, 10, 31, 13, 47, 44, 950);
            this.ctDate1.m_dtEnd = new System.DateTime(2019, 10, 31, 13, 47, 44, 950);
            this.ctDate1.m_Text = "单据日期";
            this.ctDate1.Name = "ctDate1";
            this.ctDate1.Size = new System.Drawing.Size(311, 30);
            this.ctDate1.TabIndex = 41;
            // 
            // ctStatus
            // 
            this.ctStatus.BackColor = System.Drawing.Color.Transparent;
            this.ctStatus.CtColumnCode = "c_Code";
            this.ctStatus.CtColumnName = "c_Name";
            this.ctStatus.CtEnable = true;
            this.ctStatus.CtOrderIndex = 1;
            this.ctStatus.CtReadOnly = true;
            this.ctStatus.CtText = "";
            this.ctStatus.CtTitle = "";
            this.ctStatus.CtValue = "";
            this.ctStatus.CtValueType = CommonAll.CommonFun.DataValueType.String;
            this.ctStatus.IsScroll = false;
            this.ctStatus.Location = new System.Drawing.Point(840, 42);
            this.ctStatus.Name = "ctStatus";
            this.ctStatus.Size = new System.Drawing.Size(311, 30);
            this.ctStatus.TabIndex = 42;
            this.ctStatus.UColorTitle = System.Drawing.SystemColors.ControlText;
            this.ctStatus.UStatusList = "";
            this.ctStatus.UStyleStatus = CommonAll.MyControl.CtDataStatus.Normal;
            this.ctStatus.UStyleVersion = CommonAll.CommonFun.StyleVersion.V3;
            // 
            // Frm_PD_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1277, 443);
            this.DoubleBuffered = true;
            this.Name = "Frm_PD_List";
            this.Text = "盘点列表";
            this.panBt.ResumeLayout(false);
            this.panBt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPageNum)).EndInit();
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonAll.MyControl.CtData_Txt txtCardCode;
        private CommonAll.MyControl.CtData_Txt txtZCName;
        private CommonAll.MyControl.CtData_Txt txtZCCode;
        private CommonAll.MyControl.CtData_Txt txtDep;
        private Model.Common.ctDate ctDate1;
        private CommonAll.MyControl.CtData_Status ctStatus;
    }
}
