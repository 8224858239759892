/*
 * Edit panel for one user record. DataLoad fills the account code from the bound row and locks it
 * once set. DataSave writes an MD5 hash to c_Pwd only when the password box no longer holds its
 * placeholder.
 */
using CommonAll.CommonFun;
using CommonAll.MyControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Model.BaseInfo.SysUser
{
	public class ctUser_Main : CtPanel_Data_One
	{
		private IContainer components = null;
		private CtData_Txt_Long txtMemo;
		private CtData_Drp ctStatus;
		public CtData_Txt txtCode;
		public CtData_Txt txtPerName;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
		public CtData_Txt txtUFCode;
		public CtData_Txt txtUFName;
		public CtData_Select_Table ctDep;
		public ctUser_Main()
		{
			
			this.InitializeComponent();
		}
		public override void DataLoad()
		{
			base.DataLoad();
			this.txtCode.CtValue = BizDataConvert.ToString(base.DataSource["c_Code"]);
			// A row that already has a code makes the account field read-only; an empty code
			// leaves it editable.
			if (base.DataSource["c_Code"].ToString() != "")
			{
				this.txtCode.CtReadOnly = true;
			}
		}
		public override void DataSave()
		{
			base.DataSave();
			// The box starts as "******". Leaving it unchanged keeps c_Pwd as it was loaded.
			if (this.txtPwd.Text != "******")
			{
				base.DataSource["c_Pwd"] = xx.Md5.x.GetMD5(this.txtPwd.Text);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.txtCode = new CtData_Txt();
			this.txtMemo = new CtData_Txt_Long();
			this.ctStatus = new CtData_Drp();
			this.txtPerName = new CtData_Txt();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtUFCode = new CtData_Txt();
			this.txtUFName = new CtData_Txt();
			this.ctDep = new CtData_Select_Table();
			base.SuspendLayout();
			this.txtCode.CtColumnCode = "";
			this.txtCode.CtColumnName = "";
			this.txtCode.CtEnable = true;
			this.txtCode.CtOrderIndex = 1;
			this.txtCode.CtReadOnly = false;
			this.txtCode.CtText = "";
			this.txtCode.CtTextColor = SystemColors.WindowText;
			this.txtCode.CtTitle = "账    号";
			this.txtCode.CtValue = "";
			this.txtCode.CtValueType = DataValueType.String;
			this.txtCode.Location = new Point(3, 12);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new Size(370, 30);
			this.txtCode.TabIndex = 0;
			this.txtCode.UStyle = false;
			this.txtCode.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtCode.UStyle_1_Width = 53;
			this.txtCode.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtCode.UStyleStatus = CtDataStatus.View;
			this.txtCode.UStyleVersion = StyleVersion.V_10;
			this.txtCode.UTableColumn = "c_Code";
			this.txtCode.UTableName = "";
			this.txtCode.UWhereFormat = " AND c_Code LIKE '%{0}%'";
			this.txtMemo.CtColumnCode = "c_Memo";
			this.txtMemo.CtColumnName = "";
			this.txtMemo.CtEnable = true;
			this.txtMemo.CtOrderIndex = 1;
			this.txtMemo.CtReadOnly = false;
			this.txtMemo.CtText = "";
			this.txtMemo.CtTextColor = SystemColors.WindowText;
			this.txtMemo.CtTitle = "备    注 ";
			this.txtMemo.CtValue = "";
			this.txtMemo.CtValueType = DataValueType.String;
			this.txtMemo.Location = new Point(6, 241);
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.Size = new Size(367, 93);
			this.txtMemo.TabIndex = 4;
			this.txtMemo.UStyle = false;
			this.txtMemo.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtMemo.UStyle_1_Width = 59;
			this.txtMemo.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtMemo.UStyleStatus = CtDataStatus.View;
			this.txtMemo.UStyleVersion = StyleVersion.V_10;
			this.txtMemo.UTableColumn = "c_Code";
			this.txtMemo.UTableName = "";
			this.txtMemo.UWhereFormat = " AND c_Code LIKE '%{0}%'";
			this.ctStatus.CtColumnCode = "c_Status";
			this.ctStatus.CtColumnName = "";
			this.ctStatus.CtEnable = true;
			this.ctStatus.CtOrderIndex = 1;
			this.ctStatus.CtReadOnly = true;
			this.ctStatus.CtText = "";
			this.ctStatus.CtTitle = "状    态";
			this.ctStatus.CtValue = "";
			this.ctStatus.CtValueType = DataValueType.String;
			this.ctStatus.Location = new Point(3, 80);
			this.ctStatus.Name = "ctStatus";
			this.ctStatus.Size = new Size(370, 30);
			this.ctStatus.TabIndex = 6;
			string[] statusItems = new string[20];
			statusItems[0] = "正常";
			statusItems[1] = "停用";
			this.ctStatus.UItems = statusItems;
			this.ctStatus.UStyle = false;
			this.ctStatus.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ctStatus.UStyle_1_Width = 53;
			this.ctStatus.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ctStatus.UStyleStatus = CtDataStatus.View;
			this.ctStatus.UStyleVersion = StyleVersion.V_10;
			this.txtPerName.CtColumnCode = "c_Name";
			this.txtPerName.CtColumnName = "";
			this.txtPerName.CtEnable = true;
			this.txtPerName.CtOrderIndex = 1;
			this.txtPerName.CtReadOnly = false;
			this.txtPerName.CtText = "";
			this.txtPerName.CtTextColor = SystemColors.WindowText;
			this.txtPerName.CtTitle = "操 作 员";
			this.txtPerName.CtValue = "";
			this.txtPerName.CtValueType = DataValueType.String;
			this.txtPerName.Location = new Point(3, 46);
			this.txtPerName.Name = "txtPerName";
			this.txtPerName.Size = new Size(370, 30);
			this.txtPerName.TabIndex = 9;
			this.txtPerName.UStyle = false;
			this.txtPerName.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtPerName.UStyle_1_Width = 53;
			this.txtPerName.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtPerName.UStyleStatus = CtDataStatus.View;
			this.txtPerName.UStyleVersion = StyleVersion.V_10;
			this.txtPerName.UTableColumn = "c_Code";
			this.txtPerName.UTableName = "";
			this.txtPerName.UWhereFormat = " AND c_Code LIKE '%{0}%'";
			this.labelX1.AutoSize = true;
			this.labelX1.BackColor = Color.Transparent;
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.ForeColor = Color.Black;
			this.labelX1.Location = new Point(7, 116);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(56, 18);
			this.labelX1.TabIndex = 11;
			this.labelX1.Text = "密    码";
			this.txtPwd.Border.Class = "TextBoxBorder";
			this.txtPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPwd.Location = new Point(65, 114);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.Size = new Size(308, 21);
			this.txtPwd.TabIndex = 10;
			this.txtPwd.Text = "******";
			this.txtUFCode.CtColumnCode = "c_UFCode";
			this.txtUFCode.CtColumnName = "";
			this.txtUFCode.CtEnable = true;
			this.txtUFCode.CtOrderIndex = 1;
			this.txtUFCode.CtReadOnly = false;
			this.txtUFCode.CtText = "";
			this.txtUFCode.CtTextColor = SystemColors.WindowText;
			this.txtUFCode.CtTitle = "用友账号";
			this.txtUFCode.CtValue = "";
			this.txtUFCode.CtValueType = DataValueType.String;
			this.txtUFCode.Location = new Point(3, 173);
			this.txtUFCode.Name = "txtUFCode";
			this.txtUFCode.Size = new Size(370, 30);
			this.txtUFCode.TabIndex = 12;
			this.txtUFCode.UStyle = false;
			this.txtUFCode.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtUFCode.UStyle_1_Width = 53;
			this.txtUFCode.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtUFCode.UStyleStatus = CtDataStatus.View;
			this.txtUFCode.UStyleVersion = StyleVersion.V_10;
			this.txtUFCode.UTableColumn = "c_Code";
			this.txtUFCode.UTableName = "";
			this.txtUFCode.UWhereFormat = " AND c_Code LIKE '%{0}%'";
			this.txtUFName.CtColumnCode = "c_UFName";
			this.txtUFName.CtColumnName = "";
			this.txtUFName.CtEnable = true;
			this.txtUFName.CtOrderIndex = 1;
			this.txtUFName.CtReadOnly = false;
			this.txtUFName.CtText = "";
			this.txtUFName.CtTextColor = SystemColors.WindowText;
			this.txtUFName.CtTitle = "用友名称";
			this.txtUFName.CtValue = "";
			this.txtUFName.CtValueType = DataValueType.String;
			this.txtUFName.Location = new Point(3, 207);
			this.txtUFName.Name = "txtUFName";
			this.txtUFName.Size = new Size(370, 30);
			this.txtUFName.TabIndex = 13;
			this.txtUFName.UStyle = false;
			this.txtUFName.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtUFName.UStyle_1_Width = 53;
			this.txtUFName.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtUFName.UStyleStatus = CtDataStatus.View;
			this.txtUFName.UStyleVersion = StyleVersion.V_10;
			this.txtUFName.UTableColumn = "c_Code";
			this.txtUFName.UTableName = "";
			this.txtUFName.UWhereFormat = " AND c_Code LIKE '%{0}%'";
			this.ctDep.CtColumnCode = "c_DepCode";
			this.ctDep.CtColumnName = "c_DepName";
			this.ctDep.CtColumnSelectCode = "c_Code";
			this.ctDep.CtColumnSelectName = "c_Name";
			this.ctDep.CtDataRow = null;
			this.ctDep.CtEnable = true;
			this.ctDep.CtOrderIndex = 1;
			this.ctDep.CtReadOnly = true;
			this.ctDep.CtRightCheck = "";
			this.ctDep.CtText = "";
			this.ctDep.CtTextColor = SystemColors.WindowText;
			this.ctDep.CtTitle = "部    门";
			this.ctDep.CtValue = "";
			this.ctDep.CtValueType = DataValueType.String;
			this.ctDep.FSelect = null;
			this.ctDep.Location = new Point(3, 139);
			this.ctDep.Name = "ctDep";
			this.ctDep.Size = new Size(370, 30);
			this.ctDep.TabIndex = 16;
			this.ctDep.UAutoDataLoad = false;
			this.ctDep.UColumnOrder = "c_Code";
			this.ctDep.UFilterFormat = "";
			this.ctDep.UIsDefForm = false;
			this.ctDep.UIsInput = false;
			this.ctDep.UIsOnlyCode = false;
			this.ctDep.UPageCount = 0;
			this.ctDep.UStyle = false;
			this.ctDep.UStyle_1_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ctDep.UStyle_1_Width = 53;
			this.ctDep.UStyle_2_Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.ctDep.UStyleStatus = CtDataStatus.View;
			this.ctDep.UStyleVersion = StyleVersion.V_10;
			this.ctDep.UTableName = "V_UF_DepartMent";
			this.ctDep.UWhereFormat = "AND (c_Code LIKE '%{0}%' OR c_Name LIKE '%{0}%')";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.ctDep);
			base.Controls.Add(this.txtUFName);
			base.Controls.Add(this.txtUFCode);
			base.Controls.Add(this.labelX1);
			base.Controls.Add(this.txtPwd);
			base.Controls.Add(this.txtPerName);
			base.Controls.Add(this.ctStatus);
			base.Controls.Add(this.txtMemo);
			base.Controls.Add(this.txtCode);
			base.Name = "ctUser_Main";
			base.Size = new Size(385, 350);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
