// Stand-in for the DS_Connect client library, which was never shipped: a TCP client to the
// server (stubs/DS_Server). One message a line, its fields joined by '|':
//   to the server:   CODE|phone|pcCode   ACTIVATE|pcCode|phone   PHONE|pcCode|phone
//   from the server: CODE|code           ORDER|pcCode|orderNum   PHONE|OK
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DS_Connect
{
    /// <summary>
    /// Called for each line the server sends: its first field, then the others.
    /// </summary>
    public delegate void ReceiveMessage(string strCommand, string[] arrData);

    public class ConnectClient
    {
        /// <summary>
        /// Never null: before Connect it is an unconnected client.
        /// </summary>
        public TcpClient client = new TcpClient();

        public event ReceiveMessage event_ReceiveMessage;

        /// <summary>
        /// The PC code of the last code request, sent again with the activation.
        /// </summary>
        string strPCCode = string.Empty;

        /// <summary>
        /// Connects a fresh TcpClient to host:port and reads the server's lines on a background
        /// thread. Returns whether it connected.
        /// </summary>
        public bool Connect(string strHost, int iPort)
        {
            client = new TcpClient();
            client.Connect(strHost, iPort);
            TcpClient objClient = client;
            Thread objReader = new Thread(() => ReadLines(objClient));
            objReader.IsBackground = true;
            objReader.Start();
            return client.Connected;
        }

        public void Protocol_PCRequestPhoneCheckCode(string strPhone, string strPCCode)
        {
            this.strPCCode = strPCCode;
            Send("CODE", strPhone, strPCCode);
        }

        public void Protocol_PCActivate(string strPhone)
        {
            Send("ACTIVATE", strPCCode, strPhone);
        }

        public void Protocol_PCModifyPhoneNum(string strPCCode, string strPhone)
        {
            Send("PHONE", strPCCode, strPhone);
        }

        /// <summary>
        /// Sends nothing while not connected, as a client library that is not connected would.
        /// </summary>
        void Send(params string[] arrFields)
        {
            if (!client.Connected)
            {
                return;
            }
            byte[] arrLine = Encoding.UTF8.GetBytes(string.Join("|", arrFields) + "\n");
            client.GetStream().Write(arrLine, 0, arrLine.Length);
        }

        void ReadLines(TcpClient objClient)
        {
            try
            {
                StreamReader objReader = new StreamReader(objClient.GetStream(), Encoding.UTF8);
                string strLine;
                while ((strLine = objReader.ReadLine()) != null)
                {
                    string[] arrFields = strLine.Split('|');
                    string[] arrData = new string[arrFields.Length - 1];
                    Array.Copy(arrFields, 1, arrData, 0, arrData.Length);
                    if (event_ReceiveMessage != null)
                    {
                        event_ReceiveMessage(arrFields[0], arrData);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
