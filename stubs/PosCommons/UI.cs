// Stand-in for PosCommons' UI parts: the POS's base forms, its buttons, lamps and clock, and its
// two message boxes (TipsDialog closes itself after `second` seconds; NewMessageDialog is modal).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PosCommons.Moudule
{
    public class BaseForm : Form { }

    /// <summary>The POS main window that the query screens hide and show again.</summary>
    public class BaseMainForm : Form
    {
        /// <summary>
        /// Under Mono, a modal form hidden while this window is hidden (the query menu opening a
        /// screen) leaves this window disabled; it enables itself again when it is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible) Enabled = true;
            base.OnVisibleChanged(e);
        }
    }
}

namespace PosCommons.UI
{
    public class SoundButton : SimpleButton { }

    /// <summary>A lamp: a circle of CircleWidth x CircleHeight filled with bColor.</summary>
    public class CircleLabel : Control
    {
        private Color color = Color.White;
        public int CircleWidth { get; set; } = 20;
        public int CircleHeight { get; set; } = 20;
        public Color bColor { get { return color; } set { color = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillEllipse(brush, 0, 0, CircleWidth, CircleHeight);
            e.Graphics.DrawEllipse(Pens.Gray, 0, 0, CircleWidth, CircleHeight);
        }
    }

    /// <summary>Shows the current time, updated every second.</summary>
    public class TimeLable : Label
    {
        private readonly Timer timer = new Timer { Interval = 1000 };

        public TimeLable()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            timer.Tick += delegate { Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); };
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A non-modal tip; once timer1 is enabled it closes after `second` seconds.</summary>
    public class TipsDialog : Form
    {
        public static TipsDialog dialog;
        public static int second;
        public Timer timer1 = new Timer { Interval = 1000 };
        public Label message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public TipsDialog()
        {
            Size = new Size(360, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(message);
            timer1.Tick += delegate { if (--second <= 0) { timer1.Enabled = false; Close(); } };
        }

        public static void show(string title, string msg)
        {
            dialog = new TipsDialog { Text = title };
            dialog.message.Text = msg;
            dialog.Show();
        }
    }

    /// <summary>A modal message with an OK button.</summary>
    public class NewMessageDialog : Form
    {
        public enum MessageDialogStyle { Info, Warning, Error }

        public Label message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public NewMessageDialog(string title, string msg)
        {
            Text = title;
            message.Text = msg;
            Size = new Size(360, 180);
            StartPosition = FormStartPosition.CenterScreen;
            Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public static DialogResult showDialog(string title, string msg)
        {
            return showDialog(title, MessageDialogStyle.Info, msg);
        }

        public static DialogResult showDialog(string title, MessageDialogStyle style, string msg)
        {
            using (NewMessageDialog dlg = new NewMessageDialog(title, msg))
                return dlg.ShowDialog();
        }
    }
}
