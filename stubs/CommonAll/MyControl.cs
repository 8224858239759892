// Stand-in for CommonAll.MyControl, the maker's data-entry controls (not served): a title beside
// an editor, with the value moved to and from a DataRow by CtPanel_Data_One.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonAll.CommonFun;

namespace CommonAll.MyControl
{
    public enum CtDataStatus { Normal, View }

    /// <summary>What every data control shares: a title, a column code and name, a value and a text.</summary>
    public class CtData_Base : UserControl
    {
        protected readonly Label lblTitle = new Label { Dock = DockStyle.Left, Width = 60, Padding = new Padding(0, 4, 0, 0) };

        public CtData_Base()
        {
            Controls.Add(lblTitle);
        }

        public string CtColumnCode { get; set; } = "";
        public string CtColumnName { get; set; } = "";
        public bool CtEnable { get { return Enabled; } set { Enabled = value; } }
        public int CtOrderIndex { get; set; }
        public virtual bool CtReadOnly { get; set; }
        public virtual string CtText { get; set; } = "";
        public virtual string CtValue { get; set; } = "";
        public string CtTitle { get { return lblTitle.Text; } set { lblTitle.Text = value; } }
        public DataValueType CtValueType { get; set; }
        public Color CtTextColor { get; set; }
        public CtDataStatus UStyleStatus { get; set; }
        public StyleVersion UStyleVersion { get; set; }
        public bool UStyle { get; set; }
        public Font UStyle_1_Font { get { return lblTitle.Font; } set { lblTitle.Font = value; } }
        public int UStyle_1_Width { get { return lblTitle.Width; } set { lblTitle.Width = value; } }
        public Font UStyle_2_Font { get; set; }
        public string UTableColumn { get; set; }
        public string UTableName { get; set; }
        public string UWhereFormat { get; set; }
    }

    public class CtData_Txt : CtData_Base
    {
        protected readonly TextBox txt = new TextBox { Dock = DockStyle.Fill };

        public CtData_Txt()
        {
            Controls.Add(txt);
            txt.BringToFront();
        }

        public override string CtValue { get { return txt.Text; } set { txt.Text = value; } }
        public override bool CtReadOnly { get { return txt.ReadOnly; } set { txt.ReadOnly = value; } }
    }

    public class CtData_Txt_Long : CtData_Txt
    {
        public CtData_Txt_Long()
        {
            txt.Multiline = true;
        }
    }

    /// <summary>A drop-down of UItems; read-only means the text can only be picked, not typed.</summary>
    public class CtData_Drp : CtData_Base
    {
        private readonly ComboBox cbo = new ComboBox { Dock = DockStyle.Fill };

        public CtData_Drp()
        {
            Controls.Add(cbo);
            cbo.BringToFront();
        }

        public string[] UItems
        {
            get { return cbo.Items.Cast<string>().ToArray(); }
            set { cbo.Items.Clear(); cbo.Items.AddRange(value.Where(s => s != null).ToArray()); }
        }

        public override string CtValue { get { return cbo.Text; } set { cbo.Text = value; } }
        public override bool CtReadOnly
        {
            get { return cbo.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { cbo.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    /// <summary>Picks a row of UTableName: CtValue and CtText come from CtColumnSelectCode and CtColumnSelectName.</summary>
    public class CtData_Select_Table : CtData_Txt
    {
        private readonly Button btn = new Button { Dock = DockStyle.Right, Width = 30, Text = "..." };

        public CtData_Select_Table()
        {
            Controls.Add(btn);
            btn.Click += delegate { SelectRow(); };
        }

        public string CtColumnSelectCode { get; set; }
        public string CtColumnSelectName { get; set; }
        public DataRow CtDataRow { get; set; }
        public string CtRightCheck { get; set; }
        public Form FSelect { get; set; }
        public bool UAutoDataLoad { get; set; }
        public string UColumnOrder { get; set; }
        public string UFilterFormat { get; set; }
        public bool UIsDefForm { get; set; }
        public bool UIsInput { get; set; }
        public bool UIsOnlyCode { get; set; }
        public int UPageCount { get; set; }

        public override string CtValue { get; set; } = "";
        public override string CtText { get { return txt.Text; } set { txt.Text = value; } }

        private void SelectRow()
        {
            DataTable table = xx.SqlData.SqlQuery.getds("select * from " + UTableName + " order by " + UColumnOrder).Tables[0];
            using (Form frm = new Form { Text = CtTitle, Size = new Size(420, 360), StartPosition = FormStartPosition.CenterParent })
            {
                DataGridView grid = new DataGridView { DataSource = table, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
                grid.CellDoubleClick += delegate { frm.DialogResult = DialogResult.OK; };
                if (BizToolBar.Confirm(frm, grid, true) && grid.CurrentRow != null)
                {
                    CtDataRow = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                    CtValue = BizDataConvert.ToString(CtDataRow[CtColumnSelectCode]);
                    CtText = BizDataConvert.ToString(CtDataRow[CtColumnSelectName]);
                }
            }
        }
    }

    /// <summary>Ticks for the choices of UStatusList ("a~,b~"), all ticked at first.</summary>
    public class CtData_Status : CtData_Base
    {
        private readonly FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public CtData_Status()
        {
            Controls.Add(pan);
            pan.BringToFront();
        }

        public bool IsScroll { get; set; }
        public Color UColorTitle { get { return lblTitle.ForeColor; } set { lblTitle.ForeColor = value; } }

        public string UStatusList
        {
            get { return string.Join(",", pan.Controls.Cast<CheckBox>().Select(c => c.Text + "~")); }
            set
            {
                pan.Controls.Clear();
                foreach (string item in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    pan.Controls.Add(new CheckBox { Text = item.TrimEnd('~'), Checked = true, AutoSize = true });
                }
            }
        }

        /// <summary>The ticked choices as a quoted SQL IN list; '' when none is ticked.</summary>
        public string USQLIn
        {
            get
            {
                string[] items = pan.Controls.Cast<CheckBox>().Where(c => c.Checked).Select(c => "'" + c.Text.Replace("'", "''") + "'").ToArray();
                return items.Length == 0 ? "''" : string.Join(",", items);
            }
        }
    }

    /// <summary>A panel that moves each child control's value to and from the row in DataSource.</summary>
    public class CtPanel_Data_One : UserControl
    {
        public DataRow DataSource { get; set; }

        public virtual void DataLoad()
        {
            foreach (CtData_Base ct in Controls.OfType<CtData_Base>().Where(c => c.CtColumnCode != ""))
            {
                ct.CtValue = BizDataConvert.ToString(DataSource[ct.CtColumnCode]);
                if (ct.CtColumnName != "")
                {
                    ct.CtText = BizDataConvert.ToString(DataSource[ct.CtColumnName]);
                }
            }
        }

        public virtual void DataSave()
        {
            foreach (CtData_Base ct in Controls.OfType<CtData_Base>().Where(c => c.CtColumnCode != ""))
            {
                DataSource[ct.CtColumnCode] = ct.CtValue;
                if (ct.CtColumnName != "")
                {
                    DataSource[ct.CtColumnName] = ct.CtText;
                }
            }
        }
    }
}
