/*
 * Opens the query screens full-window over a host form. The query menu is shown as a modal dialog
 * and disposed once it closes. The convert and out/in report screens are shown modeless, hide the
 * host form and return true at once.
 */
using System.Windows.Forms;

using PosCommons.Model;
using PosCommons.Moudule;

using QueryFlow;
using QueryFlow.BLL;
using QueryFlow.Model;



namespace QueryFlow {
    public class Run {
        /// <summary>
        /// 显示查询菜单
        /// </summary>
        /// <param name="frm">父窗口</param>
        public void showQueryMenu(BaseMainForm frm) {
            QueryMenuWin form = new QueryMenuWin(frm);

            form.TopLevel = true;
            form.TopMost = false;
            form.ControlBox = false;
            form.Location = new System.Drawing.Point(0, 0);
            form.Dock = DockStyle.Fill;
            frm.BringToFront();
            // ShowDialog blocks until the menu closes, so the Dispose below runs only afterwards;
            // a form shown as a dialog is not disposed automatically on close.
            form.ShowDialog();
            form.Dispose();
        }

        public bool ConvertShow(BaseMainForm bmf)
        {
            ProductConvert form = new ProductConvert(bmf, null);

            form.TopLevel = true;
            form.TopMost = false;
            form.ControlBox = false;
            form.Location = new System.Drawing.Point(0, 0);
            form.Dock = DockStyle.Fill;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.Show();
            // Show returns immediately, so the host is hidden here while the new form stays open
            // on top.
            bmf.Visible = false;
            form.BringToFront();
            return true;
        }

        public bool ProductOutInRptShow(BaseMainForm bmf)
        {
            ProductOutInRpt form = new ProductOutInRpt(bmf, null);

            form.TopLevel = true;
            form.TopMost = false;
            form.ControlBox = false;
            form.Location = new System.Drawing.Point(0, 0);
            form.Dock = DockStyle.Fill;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.Show();
            bmf.Visible = false;
            form.BringToFront();
            return true;
        }

    }
}
