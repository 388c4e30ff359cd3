/*
 * Runs a full-screen weighing screen. Product buttons are filled from the store's product
 * constants at load, a pressed button selects the product, and each scale reading shows weight,
 * tare, unit price and amount for that product. The ScaleBrand key of pos.ini picks the scale
 * source: "JY" opens a serial scale whose lines arrive through an event handler, and any other
 * value starts timer_weight, which polls the native read_standard_stdcall function. Both paths
 * read the shared pModel field, so a product selection takes effect at the next reading. Tare,
 * clear-tare and zero buttons send commands to whichever scale path the same INI key selects, and
 * resizing the form rescales the controls proportionally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosCommons.Moudule;
using PosCommons.UI;
using PosCommons.Model;
using PosCommons;
using PosCommons.OperateIniFile;
using NLog;
using PosCommons.CommonMethod;
using UserModel = PosCommons.Model.UserModel;
using QueryFlow.BLL;
using System.Runtime.InteropServices;
using System.IO.Ports;

namespace QueryFlow
{
    public partial class ProductConvert : BaseForm
    {
        /// <summary>
        /// Form width and height, captured right after InitializeComponent and before the form is
        /// shown maximized; resize ratios are taken against them.
        /// </summary>
        private float x, y;
        /// <summary>
        /// When set, the close button makes this form visible again and brings it to the front
        /// before closing this screen.
        /// </summary>
        private BaseMainForm formBase = null;
        private BaseForm formParent = null;
        /// <summary>
        /// Product constants filled by reference in ProductConvert_Load; once the buttons are
        /// sorted by name suffix, button i shows list[i].
        /// </summary>
        private List<DllConstantModel> list = null;
        /// <summary>
        /// Currently selected product. btn_Click sets it, and both weight paths read it to fill
        /// name, price and amount. It stays null until a button whose tag matches a CONSTANT_NAME
        /// is pressed.
        /// </summary>
        private DllConstantModel pModel = null;
        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Only jyWeight creates this, when the scale brand is JY; while it is null, the tare,
        /// clear-tare and zero buttons do nothing on the JY path.
        /// </summary>
        private JYScaleHelper jyHelper = null;

        /// <summary>
        /// Native scale read that fills the caller's buffer and returns a status code; weight()
        /// handles -2 and -1 as range messages, parses the buffer only for 240 and ignores any
        /// other code.
        /// </summary>
        [DllImport("pos_ad_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int read_standard_stdcall(byte[] str);

        /// <summary>
        /// Used when there is no parent form; the close button then only closes this form.
        /// </summary>
        public ProductConvert()
        {
            InitializeComponent();
            x = this.Width;
            y = this.Height;
            // Tags must be written while the controls still have their designer geometry, because
            // setControls always scales from these stored values.
            setTag(this);
        }

        /// <summary>
        /// 带上级窗口
        /// BaseMainForm：主界面
        /// BaseForm：非主界面
        /// </summary>
        public ProductConvert(BaseMainForm bmf, BaseForm bf)
        {
            formBase = bmf;
            formParent = bf;
            InitializeComponent();
            x = this.Width;
            y = this.Height;
            setTag(this);
        }

        /// <summary>
        /// Recursively stores each control's width, height, left, top and font size as a
        /// ';'-separated string in its Tag, at every nesting level.
        /// </summary>
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                    setTag(con);
            }
        }
        /// <summary>
        /// Rescales each tagged control from its stored original geometry, not its current one, so
        /// repeated resizes don't compound. Width and left use newx; height, top and font size use
        /// newy. For example, a button 170 wide at newx 1.5 becomes 255 wide.
        /// </summary>
        private void setControls(float newx, float newy, Control cons)
        {
            try
            {
                //遍历窗体中的控件，重新设置控件的值
                foreach (Control con in cons.Controls)
                {
                    //获取控件的Tag属性值，并分割后存储字符串数组
                    if (con.Tag != null)
                    {
                        // Fields are read by position, in setTag's order: width, height, left,
                        // top, font size.
                        string[] mytag = con.Tag.ToString().Split(new char[] { ';' });
                        //根据窗体缩放的比例确定控件的值
                        con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);       //宽度
                        con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);      //高度
                        con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);        //左边距
                        con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);         //顶边距
                        Single currentSize = Convert.ToSingle(mytag[4]) * newy;               //字体大小
                        con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);

                        if (con.Controls.Count > 0)
                            setControls(newx, newy, con);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("setControls:" + e.Message + "获取导致当前异常的示例：" + e.InnerException);
            }
        }

        /// <summary>
        /// Ratios are the current size over the size captured in the constructor; for example,
        /// captured at 800 by 600 and shown at 1600 by 900, newx is 2 and newy is 1.5.
        /// </summary>
        private void ProductConvert_Resize(object sender, EventArgs e)
        {
            //获取窗体宽度
            float newx = (this.Width) / x;
            //获取窗体高度
            float newy = this.Height / y;
            setControls(newx, newy, this);
        }

        /// <summary>
        /// Closes the JY serial scale first, then, if a main form was given, shows it again, and
        /// closes this form either way.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                if (jyHelper != null)
                {
                    jyHelper.Close();
                }
                if (formBase != null)
                {
                    formBase.Visible = true;
                    formBase.BringToFront();
                    this.Close();
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert btnReturn_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        /// <summary>
        /// Loads the product constants for the logged-in user's store, fills the product buttons,
        /// then starts whichever scale path pos.ini selects. The scale starts even when the load
        /// does not return "S"; in that case the buttons keep their empty designer text.
        /// </summary>
        private void ProductConvert_Load(object sender, EventArgs e)
        {
            try
            {
                ReturnBaseModel retModel = DbBLL.ConvertProductData(UserModel.UserLoginModel.PRODUCT_STORE_ID, ref list);
                if (retModel.flag.Equals("S"))
                {
                    //回显按钮数据
                    if (panel1.Controls.Count > 0)
                    {
                        //  buttons根据Name的数字从小到大排序
                        var buttons = panel1.Controls.Cast<SimpleButton>().OrderBy(sb =>
                        {
                            // Sorting matters because panel1 holds the buttons in the order btn_2,
                            // btn_1, btn_0; the number after '_' puts btn_0 first so it receives
                            // list[0]. The Cast needs every control in panel1 to be a
                            // SimpleButton.
                            string btnName = sb.Name.Split('_')[1];
                            return int.Parse(btnName);
                        });
                        int i = 0;
                        foreach (SimpleButton sb in buttons)
                        {
                            // Buttons beyond the list's length keep empty text, which btn_Click
                            // treats as no product.
                            if (list != null && list.Count > 0 && i < list.Count)
                            {
                                DllConstantModel pModel = list[i];
                                sb.Text = pModel.CONSTANT_TEXT;
                                // This replaces the geometry string that setTag stored in the
                                // button's Tag with the product key that btn_Click looks up.
                                sb.Tag = pModel.CONSTANT_NAME;
                            }
                            i++;
                        }
                    }
                }

                // A missing key or file yields the empty default, which selects the polling timer.
                string sName = OperateIniFile.ReadIniData("Config", "ScaleBrand", "", ".\\pos.ini");
                if (!string.IsNullOrEmpty(sName) && sName.Equals("JY"))
                {
                    jyWeight();
                }
                else
                {
                    // The designer sets no interval, so the timer ticks at the Windows Forms
                    // default of 100 ms.
                    timer_weight.Start();
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert ProductConvert_Load:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "加载异常，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// The brand is read again from pos.ini on every click, so the command reaches the path
        /// Load chose only while the file is unchanged.
        /// </summary>
        private void btnTare_Click(object sender, EventArgs e)
        {
            try
            {
                String sName = OperateIniFile.ReadIniData("Config", "ScaleBrand", "", ".\\pos.ini");
                if (!string.IsNullOrEmpty(sName) && sName.Equals("JY"))
                {
                    if (jyHelper != null)
                    {
                        string retStr = "";
                        jyHelper.TareScale(ref retStr);
                    }
                }
                else
                {
                    String retStr = null;
                    PosScaleHelper.TareScale(ref retStr);
                    if (!string.IsNullOrEmpty(retStr))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert btnTare_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "去皮异常，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Same dispatch as btnTare_Click: the JY helper when the brand is JY and the helper
        /// exists, otherwise the static PosScaleHelper.
        /// </summary>
        private void btnClearTare_Click(object sender, EventArgs e)
        {
            try
            {
                String sName = OperateIniFile.ReadIniData("Config", "ScaleBrand", "", ".\\pos.ini");
                if (!string.IsNullOrEmpty(sName) && sName.Equals("JY"))
                {
                    if (jyHelper != null)
                    {
                        string retStr = "";
                        jyHelper.ClearScale(ref retStr);
                    }
                }
                else
                {
                    String retStr = null;
                    PosScaleHelper.ClearScale(ref retStr);
                    if (!string.IsNullOrEmpty(retStr))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert btnClearTare_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "清皮异常，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Same dispatch again, here sending a zero command.
        /// </summary>
        private void btnZero_Click(object sender, EventArgs e)
        {
            try
            {
                String sName = OperateIniFile.ReadIniData("Config", "ScaleBrand", "", ".\\pos.ini");
                if (!string.IsNullOrEmpty(sName) && sName.Equals("JY"))
                {
                    if (jyHelper != null)
                    {
                        string retStr = "";
                        jyHelper.ZeroScale(ref retStr);
                    }
                }
                else
                {
                    String retStr = null;
                    PosScaleHelper.ZeroScale(ref retStr);
                    if (!string.IsNullOrEmpty(retStr))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert btnZero_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "清零异常，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Selects the product behind a button. Buttons with empty text or an empty Tag are
        /// ignored, and the Tag key is matched against CONSTANT_NAME, taking the first match if
        /// keys repeat. Price and amount are filled only at the next scale reading.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(((SimpleButton)sender).Text))
            {
                string pId = (string)((SimpleButton)sender).Tag;
                if (!string.IsNullOrEmpty(pId))
                {
                    pModel = list.FirstOrDefault(p => p.CONSTANT_NAME.Equals(pId));

                    if (pModel != null)
                    {
                        lblProductName.Text = pModel.CONSTANT_TEXT;
                    }
                }
            }
        }

        /// <summary>
        /// One poll of the native scale, run on the UI thread at every timer tick.
        /// </summary>
        private void weight()
        {
            //读取重量信息
            int weightKind;

            // The code reads byte 0 of this buffer as flag bits, bytes 1 to 6 as weight text and
            // bytes 9 to 14 as tare text, all decoded with the system default encoding.
            byte[] weight = new byte[32];
            try
            {
                weightKind = read_standard_stdcall(weight);

                switch (weightKind)
                {
                    case -2:
                        lblProductWeight.Text = "过载";
                        lblCurrentWeight.Text = "过载";
                        break;
                    case -1:
                        lblProductWeight.Text = "欠载";
                        lblCurrentWeight.Text = "欠载";
                        break;
                    case 240:
                        byte parms = weight[0];

                        // Bit 0x01 drives clblStable, 0x02 drives clblZero and 0x04 drives
                        // clblTara; a set bit paints the indicator red and a clear bit paints it
                        // white.
                        if ((parms & 0x01) == 0x01)
                        {
                            clblStable.bColor = Color.Red;
                        }
                        else
                        {
                            clblStable.bColor = Color.White;
                        }

                        if ((parms & 0x02) == 0x02)
                        {
                            clblZero.bColor = Color.Red;
                        }
                        else
                        {
                            clblZero.bColor = Color.White;
                        }

                        if ((parms & 0x04) == 0x04)
                        {
                            clblTara.bColor = Color.Red;
                        }
                        else
                        {
                            clblTara.bColor = Color.White;
                        }

                        // A value from 0 up to but not including 10 is shown from byte 2 as five
                        // characters, dropping the first of the six. Any other value, including a
                        // negative one, is shown with all six characters.
                        if (Convert.ToDouble(System.Text.Encoding.Default.GetString(weight, 1, 6)) < 10 &&
                            Convert.ToDouble(System.Text.Encoding.Default.GetString(weight, 1, 6)) >= 0)
                        {
                            lblProductWeight.Text = System.Text.Encoding.Default.GetString(weight, 2, 5);
                        }
                        else
                        {
                            lblProductWeight.Text = System.Text.Encoding.Default.GetString(weight, 1, 6);
                        }

                        //皮重
                        lblTaraW.Text = (Convert.ToDouble(System.Text.Encoding.Default.GetString(weight, 9, 6))).ToString("F3");
                        // The current weight repeats whatever text the product weight label got,
                        // including the five-character form.
                        lblCurrentWeight.Text = lblProductWeight.Text;

                        if (pModel != null)
                        {
                            decimal price = 0;
                            bool bPrice = decimal.TryParse(pModel.CONSTANT_VALUE, out price);

                            // Amount is price times the shown weight, rounded to one decimal and
                            // then displayed with two; for example 12.50 × 1.234 = 15.425 rounds
                            // to 15.4 and shows "15.40". If the price text doesn't parse, price
                            // stays 0.
                            decimal Amount = Math.Round((price * Convert.ToDecimal(lblProductWeight.Text)), 1);

                            if (bPrice)
                            {
                                lblPrice.Text = price.ToString("F2");
                                lblAmount.Text = Amount.ToString("F2");
                            }
                            else
                            {
                                lblPrice.Text = "0.00";
                                lblAmount.Text = "0.00";
                            }

                            lblProductName.Text = pModel.CONSTANT_TEXT;
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.Error("ProductConvert weight:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        private void timer_weight_Tick(object sender, EventArgs e)
        {
            weight();
        }

        private void ProductConvert_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer stops polling after the form has closed, and the serial scale is
            // closed however the form closes.
            timer_weight.Stop();
            if (jyHelper != null)
            {
                jyHelper.Close();
            }
        }

        /// <summary>
        /// Creates the JY serial scale, attaches a handler that turns each received line into the
        /// weight, tare, price and amount labels, and opens it. It checks the INI brand again, so
        /// under any other brand it does nothing. Failures while creating or opening the port are
        /// logged.
        /// </summary>
        private void jyWeight()
        {
            string sName = OperateIniFile.ReadIniData("Config", "ScaleBrand", "", ".\\pos.ini");
            if (!string.IsNullOrEmpty(sName) && sName.Equals("JY"))
            {
                try
                {
                    jyHelper = new JYScaleHelper();
                    jyHelper.InitSerialPort();
                    jyHelper.SerialDataReceivedEventHandler = delegate (object s, SerialDataReceivedEventArgs ev)
                    {
                        try
                        {
                            string recData = jyHelper.sp.ReadLine();
                            // The port raises this handler on its own thread, so the line is shown
                            // on the form's thread.
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(recData))
                                    {
                                        // Fields sit at fixed positions: characters 0–1 hold the
                                        // stability flag, 3–9 the weight and 11–17 the tare,
                                        // trimmed. A line shorter than 18 characters throws here,
                                        // and the catch below only logs it.
                                        string stable = recData.Substring(0, 2);
                                        string tare = recData.Substring(11, 7).Trim();
                                        string weight = recData.Substring(3, 7).Trim();
                                        // Spaces between a leading minus and the digits are
                                        // removed, so "-  1.20" becomes "-1.20" and can be
                                        // converted.
                                        if (!string.IsNullOrEmpty(weight) && weight.Substring(0, 1).Equals("-"))
                                        {
                                            weight = weight.Substring(0, 1) + weight.Substring(1).Trim();
                                        }
                                        if (!string.IsNullOrEmpty(stable) && stable.Equals("ST"))
                                        {
                                            clblStable.bColor = Color.Red;
                                        }
                                        else
                                        {
                                            clblStable.bColor = Color.White;
                                        }
                                        // The tare indicator lights only for a tare above zero.
                                        if (!string.IsNullOrEmpty(tare) && Convert.ToDecimal(tare) > 0)
                                        {
                                            clblTara.bColor = Color.Red;
                                        }
                                        else
                                        {
                                            clblTara.bColor = Color.White;
                                        }

                                        decimal price = 0;
                                        // With no selected product, or with a price that doesn't
                                        // parse, price stays 0 and the price and amount labels
                                        // show 0.00.
                                        bool bPrice = pModel != null && decimal.TryParse(pModel.CONSTANT_VALUE, out price);
                                        // UF and OF readings are shown as text with a zero amount,
                                        // since they can't be converted to a number.
                                        if (!string.IsNullOrEmpty(weight) && (weight.Equals("UF") || weight.Equals("OF")))
                                        {
                                            lblCurrentWeight.Text = weight;
                                            lblProductWeight.Text = weight;
                                            lblAmount.Text = "0.00";
                                        }
                                        else
                                        {
                                            lblProductWeight.Text = weight;
                                            // Product weight keeps the scale's text, while current
                                            // weight is reformatted with three decimals; for
                                            // example "1.2" becomes "1.200".
                                            lblCurrentWeight.Text = Convert.ToDecimal(weight).ToString("N3");
                                            if (bPrice)
                                            {
                                                lblPrice.Text = price.ToString("F2");
                                                // Same rounding as weight(): for example 8.00 ×
                                                // 0.755 = 6.04 rounds to 6.0 and shows "6.00".
                                                lblAmount.Text = Math.Round((price * Convert.ToDecimal(weight)), 1).ToString("F2");
                                            }
                                            else
                                            {
                                                lblPrice.Text = "0.00";
                                                lblAmount.Text = "0.00";
                                            }
                                        }

                                        //皮重
                                        lblTaraW.Text = Convert.ToDouble(tare).ToString("F3");

                                        if (pModel != null)
                                        {
                                            lblProductName.Text = pModel.CONSTANT_TEXT;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("ProductConvert jyWeight:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                                }
                            });

                        }
                        catch (Exception ex)
                        {
                            logger.Error("ProductConvert jyWeight:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                        }
                    };
                    jyHelper.Open();
                }
                catch (Exception e)
                {
                    logger.Error("ProductConvert jyWeight:" + e.Message + "获取导致当前异常的示例：" + e.InnerException);
                }
            }
        }
    }
}
