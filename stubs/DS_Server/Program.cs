// Stand-in for the product's server, which was never shipped: listens on 127.0.0.1 at the port
// given as its argument (9099 by default) and answers the lines of stubs/DS_Connect:
//   CODE|phone|pcCode      -> CODE|<fresh random 6-digit code>, printed as the phone would show it
//   ACTIVATE|pcCode|phone  -> ORDER|pcCode|<new order number>
//   PHONE|pcCode|phone     -> PHONE|OK
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DS_Server
{
    class Program
    {
        static readonly Random objRandom = new Random();
        static int iOrderCount = 0;

        static void Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 9099;
            TcpListener objListener = new TcpListener(IPAddress.Loopback, iPort);
            objListener.Start();
            Console.WriteLine("DS_Server listening on 127.0.0.1:{0}", iPort);
            while (true)
            {
                TcpClient objClient = objListener.AcceptTcpClient();
                Thread objThread = new Thread(() => Serve(objClient));
                objThread.IsBackground = true;
                objThread.Start();
            }
        }

        static void Serve(TcpClient objClient)
        {
            using (objClient)
            {
                try
                {
                    StreamReader objReader = new StreamReader(objClient.GetStream(), Encoding.UTF8);
                    StreamWriter objWriter = new StreamWriter(objClient.GetStream(), new UTF8Encoding(false));
                    objWriter.AutoFlush = true;
                    string strLine;
                    while ((strLine = objReader.ReadLine()) != null)
                    {
                        objWriter.Write(Answer(strLine.Split('|')) + "\n");
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static string Answer(string[] arrFields)
        {
            switch (arrFields[0])
            {
                case "CODE":
                    string strCode;
                    lock (objRandom)
                    {
                        strCode = objRandom.Next(0, 1000000).ToString("D6");
                    }
                    Console.WriteLine("code for {0}: {1}", arrFields.Length > 1 ? arrFields[1] : "", strCode);
                    return "CODE|" + strCode;
                case "ACTIVATE":
                    string strOrderNum = DateTime.Now.ToString("yyyyMMddHHmmss") + Interlocked.Increment(ref iOrderCount).ToString("D4");
                    Console.WriteLine("activated {0} for {1}: order {2}", arrFields.Length > 1 ? arrFields[1] : "", arrFields.Length > 2 ? arrFields[2] : "", strOrderNum);
                    return "ORDER|" + (arrFields.Length > 1 ? arrFields[1] : "") + "|" + strOrderNum;
                case "PHONE":
                    Console.WriteLine("phone of {0} is now {1}", arrFields.Length > 1 ? arrFields[1] : "", arrFields.Length > 2 ? arrFields[2] : "");
                    return "PHONE|OK";
                default:
                    return "ERROR|unknown command";
            }
        }
    }
}
