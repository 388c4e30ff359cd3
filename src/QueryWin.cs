using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NLog;
using PosCommons.CommonMethod;
using PosCommons.Database;
using PosCommons.Moudule;
using PosCommons.UI;

namespace QueryFlow
{
    /// <summary>
    /// The frame shared by the query screens: full screen and borderless, a title bar with the
    /// clock, 开始日期/结束日期 pickers starting on today, 刷新 with the date check, 返回 that shows
    /// FormBase again, and setTag/setControls resizing from the 800x600 design. A screen adds its
    /// grids, calls setTag(this) at the end of its constructor and loads its rows in LoadData.
    /// The store is read once, as OnLineOtherQueriesWin reads it.
    /// </summary>
    public class QueryWin : Form
    {
        protected static string storeId = SystemCommon.getStringSystemParam("PRODUCT_STORE_ID");
        protected DataBase dataBase = new DataBase();
        public BaseMainForm FormBase;
        public DateTimePicker dateTimePicker1 = new DateTimePicker { Value = DateTime.Today };
        public DateTimePicker dateTimePicker2 = new DateTimePicker { Value = DateTime.Today };
        public Label Title = new Label();
        public new SoundButton Refresh = new SoundButton();
        public SoundButton BackHome = new SoundButton();
        protected Logger logger = LogManager.GetCurrentClassLogger();
        private float x, y;

        public QueryWin(BaseMainForm frm, string title)
        {
            FormBase = frm;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(800, 600);
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Maximized;
            Text = title;
            Title.SetBounds(0, 0, 600, 50);
            Title.Text = title;
            Title.BackColor = Color.FromArgb(96, 93, 234);
            Title.ForeColor = SystemColors.ButtonFace;
            Title.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            Title.TextAlign = ContentAlignment.MiddleLeft;
            TimeLable time1 = new TimeLable { Bounds = new Rectangle(600, 0, 200, 50), BackColor = Title.BackColor, ForeColor = Title.ForeColor };
            dateTimePicker1.SetBounds(85, 60, 150, 30);
            dateTimePicker2.SetBounds(325, 60, 150, 30);
            Label label1 = new Label { Text = "开始日期", Bounds = new Rectangle(10, 60, 75, 30), TextAlign = ContentAlignment.MiddleCenter };
            Label label2 = new Label { Text = "结束日期", Bounds = new Rectangle(250, 60, 75, 30), TextAlign = ContentAlignment.MiddleCenter };
            StyleButton(Refresh, "刷  新", new Rectangle(490, 55, 120, 40)).Click += Refresh_Click;
            StyleButton(BackHome, "返  回", new Rectangle(670, 55, 120, 40)).Click += BackHome_Click;
            Controls.AddRange(new Control[] { Title, time1, label1, dateTimePicker1, label2, dateTimePicker2, Refresh, BackHome });
            x = Width;
            y = Height;
        }

        protected static SoundButton StyleButton(SoundButton button, string text, Rectangle bounds)
        {
            button.Text = text;
            button.Bounds = bounds;
            button.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            button.Appearance.ForeColor = Color.White;
            button.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            return button;
        }

        /// <summary>A grid at bounds showing the columns in the order given.</summary>
        protected GridControl Grid(Rectangle bounds, params GridColumn[] columns)
        {
            GridControl grid = new GridControl { Bounds = bounds };
            GridView view = new GridView { GridControl = grid };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            view.Columns.AddRange(columns);
            grid.MainView = view;
            Controls.Add(grid);
            return grid;
        }

        protected static GridColumn Column(string field, string caption, int width, SummaryItemType? summary = null)
        {
            GridColumn column = new GridColumn { FieldName = field, Caption = caption, Width = width };
            if (summary != null) column.Summary.Add(new GridColumnSummaryItem(summary.Value));
            return column;
        }

        /// <summary>The range of the pickers: from 00:00:00 of the start day to 23:59:59 of the end day.</summary>
        protected DateTime StartDate { get { return dateTimePicker1.Value.Date; } }
        protected DateTime EndDate { get { return dateTimePicker2.Value.Date.AddDays(1).AddSeconds(-1); } }

        /// <summary>The store and the range as @STORE_ID, @START and @END, then the more given.</summary>
        protected SqlParameter[] Range(params SqlParameter[] more)
        {
            return new SqlParameter[] { new SqlParameter("@STORE_ID", storeId), new SqlParameter("@START", StartDate), new SqlParameter("@END", EndDate) }
                .Concat(more).ToArray();
        }

        /// <summary>Loads the screen's rows for the picked range.</summary>
        protected virtual void LoadData() { }

        /// <summary>The row of the list bound to grid that the user clicked, or null.</summary>
        protected static T FocusedRow<T>(GridControl grid) where T : class
        {
            List<T> rows = grid.DataSource as List<T>;
            int row = ((GridView)grid.MainView).FocusedRowHandle;
            return rows != null && row >= 0 && row < rows.Count ? rows[row] : null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Query(LoadData);
        }

        /// <summary>Runs a query; a failure is logged and shown as a tip that closes itself.</summary>
        protected void Query(Action query)
        {
            try
            {
                query();
            }
            catch (Exception ex)
            {
                logger.Error(GetType().Name + " " + query.Method.Name + ":" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "查询失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value > dateTimePicker2.Value)
            {
                NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.Warning, "日期选择错误！");
            }
            else
            {
                Query(LoadData);
            }
        }

        private void BackHome_Click(object sender, EventArgs e)
        {
            if (FormBase != null)
            {
                FormBase.Visible = true;
                FormBase.BringToFront();
            }
            Close();
        }

        /// <summary>Saves each control's design geometry in Tag as "w;h;l;t;size", recursing into children.</summary>
        protected void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                    setTag(con);
            }
        }

        /// <summary>Rescales every tagged control from its saved geometry by the form's size ratio.</summary>
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                if (con.Tag == null) continue;
                float[] tag = Array.ConvertAll(con.Tag.ToString().Split(';'), Convert.ToSingle);
                con.SetBounds((int)(tag[2] * newx), (int)(tag[3] * newy), (int)(tag[0] * newx), (int)(tag[1] * newy));
                con.Font = new Font(con.Font.Name, tag[4] * newy, con.Font.Style, con.Font.Unit);
                if (con.Controls.Count > 0)
                    setControls(newx, newy, con);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (x > 0)
                setControls(Width / x, Height / y, this);
        }
    }
}
