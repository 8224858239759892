// Stand-in for CommonAll.MyForm.FrmV1_List, the maker's list form (not served): toolbar, filter
// panel, grid and paging bar; InitButton runs when the form loads, DataLoad too when UAutoDataLoad.
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CommonAll.MyForm
{
    public class FrmV1_List : Form
    {
        protected Bar barMain = new Bar { Name = "barMain", Dock = DockStyle.Top };
        protected PanelEx panTop = new PanelEx { Name = "panTop", Dock = DockStyle.Top };
        protected PanelEx panBt = new PanelEx { Name = "panBt", Dock = DockStyle.Bottom };
        protected NumericUpDown nPageNum = new NumericUpDown { Name = "nPageNum", Minimum = 1, Maximum = 100000, Value = 1 };
        protected NumericUpDown numPageCount = new NumericUpDown { Name = "numPageCount", Left = 130, Maximum = 100000, Value = 100 };
        protected DataGridView grdList = new DataGridView { Name = "grdList", Dock = DockStyle.Fill, AllowUserToAddRows = false };

        public FrmV1_List()
        {
            panBt.Controls.Add(nPageNum);
            panBt.Controls.Add(numPageCount);
            Controls.Add(grdList);
            Controls.Add(panBt);
            Controls.Add(panTop);
            Controls.Add(barMain);
        }

        public DataTable DataSource { get; set; }
        public bool UAutoDataLoad { get; set; } = true;
        public bool UIsPage { get { return panBt.Visible; } set { panBt.Visible = value; } }

        protected virtual void InitButton() { }
        protected virtual void DataLoad() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitButton();
            if (UAutoDataLoad)
            {
                DataLoad();
            }
        }
    }
}
