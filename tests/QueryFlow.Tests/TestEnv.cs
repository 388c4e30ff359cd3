using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using PosCommons.Model.UserModel;

namespace QueryFlow.Tests
{
    /// <summary>
    /// The tests' settings and data: pos.ini in the test folder pointing at the test database
    /// (QUERYFLOW_DB) and at a PosServer started here, and the rows each test starts from.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Db = Environment.GetEnvironmentVariable("QUERYFLOW_DB") ?? "Host=localhost;Port=5432;Username=postgres;Database=queryflow";
        public static readonly int Port;
        public static readonly string Printer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printer.txt");

        static TestEnv()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            WriteIni("", "scale.port");
            PosServer.Server.Start(Port, Db);
            UserLoginModel.PRODUCT_STORE_ID = "S01";
            UserLoginModel.PARTY_ID = "P01";
        }

        public static void WriteIni(string scaleBrand, string scalePort)
        {
            File.WriteAllText("pos.ini", "[Config]\nScaleBrand=" + scaleBrand + "\nScalePort=" + scalePort + "\nScaleState=scale.state\n"
                + "[Database]\nConnectionString=" + Db + "\n[SystemParam]\nPRODUCT_STORE_ID=S01\nCREDIT_URL=http://127.0.0.1:" + Port + "\n"
                + "[Print]\nprintPaperType=1\nscPrintName=58mm Series Printer\nscPrintId=1\nPrinterFile=" + Printer + "\n");
        }

        /// <summary>
        /// Empties the tables and inserts the stores, products, payment methods, sales orders
        /// (three of S01 today, one of S01 five days ago, one of S02 today) and stock documents.
        /// </summary>
        public static void Reset()
        {
            Exec(@"TRUNCATE PRODUCT_STORE, DLL_CONSTANT, PAYMENT_METHOD_TYPE, PRODUCT_STORE_PAYMENT_SETTING, PRODUCT, SALES_ORDER,
                SALES_ORDER_ITEM, ORDER_PAYMENT, STOCK_DOC, STOCK_DOC_ITEM;
            INSERT INTO PRODUCT_STORE VALUES ('S01','一号店','Y'), ('S02','二号店','N'), ('W01','总仓',NULL);
            INSERT INTO PRODUCT VALUES ('P1','苹果','KG'), ('P2','香蕉','个');
            INSERT INTO PAYMENT_METHOD_TYPE VALUES ('CASH','现金'), ('WX','微信');
            INSERT INTO PRODUCT_STORE_PAYMENT_SETTING VALUES ('S01','CASH'), ('S01','WX');
            INSERT INTO SALES_ORDER VALUES ('O1','S01',CURRENT_DATE + TIME '10:00',30,'C'), ('O2','S01',CURRENT_DATE + TIME '11:00',20.5,'C'),
                ('O3','S01',CURRENT_DATE + TIME '12:00',5,'C'), ('O4','S01',CURRENT_DATE - 5,90,'C'), ('O5','S02',CURRENT_DATE + TIME '10:00',70,'C');
            INSERT INTO SALES_ORDER_ITEM VALUES ('O1','P1',2,20), ('O1','P2',1,10), ('O2','P1',1,20.5), ('O3','P2',0.5,5), ('O4','P1',9,90), ('O5','P1',7,70);
            INSERT INTO ORDER_PAYMENT VALUES ('O1','CASH','现金支付',30,30), ('O2','WX','扫码支付',20.5,20), ('O3','CASH','现金支付',5,5),
                ('O4','CASH','现金支付',90,90), ('O5','CASH','现金支付',70,70);
            INSERT INTO STOCK_DOC VALUES ('PS001','PS','W01','S01',CURRENT_DATE + TIME '09:00',CURRENT_DATE + TIME '09:00','C',NULL),
                ('PS002','PS','W01','S01',CURRENT_DATE - 5,CURRENT_DATE - 5,'C',NULL), ('PS003','PS','W01','S02',CURRENT_DATE,CURRENT_DATE,'C',NULL),
                ('XS001','XS','S01',NULL,CURRENT_DATE + TIME '10:00',CURRENT_DATE + TIME '10:00','C',NULL),
                ('XSTH001','XSTH','S01',NULL,CURRENT_DATE + TIME '11:00',CURRENT_DATE + TIME '11:00','C',NULL);
            INSERT INTO STOCK_DOC_ITEM VALUES ('PS001',1,NULL,NULL,'P1',10,2.5,NULL), ('PS001',2,NULL,NULL,'P2',4,3,NULL),
                ('PS002',1,NULL,NULL,'P1',8,2.5,NULL), ('PS003',1,NULL,NULL,'P1',6,2.5,NULL),
                ('XS001',1,NULL,NULL,'P1',3,2.5,NULL), ('XSTH001',1,NULL,NULL,'P1',1,2.5,NULL);");
        }

        public static void Exec(string sql)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(Db))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A field of a form, public or private, by name.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Clicks a control, as a user's click on it does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Pumps the message loop until done holds or ms pass; whether it held.</summary>
        public static bool Until(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T; inspects that form once it is up, then
        /// closes it. Any exception from inspect is rethrown after open returns.
        /// </summary>
        public static void WhileModal<T>(Action open, Action<T> inspect) where T : Form
        {
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                try { inspect(form); } catch (Exception ex) { failure = ex; }
                if (!form.IsDisposed) form.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw new Exception("inspecting " + typeof(T).Name + " failed", failure);
        }
    }
}
