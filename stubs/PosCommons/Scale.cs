// Stand-in for PosCommons' scale helpers. PosScaleHelper sends tare, clear and zero to the
// pos_ad_dll device stand-in. JYScaleHelper talks to the JY serial scale: Mono's SerialPort can't
// open a pty, so it reads the scale's lines from the port path in pos.ini ([Config] ScalePort) as
// a plain file, hands each to SerialDataReceivedEventHandler on its reader thread, as a serial
// port raises DataReceived, and writes its commands back to that path. As a serial port, the
// port is refused to a second helper until the first closes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace PosCommons
{
    public class PosScaleHelper
    {
        [DllImport("pos_ad_dll.dll")] private static extern int tare_stdcall();
        [DllImport("pos_ad_dll.dll")] private static extern int clear_tare_stdcall();
        [DllImport("pos_ad_dll.dll")] private static extern int zero_stdcall();

        public static void TareScale(ref string retStr) { retStr = tare_stdcall() == 0 ? "" : "去皮失败"; }
        public static void ClearScale(ref string retStr) { retStr = clear_tare_stdcall() == 0 ? "" : "清皮失败"; }
        public static void ZeroScale(ref string retStr) { retStr = zero_stdcall() == 0 ? "" : "清零失败"; }
    }

    /// <summary>The scale's port: the lines received and not yet read.</summary>
    public class ScalePort
    {
        private readonly Queue<string> lines = new Queue<string>();
        public string PortName { get; set; }

        public string ReadLine()
        {
            lock (lines) return lines.Count > 0 ? lines.Dequeue() : "";
        }

        internal void Received(string line)
        {
            lock (lines) lines.Enqueue(line);
        }
    }

    public class JYScaleHelper
    {
        /// <summary>Each port that has a reader, with the helper open on it now (null while none is).</summary>
        private static readonly Dictionary<string, JYScaleHelper> openOn = new Dictionary<string, JYScaleHelper>();
        public ScalePort sp;
        public SerialDataReceivedEventHandler SerialDataReceivedEventHandler;

        public void InitSerialPort()
        {
            sp = new ScalePort { PortName = OperateIniFile.OperateIniFile.ReadIniData("Config", "ScalePort", "", ".\\pos.ini") };
        }

        private bool IsOpen
        {
            get { lock (openOn) return openOn.TryGetValue(sp.PortName, out JYScaleHelper helper) && helper == this; }
        }

        /// <summary>Hands each line read from the port to this helper's handler, until Close.</summary>
        public void Open()
        {
            lock (openOn)
            {
                if (openOn.TryGetValue(sp.PortName, out JYScaleHelper helper) && helper != null && helper != this)
                    throw new UnauthorizedAccessException("Access to the port '" + sp.PortName + "' is denied.");
                if (!openOn.ContainsKey(sp.PortName)) StartReader(sp.PortName);
                openOn[sp.PortName] = this;
            }
        }

        /// <summary>
        /// The port's one reader for the process: it hands each line to the helper open on the port
        /// then, and ends quietly when a read fails (the port gone), so the next Open starts another.
        /// </summary>
        private static void StartReader(string port)
        {
            FileStream stream = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            new Thread(() =>
            {
                StringBuilder line = new StringBuilder();
                byte[] buffer = new byte[256];
                try
                {
                    using (stream)
                    {
                        while (true)
                        {
                            int n = stream.Read(buffer, 0, buffer.Length);
                            if (n <= 0) { Thread.Sleep(50); continue; }
                            foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                            {
                                if (c != '\n') { line.Append(c); continue; }
                                JYScaleHelper helper;
                                lock (openOn) openOn.TryGetValue(port, out helper);
                                helper?.Received(line.ToString().TrimEnd('\r'));
                                line.Clear();
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    lock (openOn) openOn.Remove(port);
                }
            }) { IsBackground = true }.Start();
        }

        private void Received(string line)
        {
            sp.Received(line);
            if (IsOpen) SerialDataReceivedEventHandler?.Invoke(sp, null);
        }

        /// <summary>After Close, this helper takes no more of the port's lines.</summary>
        public void Close()
        {
            lock (openOn) if (IsOpen) openOn[sp.PortName] = null;
        }

        public void TareScale(ref string retStr) { retStr = Send("T"); }
        public void ClearScale(ref string retStr) { retStr = Send("C"); }
        public void ZeroScale(ref string retStr) { retStr = Send("Z"); }

        private string Send(string command)
        {
            using (FileStream stream = new FileStream(sp.PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                if (stream.CanSeek) stream.Seek(0, SeekOrigin.End);
                byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
            }
            return "";
        }
    }
}
