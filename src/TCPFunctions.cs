/*
 * Static helpers for a TCP client: ConnectSocket opens an IPv4 stream connection to port 8080 at a
 * given address, and the send and receive helpers then work on the returned socket. Every helper
 * catches its exceptions and signals failure through its return value (null, false, an empty
 * string or zero) instead of throwing. Text goes over the wire as ASCII, while the byte variants
 * pass raw buffers through unchanged.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace KCF600
{
    class TCPFunctions
    {
        public static Socket ConnectSocket(string svrIPAddr)
        {
            Socket s = null;
            // The port is fixed; only the address comes from the caller.
            int port = 8080;

            try
            {
                // IPAddress.Parse throws on text that is not an IP address, and the catch turns
                // that into a null result.
                IPAddress ipAddr = IPAddress.Parse(svrIPAddr);
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IAsyncResult result = s.BeginConnect(ipAddr, port, null, null);

                // Waits at most 5000 ms; the result of WaitOne is ignored and Connected alone
                // decides, so a server that answers late yields null.
                result.AsyncWaitHandle.WaitOne(5000, true);

                if (s.Connected)
                {
                    return s;
                }
                else
                {
                    s.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                s?.Close();
                return null;
            }
        }

        public static Boolean SocketSend(Socket s, String msg)
        {
            Byte[] bytesSent = new Byte[255];

            try
            {
                // Characters outside ASCII are encoded as '?', so the bytes sent can differ from
                // msg; a null msg throws here and returns false.
                bytesSent = Encoding.ASCII.GetBytes(msg);

                if (s == null)
                {
                    return false;
                }

                // A send blocked longer than 2000 ms throws, and the method returns false.
                s.SendTimeout = 2000;
                // Blocks until send returns.
                s.Send(bytesSent, bytesSent.Length, 0);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static Boolean SocketByteSend(Socket s, byte[] msg)
        {
            Byte[] bytesSent = new Byte[255];

            try
            {
                bytesSent = msg;

                if (s == null)
                {
                    return false;
                }

                s.SendTimeout = 2000;
                // Blocks until send returns.
                s.Send(bytesSent, bytesSent.Length, 0);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static String SocketReceive(Socket s)
        {
            Byte[] bytesReceived = new Byte[256];
            int bytes = 0;
            String page = String.Empty;

            try
            {
                if (s == null)
                {
                    return "";
                }
                // The body runs exactly once, so one call reads at most 256 bytes; a longer reply
                // needs repeated calls.
                do
                {
                    // If nothing arrives within 1000 ms, Receive throws and an empty string comes
                    // back, the same result as a closed connection where Receive returns 0.
                    s.ReceiveTimeout = 1000;
                    bytes = s.Receive(bytesReceived, SocketFlags.None);
                    page += Encoding.ASCII.GetString(bytesReceived, 0, bytes);
                } while (false);
                return (page);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static int SocketByteReceive(Socket s, byte[] bytesReceived)
        {
            int bytes = 0;

            try
            {
                if (s == null)
                {
                    return 0;
                }
                do
                {
                    s.ReceiveTimeout = 1000;
                    // Reads up to bytesReceived.Length bytes; a result of 0 can mean a null
                    // socket, a timeout, an error or a closed peer, and callers cannot tell these
                    // apart.
                    bytes = s.Receive(bytesReceived, SocketFlags.None);
                } while (false);
                return (bytes);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
