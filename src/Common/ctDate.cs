/*
 * Shows a caption at the left and two short-format date pickers joined by a dash; each property
 * reads or writes the child controls directly, and the begin and end dates are set independently
 * of each other.
 */
using System;
using System.Windows.Forms;

namespace Model.Common
{
    /// <summary>
    /// 日期范围: a title and two date pickers, from m_dtBegin to m_dtEnd.
    /// </summary>
    public class ctDate : UserControl
    {
        private Label lblText = new Label { Dock = DockStyle.Left, Width = 60, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private DateTimePicker dtBegin = new DateTimePicker { Name = "dtBegin", Format = DateTimePickerFormat.Short, Left = 62, Width = 115 };
        private DateTimePicker dtEnd = new DateTimePicker { Name = "dtEnd", Format = DateTimePickerFormat.Short, Left = 192, Width = 115 };

        public ctDate()
        {
            Controls.Add(dtBegin);
            Controls.Add(new Label { Text = "-", Left = 178, Width = 12, Top = 4 });
            Controls.Add(dtEnd);
            // The caption docks into the left 60 pixels, which the fixed Left offsets of the
            // pickers (62 and 192) and the dash (178) leave clear.
            Controls.Add(lblText);
        }

        public string m_Text { get { return lblText.Text; } set { lblText.Text = value; } }
        public DateTime m_dtBegin { get { return dtBegin.Value; } set { dtBegin.Value = value; } }
        public DateTime m_dtEnd { get { return dtEnd.Value; } set { dtEnd.Value = value; } }
        /// <summary>
        /// Only dtBegin's state is read back, but setting assigns both pickers together.
        /// </summary>
        public bool IsEnable { get { return dtBegin.Enabled; } set { dtBegin.Enabled = dtEnd.Enabled = value; } }
    }
}
