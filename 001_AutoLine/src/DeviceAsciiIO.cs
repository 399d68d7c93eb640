/*
 * Wraps a serial port for a scanner-style device that speaks ASCII: callers open the port,
 * optionally run Init, then use TriggerReadCode or WriteAndRead for command and reply exchanges.
 * WriteAndRead holds syncLock while it drains stale input, writes and then polls Read, so
 * exchanges from different threads do not interleave. Read decides when a reply is complete by one
 * of three rules chosen from shared state: an end marker (EndString), a header that a derived
 * class turns into a total length, or the input going quiet between two polls. All bytes pass
 * through the private SerialIO wrapper, which encodes and decodes ASCII.
 */
using System;
using System.Text;
using System.Data;
using System.IO.Ports;
using System.Threading;
using Common;

namespace AutoLine
{
    public class DeviceAsciiIO
    {
        /// <summary>
        /// Mode flags kept in step by the HeaderLength and EndString setters; Read checks hasEnd
        /// first, so an end marker wins over a header.
        /// </summary>
        private bool hasHead = false;
        private bool hasEnd = false;
        private readonly string cmdOn = "\x16\x54\x0D"; // 触发扫描
        private readonly string cmdOff = "\x16\x55\x0D"; // 取消触发扫描
        /// <summary>
        /// Line terminator used as the end marker after Init succeeds and to trim the scanned code
        /// in TriggerReadCode.
        /// </summary>
        private readonly string endFlag = "\r";
        /// <summary>
        /// The default of -1 leaves header mode off; only values above zero turn it on.
        /// </summary>
        private int _headerLength = -1;
        protected int HeaderLength
        {
            get { return _headerLength; }
            set
            {
                _headerLength = value;
                hasHead = value > 0;
            }
        }
        /// <summary>
        /// Empty by default, so until Init or a caller sets it, Read falls back to header or idle
        /// detection.
        /// </summary>
        private string endString = "";
        public string EndString
        {
            get { return endString; }
            set
            {
                endString = value;
                hasEnd = value != string.Empty;
            }
        }
        private SerialIO commonAsciiIO = null;


        public readonly object syncLock = new object(); // 用于确保每次同时只操作一个任务

        /// <summary>
        /// Defaults to 115200 baud, 8 data bits, no parity and one stop bit; the port is not opened
        /// here.
        /// </summary>
        public DeviceAsciiIO(string serialPortName)
        {
            LogFile.LogHit("new DeviceAsciiIO 对象开始.");
            SerialIO sp = new SerialIO(serialPortName, 115200, 8, Parity.None, StopBits.One);
            commonAsciiIO = sp;
        }
        public DeviceAsciiIO(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            SerialIO sp = new SerialIO(portName, baudRate, dataBits, parity, stopBits);
            commonAsciiIO = sp;
        }
        /// <summary>
        /// Returns true at once if the port is already open, so the repeated calls from Init and
        /// TriggerReadCode cost nothing extra.
        /// </summary>
        public bool Open()
        {
            lock (syncLock)
            {
                return commonAsciiIO.Open();
            }
        }

        /// <summary>
        /// 初始化设备
        /// </summary>
        public bool Init()
        {
            if (!Open())
            {
                LogFile.LogHit("打开端口连接失败!!!");

                return false;
            }
            try
            {
                // A temporary end marker of '.' lets Read stop as soon as the reply to the setup
                // command ends; 200 polls of 10 ms give about two seconds.
                EndString = ".";
                string data = this.WriteAndRead("\x16\x4D\x0D" + "VSUFCR" + ".", 200, 10);
                if (data == "VSUFCR" + '\u0006' + ".")
                {
                    EndString = endFlag;
                    return true;
                }
                else
                {
                    // Any other reply closes the port, and EndString stays '.'.
                    Close();
                    return false;
                }
            }
            catch (Exception err)
            {
                // A TimeoutException from Read lands here, as does any serial error; the port is
                // closed before reporting failure.
                Close();
                LogFile.LogErr(string.Format("<==Init()连接扫码枪初始化失败,异常消息：{0}", err.Message));
                return false;
            }
        }

        /// <summary>
        /// 写入读取任务
        /// </summary>
        /// <param name="data">写入的string</param>
        /// <param name="timeOut">等待超时次数(不大于0表示无限等,每次间隔step毫秒)</param>
        /// <param name="step">线程休眠时间(等待接收时间的阀值)</param>
        /// <returns>读取到的string</returns>
        public string WriteAndRead(string data, int timeOut = -1, int step = 10)
        {
            // Stays empty when Write fails, in which case no read is attempted and the caller gets
            // an empty string.
            string read = "";
            lock (syncLock)
            {
                //串口已经有数据了：多余的数据 读取并丢弃
                if (commonAsciiIO.LenToRead() != 0)
                {
                    // Drains bytes left over from earlier traffic so they are not taken as part of
                    // this reply; they are only logged.
                    string waste = commonAsciiIO.Read(commonAsciiIO.LenToRead());
                    waste = "多余的字符:\"" + waste + "\"";
                    LogFile.LogHit(waste);
                }
                // 写入
                if (this.Write(data))
                {
                    // 读取
                    read = this.Read(timeOut, step);
                }
            }

            return read;
        }

        /// <summary>
        /// 写入
        /// </summary>
        public bool Write(string data)
        {
            try
            {
                commonAsciiIO.Write(data);
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("<==Write()写入内容失败,异常消息：{0}", err.Message));
                return false;
            }
        }

        /// <summary>
        /// 读取串口的指令
        /// </summary>
        /// <param name="step">两次获取数据间隔</param>
        /// <param name="timeOut">操作超时次数(每次间隔step毫秒)</param>
        public string Read(int timeOut = -1,int step=10)
        {
            string data = "";
            bool wait = true;
            int timerTickCount = 0;
            // Buffer length seen on the previous poll, used for idle detection.
            int waitingTickCount = 0;
            // Total reply length from GetHeaderAndWaitBody; -1 means the header has not been
            // parsed yet.
            int surpluspik = -1;
            while (wait)
            {

                // Sleeps before every poll, so even an immediate reply costs at least one step.
                Thread.Sleep(step);
                if (timeOut > 0)
                {
                    timerTickCount++;
                    // With timeOut 3 and step 10 the loop polls three times and breaks on the
                    // fourth wake-up, about 40 ms after the first sleep; a timeOut of zero or less
                    // never breaks here.
                    if (timerTickCount > timeOut)
                    {
                        break;
                    }
                }
                if (commonAsciiIO.LenToRead() > 0)
                {
                    // Every character already waiting is taken in one poll.
                    data += commonAsciiIO.Read(commonAsciiIO.LenToRead());
                }
                if (hasEnd)
                {
                    if (data.Length > 0)
                    {
                        // The whole buffer is searched on each poll, so a marker split across two
                        // reads is still found; bytes after the marker are returned too.
                        wait = data.IndexOf(endString) < 0;
                    }
                }
                else
                {
                    if (hasHead)
                    {
                        if (data.Length >= HeaderLength && surpluspik < 0)
                        {
                            // Only the first HeaderLength characters are passed; the base
                            // implementation throws, so header mode needs a derived override. The
                            // continue skips the length check until the next poll.
                            surpluspik = GetHeaderAndWaitBody(data.Substring(0, HeaderLength));
                            continue;
                        }
                        // Stops once the buffer reaches the length returned for the header, e.g. a
                        // header giving 20 ends the read at 20 or more characters.
                        if (surpluspik >= 0 && data.Length >= surpluspik && data.Length > 0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Ends after the first poll that brings no new characters, e.g. lengths 5,
                        // 12, 12 stop with 12; before any data arrives only the timeout can end
                        // the loop.
                        if (data.Length > 0)
                        {
                            if (waitingTickCount == data.Length)    // 传送过来的数据中断即终止
                            {
                                break;
                            }
                            waitingTickCount = data.Length;
                        }
                    }
                }
            }
            // A partial reply is returned as is after a timeout; only an empty buffer becomes a
            // TimeoutException, which WriteAndRead passes on to its caller.
            if (data == "")
            {
                LogFile.LogErr("<==Read()读取失败,等待响应超时!!!");
                throw new TimeoutException("等待响应超时。");
            }
            return data;
        }

        /// <summary>
        /// 触发设备读码
        /// </summary>
        /// <param name="timeOut">超时时间1-30</param>
        /// <param name="code">扫描出来的码</param>
        /// <returns>是否读到数据</returns>
        public bool TriggerReadCode(int timeOut, out string code)
        {
            code = string.Empty;
            // Seconds 1 to 30 become polls of 100 ms, e.g. 5 becomes 50 polls; anything outside
            // the range becomes 300 polls, about 30 seconds.
            if (timeOut < 1 || timeOut > 30)
            {
                timeOut = 300;
            }
            else
            {
                timeOut *= 10;
            }

            try
            {
                if (Open())
                {
                    string data = WriteAndRead(cmdOn, timeOut, 100);
                    if (data.Length > 0)
                    {
                        // If the carriage return appears after the first character, the final
                        // character is cut before trimming, e.g. "ABC\r" gives "ABC"; otherwise
                        // the whole reply is trimmed.
                        int index = data.IndexOf(endFlag);
                        if (index > 0)
                        {
                            code = data.Substring(0, data.Length - 1).Trim();
                        }
                        else
                        {
                            code = data.Substring(0).Trim();
                        }
                        return true;
                    }
                    else
                    {
                        // Reached when WriteAndRead returns empty, which happens when its write
                        // fails; the cancel command is sent so the device stops scanning.
                        Write(cmdOff);
                        return false;
                    }
                }
                else return false;
            }
            catch (Exception err)
            {
                // A read timeout ends here: scanning is cancelled, then the port is closed, so the
                // next call reopens it through Open.
                LogFile.LogErr(string.Format("<==TriggerReadCode()触发扫码失败,异常消息:{0}", err.Message));
                code = string.Empty;
                Write(cmdOff);
                Close();
                return false;
            }
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Close()
        {
            lock (syncLock)
            {
                commonAsciiIO.Close();
            }
        }

        /// <summary>
        /// Derived classes override this to turn the first HeaderLength characters into the total
        /// reply length Read waits for; a negative result makes Read parse the header again on the
        /// next poll.
        /// </summary>
        protected virtual int GetHeaderAndWaitBody(string header)
        {
            throw new NotImplementedException();
        }

        //内部串口封装类
        private class SerialIO
        {
            private SerialPort _serialPort;
            /// <summary>
            /// Only configures the port; opening happens in Open.
            /// </summary>
            public SerialIO(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
            {
                _serialPort = new SerialPort();
                _serialPort.PortName = portName;
                _serialPort.BaudRate = baudRate;
                _serialPort.DataBits = dataBits;
                _serialPort.Parity = parity;
                _serialPort.StopBits = stopBits;
            }

            public void Close()
            {
                // Errors on close are logged and swallowed, so Close does not throw to its
                // callers.
                try { _serialPort.Close(); }
                catch (Exception err)
                {

                    LogFile.LogErr(string.Format("<==Close()关闭失败,异常消息:{0}", err.Message));
                }
            }

            public int LenToRead()
            {
                return _serialPort.BytesToRead;
            }
            public bool Open()
            {
                if (_serialPort.IsOpen) return true;
                try { _serialPort.Open(); return true; }
                catch (Exception err)
                {

                    LogFile.LogErr(string.Format("<==Open()打开失败,异常消息:{0}", err.Message));
                }
                return false;
            }
            
            /// <summary>
            /// Bytes are decoded as ASCII, so values above 127 become '?'.
            /// </summary>
            public string Read(int length)
            {
                byte[] r = new byte[length];
                _serialPort.Read(r, 0, length);
                return Encoding.ASCII.GetString(r);
            }
            
            public void Write(string data)
            {
                // Characters outside ASCII are encoded as '?' before writing.
                Byte[] b = Encoding.ASCII.GetBytes(data);
                _serialPort.Write(b, 0, b.Length);
            }
        }
    }
}
