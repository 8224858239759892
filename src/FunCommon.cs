/*
 * Helpers that style DataGridView columns from marker characters in each column's Tag, and that
 * append totals to the backing DataTable. RefreshColumns reads the Tag as text. Symbols switch on
 * editing, colour and alignment, and a leading letter picks a number or date format. It also gives
 * visible columns that still show their field name a Chinese header. AddTotalRow and
 * AddTotalColumn sum only the columns whose Tag contains N or F.
 */
using CommonAll.CommonFun;
using System;
using System.Windows.Forms;
namespace Model
{
	public class FunCommon
	{
		public static void RefreshColumns(DataGridView dg)
		{
			foreach (DataGridViewColumn dataGridViewColumn in dg.Columns)
			{
				// Markers combine. A Tag of "N2~!" makes the column editable and light blue,
				// right-aligns it and formats it as N2.
				if (BizDataConvert.ToString(dataGridViewColumn.Tag).Contains("!"))
				{
					dataGridViewColumn.ReadOnly = false;
				}
				if (BizDataConvert.ToString(dataGridViewColumn.Tag).Contains("~"))
				{
					dataGridViewColumn.DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
				}
				if (BizDataConvert.ToString(dataGridViewColumn.Tag).Contains("#"))
				{
					dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				if (BizDataConvert.ToString(dataGridViewColumn.Tag).Contains("&"))
				{
					dataGridViewColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
				}
				// Only the first letter's branch applies. For N and F, the Tag with ~ and !
				// removed becomes the format string; D and M use fixed date patterns.
				if (BizDataConvert.ToString(dataGridViewColumn.Tag).StartsWith("N"))
				{
					dataGridViewColumn.DefaultCellStyle.Format = BizDataConvert.ToString(dataGridViewColumn.Tag).Replace("~", "").Replace("!", "");
					dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				else if (BizDataConvert.ToString(dataGridViewColumn.Tag).StartsWith("F"))
				{
					dataGridViewColumn.DefaultCellStyle.Format = BizDataConvert.ToString(dataGridViewColumn.Tag).Replace("~", "").Replace("!", "");
					dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				else if (BizDataConvert.ToString(dataGridViewColumn.Tag).StartsWith("D"))
				{
					dataGridViewColumn.DefaultCellStyle.Format = "yyyy-MM-dd";
				}
				else if (BizDataConvert.ToString(dataGridViewColumn.Tag).StartsWith("M"))
				{
					dataGridViewColumn.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
				}
				// Headers already set to something other than the name, and hidden columns, are
				// left unchanged.
				if (dataGridViewColumn.HeaderText == dataGridViewColumn.Name && dataGridViewColumn.Visible)
				{
					switch (dataGridViewColumn.Name)
					{
					case "c_CreateMan":
						dataGridViewColumn.HeaderText = "制单人";
						break;
					case "CreateDate":
						dataGridViewColumn.HeaderText = "制单时间";
						break;
					case "c_Code":
						dataGridViewColumn.HeaderText = "单据编号";
						break;
					case "BillStatus":
						dataGridViewColumn.HeaderText = "单据状态";
						break;
					case "c_OfficeName":
						dataGridViewColumn.HeaderText = "办事处";
						break;
					case "c_GoodsName":
						dataGridViewColumn.HeaderText = "存货名称";
						break;
					case "c_GoodsCode":
						dataGridViewColumn.HeaderText = "存货编码";
						break;
					case "c_GoodsType":
						dataGridViewColumn.HeaderText = "性质";
						break;
					case "c_MemoFB":
						dataGridViewColumn.HeaderText = "非标说明";
						break;
					case "i_Qty":
						dataGridViewColumn.HeaderText = "数量";
						break;
					case "c_Memo":
						dataGridViewColumn.HeaderText = "备注";
						break;
					case "c_YS":
						dataGridViewColumn.HeaderText = "颜色";
						break;
					case "c_CSJ":
						dataGridViewColumn.HeaderText = "出水距";
						break;
					case "c_ZYQ":
						dataGridViewColumn.HeaderText = "左右裙";
						break;
					}
				}
			}
		}
		public static void AddTotalRow(DataGridView dv, System.Data.DataTable dt)
		{
			try
			{
				// Column 0 receives the text 合计. Any exception in this block is swallowed, so a
				// failing Compute leaves the table without a total row.
				System.Data.DataRow dataRow = dt.NewRow();
				dataRow[0] = "合计";
				foreach (DataGridViewColumn dataGridViewColumn in dv.Columns)
				{
					// This tests Contains, not StartsWith, so a Tag with N or F anywhere in it is
					// summed. The sum is stored as two-decimal N2 text.
					if (dataGridViewColumn.Tag != null && (dataGridViewColumn.Tag.ToString().Contains("N") || dataGridViewColumn.Tag.ToString().Contains("F")))
					{
						// Brackets let the expression parser accept column names that contain
						// spaces or symbols.
						dataRow[dataGridViewColumn.Name] = BizDataConvert.ToDecimal(dt.Compute("SUM([" + dataGridViewColumn.Name + "])", "")).ToString("N2");
					}
				}
				dt.Rows.Add(dataRow);
			}
			catch
			{
			}
		}
		public static void AddTotalColumn(DataGridView dv, System.Data.DataTable dt)
		{
			// DataColumnCollection.Add throws if a column named 合计 already exists, so a second
			// call on the same table fails here.
			System.Data.DataColumn dataColumn = new System.Data.DataColumn("合计");
			dataColumn.DataType = typeof(string);
			dt.Columns.Add(dataColumn);
			foreach (System.Data.DataRow dataRow in dt.Rows)
			{
				foreach (DataGridViewColumn dataGridViewColumn in dv.Columns)
				{
					if (dataGridViewColumn.Tag != null && (dataGridViewColumn.Tag.ToString().Contains("N") || dataGridViewColumn.Tag.ToString().Contains("F")))
					{
						// The running total is kept as N2 text and read back through
						// BizDataConvert.ToDecimal at each step. For example, if it holds "10.00"
						// and the next column holds 2.5, it becomes "12.50".
						dataRow["合计"] = (BizDataConvert.ToDecimal(dataRow["合计"]) + BizDataConvert.ToDecimal(dataRow[dataGridViewColumn.Name])).ToString("N2");
					}
				}
			}
		}
	}
}
