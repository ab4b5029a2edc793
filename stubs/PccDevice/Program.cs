// Stand-in for the PCC device, the controller that the card readers hang off. It is not the
// device: it checks each frame's check character and answers from a replies file, knowing
// nothing of the commands.
//
//   PccDevice PORT [REPLIES]
//
// Listens on 127.0.0.1:PORT only and serves one connection after another until it is ended.
// REPLIES is read anew for every frame: a line a reply, the start of a command, a tab, then
// "NAK" or the reply text, in which \xHH stands for the byte HH. The line with the longest start
// of the command wins; no file or no line gives ACK alone.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace CyriRio.Stubs
{
    static class PccDevice
    {
        const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;
        static readonly Encoding Bytes = Encoding.GetEncoding(28591);

        static void Main(string[] args)
        {
            int port = Convert.ToInt32(args[0]);
            string replies = args.Length > 1 ? args[1] : null;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("PCC stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream(), replies);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads frames, STX, command text, ETX and check character, until the client goes.
        /// Bytes outside a frame are skipped.
        /// </summary>
        static void Serve(Stream stream, string replies)
        {
            MemoryStream frame = new MemoryStream();
            bool etx = false;
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (frame.Length == 0 && b != STX)
                    continue;
                if (!etx)
                {
                    frame.WriteByte((byte)b);
                    etx = b == ETX;
                    continue;
                }
                byte[] bytes = frame.ToArray();
                string command = Bytes.GetString(bytes, 1, bytes.Length - 2);
                bool good = CheckDigit(bytes) == b;
                Console.WriteLine(Regex.Replace(command, "[\x00-\x1F]", m => "[" + ((int)m.Value[0]).ToString("X2") + "]") + (good ? "  (check right)" : "  (check WRONG)"));
                byte[] answer = good ? Reply(command, replies) : new byte[] { NAK };
                stream.Write(answer, 0, answer.Length);
                frame.SetLength(0);
                etx = false;
            }
        }

        static byte[] Reply(string command, string replies)
        {
            string best = null;
            int bestLength = -1;
            if (replies != null && File.Exists(replies))
            {
                foreach (string line in File.ReadAllLines(replies, Bytes))
                {
                    string[] fields = line.Split(new char[] { '\t' }, 2);
                    if (fields.Length == 2 && fields[0].Length > bestLength && command.StartsWith(fields[0], StringComparison.Ordinal))
                    {
                        best = fields[1];
                        bestLength = fields[0].Length;
                    }
                }
            }
            if (best == null)
                return new byte[] { ACK };
            if (best == "NAK")
                return new byte[] { NAK };
            string text = Regex.Replace(best, @"\\x([0-9A-Fa-f]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString());
            MemoryStream answer = new MemoryStream();
            answer.WriteByte(ACK);
            answer.WriteByte(STX);
            byte[] body = Bytes.GetBytes(text);
            answer.Write(body, 0, body.Length);
            answer.WriteByte(ETX);
            byte[] frame = answer.ToArray();
            answer.WriteByte(CheckDigit(frame, 1));
            return answer.ToArray();
        }

        /// <summary>
        /// The byte sum from STX through ETX, negated and cut to 7 bits.
        /// </summary>
        static byte CheckDigit(byte[] bytes, int start = 0)
        {
            int sum = 0;
            for (int i = start; i < bytes.Length; i++)
                sum += bytes[i];
            return (byte)(-sum & 0x7F);
        }
    }
}
