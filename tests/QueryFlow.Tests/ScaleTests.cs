/*
 * Opens the conversion screen through Run.ConvertShow on the DLL_CONSTANT rows inserted by the
 * constructor, and reads its labels, lamp colours and price buttons while weighing. Two scale
 * sources are used. With the default pos.ini (empty brand, port scale.port), readings come from
 * the scale.state file that Scale writes. With the JY brand, ASCII lines are sent through a socat
 * pseudo-terminal pair. Readings arrive asynchronously, so checks wait with Until instead of
 * reading the labels at once. Every test closes the screen, because Open expects exactly one
 * ProductConvert to be open.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosCommons.Moudule;
using PosCommons.UI;
using Xunit;
using static QueryFlow.Tests.TestEnv;

namespace QueryFlow.Tests
{
    /// <summary>The coin and weight conversion screen, on the scale device stand-in and on the JY scale.</summary>
    public class ScaleTests
    {
        /// <summary>
        /// The owner form; Close checks that it becomes visible again once the screen closes.
        /// </summary>
        private readonly BaseMainForm main = new BaseMainForm();
        private ProductConvert form;

        public ScaleTests()
        {
            Reset();
            // The rows are of types B, A and C, and the buttons come out as btn_0 to btn_2 in A,
            // B, C order. ONE_YUAN_COIN's value 'abc' does not parse, which the second test relies
            // on.
            Exec("INSERT INTO DLL_CONSTANT VALUES ('S01','B','KG_CONVERT','公斤','12.50'), ('S01','A','ONE_YUAN_COIN','一元','abc'), ('S01','C','FIFTY_CENT_COIN','五角','3.80')");
        }

        private void Open()
        {
            Assert.True(new Run().ConvertShow(main));
            // Single fails if an earlier test left a conversion screen open.
            form = Application.OpenForms.OfType<ProductConvert>().Single();
        }

        private string Text(string label) { return Field<Label>(form, label).Text; }
        private Color Lamp(string lamp) { return Field<CircleLabel>(form, lamp).bColor; }
        private void Press(string button) { Click(Field<SimpleButton>(form, button)); }

        /// <summary>
        /// Writes the file pos.ini names as ScaleState, relative to the base directory that TestEnv
        /// makes current. The tests show that the second and third fields are the weight and the
        /// tare.
        /// </summary>
        private static void Scale(string state) { File.WriteAllText("scale.state", state); }

        private void Close()
        {
            Press("btnClose");
            Assert.True(main.Visible);
        }

        [Fact]
        public void WeighingPricesTheChosenConstantAndTareClearAndZeroReachTheScale()
        {
            Scale("240 1.234 0.000 1");
            Open();
            Assert.Equal(new[] { "一元", "公斤", "五角" }, new[] { "btn_0", "btn_1", "btn_2" }.Select(b => Field<SimpleButton>(form, b).Text));
            Press("btn_1");
            // Waits until an amount has been computed for the chosen 12.50 price.
            Assert.True(Until(() => Text("lblAmount") == "15.40"));
            Assert.Equal("1.234 1.234 0.000 12.50 公斤", string.Join(" ", new[] { "lblProductWeight", "lblCurrentWeight", "lblTaraW", "lblPrice", "lblProductName" }.Select(Text)));
            Assert.Equal(new[] { Color.Red, Color.White, Color.White }, new[] { "clblStable", "clblZero", "clblTara" }.Select(Lamp));

            // Tare moves the current weight into the tare, so the net weight and the amount drop
            // to zero and the tare lamp turns red.
            Press("btnTare");
            Assert.True(Until(() => Text("lblTaraW") == "1.234"));
            Assert.Equal("0.000 0.00", Text("lblProductWeight") + " " + Text("lblAmount"));
            Assert.Equal(Color.Red, Lamp("clblTara"));
            Press("btnClearTare");
            // Clearing the tare restores the 1.234 net weight and turns the lamp back to white.
            Assert.True(Until(() => Text("lblTaraW") == "0.000" && Text("lblProductWeight") == "1.234"));
            Assert.Equal(Color.White, Lamp("clblTara"));
            // Zero drops the net weight to 0.000 and lights the zero lamp.
            Press("btnZero");
            Assert.True(Until(() => Text("lblProductWeight") == "0.000"));
            Assert.Equal(Color.Red, Lamp("clblZero"));
            Close();
        }

        [Fact]
        public void WeighingShowsOverloadUnderloadAndZeroForAPriceThatDoesNotParse()
        {
            // A first field of -2 shows the overload text in both weight labels; -1, below, shows
            // the underload text.
            Scale("-2 0 0 0");
            Open();
            Assert.True(Until(() => Text("lblProductWeight") == "过载" && Text("lblCurrentWeight") == "过载"));
            Scale("-1 0 0 0");
            Assert.True(Until(() => Text("lblProductWeight") == "欠载" && Text("lblCurrentWeight") == "欠载"));
            Scale("240 2.000 0.000 1");
            // btn_0 picks ONE_YUAN_COIN. Its price does not parse, so the price and the amount
            // show 0.00 while the weight is still shown.
            Press("btn_0");
            Assert.True(Until(() => Text("lblProductName") == "一元" && Text("lblProductWeight") == "2.000"));
            Assert.Equal("0.00 0.00", Text("lblPrice") + " " + Text("lblAmount"));
            Close();
        }

        [Fact]
        public void JYScaleLinesGiveWeightTareLampsAndAmountAndTareIsSentToIt()
        {
            // The scale stands at the other end of a pty pair, as in the README.
            string port = Path.GetFullPath("jyA"), scale = Path.GetFullPath("jyB");
            // socat links two ptys at jyA and jyB. The screen opens jyA through pos.ini, and the
            // test writes to jyB as the scale.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + scale);
            // Waits for both links to exist before pos.ini names the port.
            Assert.True(Until(() => File.Exists(port) && File.Exists(scale)));
            WriteIni("JY", port);
            // The port raises its lines on its own thread; this makes a label set from there fail.
            Control.CheckForIllegalCrossThreadCalls = true;
            void Weigh(string line)
            {
                // ASCII takes one byte per character, so the byte count is the line length plus
                // the two bytes of CRLF.
                using (FileStream stream = new FileStream(scale, FileMode.Open, FileAccess.Write)) stream.Write(Encoding.ASCII.GetBytes(line + "\r\n"), 0, line.Length + 2);
            }
            try
            {
                Open();
                Press("btn_1");
                // An ST line with weight 1.234 and tare 0.000 lights the stable lamp and leaves
                // the tare lamp white.
                Weigh("ST,  1.234,  0.000");
                Assert.True(Until(() => Text("lblAmount") == "15.40"));
                Assert.Equal("1.234 1.234 0.000 12.50", Text("lblProductWeight") + " " + Text("lblCurrentWeight") + " " + Text("lblTaraW") + " " + Text("lblPrice"));
                Assert.Equal(new[] { Color.Red, Color.White }, new[] { "clblStable", "clblTara" }.Select(Lamp));

                // A US line leaves the stable lamp white, and a nonzero tare lights the tare lamp.
                // The weight shows as -1.20 net and -1.200 current, and the amount is -1.20 ×
                // 12.50 = -15.00.
                Weigh("US,-  1.20,  0.500");
                Assert.True(Until(() => Text("lblProductWeight") == "-1.20"));
                Assert.Equal("-1.200 0.500 -15.00", Text("lblCurrentWeight") + " " + Text("lblTaraW") + " " + Text("lblAmount"));
                Assert.Equal(new[] { Color.White, Color.Red }, new[] { "clblStable", "clblTara" }.Select(Lamp));

                // UF in the weight field is shown in both weight labels, and the amount drops to
                // 0.00.
                Weigh("ST,     UF,  0.000");
                Assert.True(Until(() => Text("lblProductWeight") == "UF"));
                Assert.Equal("UF 0.00", Text("lblCurrentWeight") + " " + Text("lblAmount"));

                // A line without a tare field changes nothing. Until with a condition that never
                // holds just pumps messages for 300 ms so that any update would have arrived.
                Weigh("ST,1");
                Until(() => false, 300);
                Assert.Equal("UF UF 0.000 0.00", Text("lblProductWeight") + " " + Text("lblCurrentWeight") + " " + Text("lblTaraW") + " " + Text("lblAmount"));

                Press("btnTare");
                byte[] sent = new byte[3];
                // Reads back from the scale end what the screen sent for Tare.
                using (FileStream stream = new FileStream(scale, FileMode.Open, FileAccess.Read)) stream.Read(sent, 0, 3);
                Assert.Equal("T\r\n", Encoding.ASCII.GetString(sent));
                Close();

                // Reopened, the screen gets the scale's first line.
                Open();
                Press("btn_1");
                Weigh("ST,  3.000,  0.000");
                Assert.True(Until(() => Text("lblProductWeight") == "3.000"));
                // Closed other than by 关闭, the screen still lets the port go for the next one.
                form.Close();
                // Opening again on the same port and receiving a reading shows that the port was
                // released.
                Open();
                Press("btn_1");
                Weigh("ST,  4.000,  0.000");
                Assert.True(Until(() => Text("lblProductWeight") == "4.000"));
                Close();
            }
            finally
            {
                // Restores the global check, stops socat and writes back the default pos.ini even
                // when an assertion failed.
                Control.CheckForIllegalCrossThreadCalls = false;
                socat.Kill();
                WriteIni("", "scale.port");
            }
        }
    }
}
