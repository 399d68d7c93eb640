/*
 * Wraps one Kafka connection that works as either a consumer or a producer, never both: whichever
 * Create method runs first claims the instance, and the other then fails. In producer mode,
 * SendMsg turns a string array into single-quoted JSON-like text and sends it as one message. In
 * consumer mode, StartGetMsg starts a background thread that reads each message as UTF-8 text.
 * ParseMsg does not use the connection; it turns JSON text into a dictionary, unwrapping an items
 * array first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using System.Threading;
using KafkaNet.Common;
using Common;

namespace AutoLine
{
    public class Kafka10PPM
    {
        string m_broker=string.Empty;
        string m_topic = string.Empty;

        KafkaNet.Consumer m_kafkaCon;
        KafkaNet.Producer m_kafkaPro;
        Thread m_readMsgThread;

        public bool CreateConsumer(string broker,string topic)
        {
            // If either client already exists, creation is blocked, so one instance serves one
            // role; a repeat call logs and returns false.
            if (m_kafkaCon != null || m_kafkaPro!=null)
            {
                LogFile.LogErr("Kafka接口:CreateConsumer失败：重复创建用途");
                return false;
            }
            m_broker = broker; m_topic = topic;
            // The broker string must be an absolute URI, otherwise the Uri constructor throws.
            var options = new KafkaNet.Model.KafkaOptions(new Uri(broker));
            KafkaNet.BrokerRouter router = new KafkaNet.BrokerRouter(options);
            m_kafkaCon = new KafkaNet.Consumer(new KafkaNet.Model.ConsumerOptions(topic, router));
            return true;
        }

        public bool CreateProducer(string broker, string topic)
        {
            if (m_kafkaPro != null|| m_kafkaCon!=null)
            {
                LogFile.LogErr("Kafka接口:CreateProducer失败：重复创建用途");
                return false;
            }
            m_broker = broker; m_topic = topic;
            var options = new KafkaNet.Model.KafkaOptions(new Uri(broker));
            KafkaNet.BrokerRouter router = new KafkaNet.BrokerRouter(options);
            m_kafkaPro = new KafkaNet.Producer(router);
            return true;
        }


        /// <param name="str">日志：size,resurce,plcaddress,plcvalue;转发错误：size,resurce,plcaddressAlert,plcvalueAlert,plcaddress,palcvalue;</param>
        public bool SendMsg(string[] str,int msgType)
        {
            bool isStrRight = false;
            string strJson = string.Empty;
            // Types 1 and 3 need exactly four fields and type 2 needs six; any other type or
            // length leaves isStrRight false.
            if (msgType == 1 || msgType == 3)//info级别
            {
                if (str.Length == 4)
                {
                    strJson = CreateLogOrRightJson(str);
                    isStrRight = true;
                }
            }
            else if(msgType==2)
            {
                if (str.Length == 6)
                {
                    strJson = CreateErrJson(str);
                    isStrRight = true;
                }
            }

            if (isStrRight==false||m_kafkaPro==null)
            {
                LogFile.LogErr("Kafka接口:SendMsg失败：实参值错误或者kafka发布者未创建。");
                return isStrRight;
            }

            // The message key is the current second of the minute, 0 to 59, as text.
            string timespan = DateTime.Now.Second.ToString();
            KafkaNet.Protocol.Message[] msgs = new KafkaNet.Protocol.Message[1] { new KafkaNet.Protocol.Message(strJson, timespan) };
            var sendMsg = m_kafkaPro.SendMessageAsync(m_topic, msgs);
            // Waits at most 10 milliseconds, then returns whether or not the send has finished;
            // the task's result is not checked.
            sendMsg.Wait(10);
            return isStrRight;
        }

        public bool StartGetMsg()
        {
            if (m_kafkaCon==null)
            {
                LogFile.LogErr("Kafka接口:StartGetMsg失败：kafka消费者未被创建。");
                return false;
            }
            // If a reader thread is still running, it is reused, so repeated calls never start a
            // second one.
            if (m_readMsgThread != null && m_readMsgThread.IsAlive)
                return true;
            m_readMsgThread = new Thread(new ParameterizedThreadStart(GetMsg));
            // A background thread does not keep the process alive on exit.
            m_readMsgThread.IsBackground = true;
            m_readMsgThread.Start(m_kafkaCon);
            return true;
        }

        void GetMsg(object consumer)
        {
            // Consume blocks and yields messages as they arrive; the decoded text stays local to
            // the loop.
            foreach (KafkaNet.Protocol.Message msg in (consumer as KafkaNet.Consumer).Consume())
            {
                string rev = msg.Value.ToUtf8String();
            }
        }

        public Dictionary<string, object> ParseMsg(string strMsg)
        {
            //for kafka의，返回的json中可能包含：“items:[{},{},{}]”格式。


            if (strMsg.Contains("\"items\":"))
            {
                // Keeps only the text between the first '[' and the last '}' before the last ']';
                // for example, {"items":[{"a":1}]} becomes {"a":1}.
                strMsg = strMsg.Substring(strMsg.IndexOf("[")+1);
                strMsg = strMsg.Substring(0, strMsg.LastIndexOf("]"));
                strMsg= strMsg.Substring(0, strMsg.LastIndexOf("}")+1);
            }

            Dictionary<string, object> dicstr = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(strMsg);
            return dicstr;
        }


        /// <summary>
        /// Fields are taken in array order: size, resource, address, value.
        /// </summary>
        string CreateLogOrRightJson(string[] str)
        {
            //{ 'size': '10', 'resrce': '127.0.0.1:502','plcAddress':'8.1.500','plcValue':'0'}
            return "{ 'size':'" + str[0] + "','resrce':'" + str[1] + "','plcAddress':'" + str[2] + "','plcValue':'" + str[3] + "'}";
        }

        /// <summary>
        /// The alert address and value come first, then the current address and value.
        /// </summary>
        string CreateErrJson(string[] str)
        {
            //{ 'size': '10', 'resrce': '127.0.0.1:502','plcAdreessAlert':'8.1.500','plcValueAlert':'0','plcAddress':'8.1.500','plcValue':'1'}
            return "{ 'size':'" + str[0] + "','resrce':'" + str[1] + "','plcAddressAlert':'" + str[2] + "','plcValueAlert':'" + str[3] + "','plcAddress':'" + str[4] + "','plcValue':'" + str[5] + "'}";
        }

    }
}
