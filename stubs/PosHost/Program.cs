// Stand-in for the POS main program: logs in from pos.ini, shows its main window (a
// BaseMainForm) with a button for each QueryFlow.Run method, and calls them through DllInvoke on
// QueryFlow.exe, as the POS calls its modules. Run it from its output folder.
using System;
using System.Drawing;
using System.Windows.Forms;
using PosCommons.CommonMethod;
using PosCommons.Model.UserModel;
using PosCommons.Moudule;
using PosCommons.Moudule.DLL;
using PosCommons.UI;

namespace PosHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            UserLoginModel.PRODUCT_STORE_ID = SystemCommon.getStringSystemParam("PRODUCT_STORE_ID");
            UserLoginModel.PARTY_ID = PosCommons.OperateIniFile.OperateIniFile.ReadIniData("Login", "PARTY_ID", "", ".\\pos.ini");
            BaseMainForm main = new BaseMainForm { Text = "POS 控制台", ClientSize = new Size(420, 260) };
            string[][] modules = { new[] { "查询菜单", "showQueryMenu" }, new[] { "硬币称重转换", "ConvertShow" }, new[] { "商品出入库报表", "ProductOutInRptShow" } };
            for (int i = 0; i < modules.Length; i++)
            {
                string method = modules[i][1];
                SoundButton button = new SoundButton { Text = modules[i][0], Bounds = new Rectangle(60, 20 + i * 75, 300, 60) };
                button.Click += delegate
                {
                    object result;
                    if (!DllInvoke.Invoke("QueryFlow.exe", "QueryFlow.Run", method, new object[] { main }, out result))
                        NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.Warning, "模块调用失败！");
                };
                main.Controls.Add(button);
            }
            Application.Run(main);
        }
    }
}
