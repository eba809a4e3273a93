/*
 * Keeps one blocking TCP connection to the YF410 gateway and moves length-prefixed frames over it,
 * passing each body through CCM_Security. ConnectToYF410 parses the address, builds a new socket
 * with the timeouts from ConstValueInYFGW410IF and connects. SendDataToYF410 hands the payload to
 * EncryptionDataStream, puts a 4-byte length in front and sends it. BlockingRecvDataFromYF410
 * appends socket reads to dataRecved until GetWantedDataFromYF410 finds a whole frame, copies its
 * body into payload[0] and decrypts it, and callers then read Payload0. Every network method uses
 * the one socket field, so ConnectToYF410 must run before them and again after
 * ShutdownConnectToYF410 clears it.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommunicationMgr
    {
        /// <summary>
        /// Setting this only stores the text; ConnectToYF410 replaces both serverIP and serverPort
        /// with its own arguments before parsing them.
        /// </summary>
        public string ServerIP { set { serverIP = value; } }
        public string ServerPort { set { serverPort = value; } }
        public byte[] DataToSend { set { dataToSend = value; } }
        /// <summary>
        /// Holds the raw bytes as read from the socket, length prefix included; the decrypted body
        /// of the first frame is exposed separately through Payload0.
        /// </summary>
        public byte[] DataRecved { get { return dataRecved; } }
        /// <summary>
        /// Null until GetWantedDataFromYF410 has accepted a first frame; after that it holds the
        /// body of the most recent one.
        /// </summary>
        public byte[] Payload0 { get { return payload[0]; } }
        /// <summary>
        /// Sizes the payload array; GetWantedDataFromYF410 fills only slots 0 and 1, the second
        /// when two frames arrive packed in one read.
        /// </summary>
        private const int payloadNum = 5;

        private IPAddress YF410IP;
        private int YF410Port;
        private IPEndPoint YF410EndPoint;
        private IPEndPoint localEndPoint;
        private Socket socketSendReceive;
        private byte[] dataToSend;
        /// <summary>
        /// One CCM_Security instance serves both EncryptionDataStream and DecryptionDataStream for
        /// the life of this manager.
        /// </summary>
        private CCM_Security ccm_sec = new CCM_Security();

        private string serverIP = string.Empty;
        private string serverPort = string.Empty;
        /// <summary>
        /// Reused by every receive: each BlockingRecvDataFromYF410 call writes from index 0 again,
        /// so bytes past the current frame may be left from an earlier one. 600000 equals
        /// maxSizeOfRecvBuffer, the size of the temporary buffer copied into it.
        /// </summary>
        private byte[] dataRecved = new byte[600000];
        private byte[][] payload = new byte[payloadNum][];

        /// <summary>
        /// Applies the start-up limits to a freshly created socket: 60000 ms for sends and 30000 ms
        /// for receives. It always returns true.
        /// </summary>
        private bool TimeoutValueSet()
        {
            socketSendReceive.SendTimeout = ConstValueInYFGW410IF.maxOfSendTimeOut;
            socketSendReceive.ReceiveTimeout = ConstValueInYFGW410IF.maxOfRecvNormalTimeOut;
            return true;
        }

        /// <summary>
        /// Toggles the receive timeout between the normal 30000 ms and the long 360000 ms, and
        /// changes it only when it holds the other of those two values. After SetExtremeLongTimeOut
        /// the timeout is 2700000 ms, which matches neither test, so this method leaves it
        /// unchanged either way until a new ConnectToYF410 resets it.
        /// </summary>
        public void SetLongReceiveTimeOut(bool longTimeOut)
        {
            if (longTimeOut)
            {
                if (socketSendReceive.ReceiveTimeout == ConstValueInYFGW410IF.maxOfRecvNormalTimeOut)
                {
                    socketSendReceive.ReceiveTimeout = ConstValueInYFGW410IF.maxOfRecvLongTimeOut;
                }
            }
            else
            {
                if (socketSendReceive.ReceiveTimeout == ConstValueInYFGW410IF.maxOfRecvLongTimeOut)
                {
                    socketSendReceive.ReceiveTimeout = ConstValueInYFGW410IF.maxOfRecvNormalTimeOut;
                }
            }
        }

        /// <summary>
        /// Sets 2700000 ms (45 minutes) on the current socket; it lasts until ConnectToYF410
        /// replaces the socket.
        /// </summary>
        public void SetExtremeLongTimeOut()
        {
            socketSendReceive.ReceiveTimeout = ConstValueInYFGW410IF.maxOfRecvExtemeLongTimeOut;
        }

        /// <summary>
        /// Stores the address strings and turns them into YF410EndPoint. A malformed IP, a
        /// non-numeric port or a port outside the range IPEndPoint accepts is logged and gives
        /// false, so ConnectToYF410 can report Err_SetUpConnection before any socket exists.
        /// </summary>
        private bool ServerIPandPortSet(string ip, string port)
        {
            serverIP = ip;
            serverPort = port;
             
            try
            {
                // Create the IP end point
                YF410IP = IPAddress.Parse(serverIP);
                YF410Port = Convert.ToInt32(serverPort);         
                YF410EndPoint = new IPEndPoint(YF410IP, YF410Port);
                localEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 10000); 
            }
            catch (Exception ca_e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns Ret_OK once the TCP connection is up, or Err_SetUpConnection when the address
        /// cannot be parsed or the connect fails with a SocketException; other exception types are
        /// not caught here.
        /// </summary>
        public int ConnectToYF410(string ip, string port)
        {
            try
            {
                if (ServerIPandPortSet(ip, port) == false)
                    return ErrCode.Err_SetUpConnection;  
                
                // Creat the socket, connect to the GW
                socketSendReceive = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socketSendReceive.Blocking = true;
                // Set before Connect so the first Send and Receive on the new socket already use
                // the 60 s and 30 s limits; timeouts changed on an earlier socket do not carry
                // over.
                TimeoutValueSet();
               
                socketSendReceive.Connect(YF410EndPoint);

                //For debug
                Logger.Putlog("CommuicationMgr Function: ConnectToYF410()  Connect success!", LogLevel.ToolError);
                
            }
            catch (SocketException)
            {
                return ErrCode.Err_SetUpConnection;
            }

            return ErrCode.Ret_OK;
        }

        // the payload may not contain all the data information
        public int SendDataToYF410( byte[] payloadToSend )
        {
            // A null payload returns Err_SendDataToYFGW410 without touching the socket.
            if (payloadToSend != null)
            {
                try
                {
                    // Encryption runs on payloadToSend before framing, so the frame carries the
                    // array as it stands after that call, and the length prefix counts those
                    // bytes.
                    EncryptionDataStream(payloadToSend);

                    // Frame layout is 4 length bytes, then the body. A 10-byte payload gives a
                    // 14-byte frame starting 0A 00 00 00 on a little-endian host, followed by the
                    // 10 payload bytes.
                    byte[] dataToSendByte = new byte[payloadToSend.Length + 4]; //New coding format
                    uint payLoadLenth = (uint)payloadToSend.Length;
                    // BitConverter writes in the host's byte order; on little-endian machines this
                    // matches the little-endian read BytesToUint does on received frames.
                    byte[] PayLoadLenArray = BitConverter.GetBytes(payLoadLenth); //Length converto byte
                    
                    Array.Copy(PayLoadLenArray, 0, dataToSendByte, 0, 4);
                    Array.Copy(payloadToSend, 0, dataToSendByte, 4, payloadToSend.Length);
                    //The payload data format: USINT[Buffer] Indicates the structure (for all commands) or number of bytes of user data 
                    dataToSend = dataToSendByte;

                    // A blocking send bounded by the 60000 ms SendTimeout; a timeout or broken
                    // connection arrives as a SocketException below.
                    socketSendReceive.Send(dataToSend);
                }
                catch (SocketException e)
                {
                    // Every case ends in Err_SendDataToYFGW410; the code only decides whether an
                    // extra log line is written, which happens for 10061 alone.
                    switch (e.ErrorCode)
                    {
                        case 10061: //actively rejected, so the TCP connection failed
                            Logger.Putlog("Server Error!", LogLevel.ToolError);
                            break;
                        case 10053: //Software connection abort
                            break;
                        case 10057: //TCP can not send and recv because not connected
                            break;
                        case 10058:
                            break;
                        case 10059: //A file handle has been placed on the limit
                            break;
                        case 10060: // TCP connection overtime
                            break;
                    }

                    return ErrCode.Err_SendDataToYFGW410;
                }
                catch (Exception ca_e)
                {
                    Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                    Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                    Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
                    return ErrCode.Err_SendDataToYFGW410;
                }
                return ErrCode.Ret_OK;
            }
            return ErrCode.Err_SendDataToYFGW410;
        }

        // shutdown and close the socket
        public int ShutdownConnectToYF410()
        {
            // With no socket, or on a second call, nothing happens and Ret_OK is returned because
            // of the null check.
            try
            {
                if (socketSendReceive != null )
                {
                    // Shutdown is attempted only on a connected socket, since Shutdown on an
                    // unconnected one throws a SocketException.
                    if (socketSendReceive.Connected == true)
                    {
                        Logger.Putlog("socket Shutdown operation " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                        socketSendReceive.Shutdown(SocketShutdown.Both);
                    }
                    Logger.Putlog("socket close operation " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                    socketSendReceive.Close();

                    // Clearing the field means any later send, receive or timeout call needs a
                    // fresh ConnectToYF410.
                    socketSendReceive = null;
                }
            }
            catch (SocketException e)
            {
                Logger.Putlog(e.Message + "\n" + e.SocketErrorCode + ":" + e.ErrorCode, LogLevel.ToolError);
                socketSendReceive.Close();
                socketSendReceive = null;
            	return ErrCode.Err_CloseConnection;
            }

            return ErrCode.Ret_OK;
        }

        /// <summary>
        /// Tries to cut whole frames out of the first dataLength bytes of packetdata. It returns
        /// Ret_OK with payload[0], and payload[1] for two packed frames, filled and decrypted. It
        /// returns Err_RecvDataFromYFGW410 when the data so far falls short, which
        /// BlockingRecvDataFromYF410 takes as a cue to read more.
        /// </summary>
        private int GetWantedDataFromYF410( byte[] packetdata, int dataLength)
        {
            try
            {
                // With fewer than 4 bytes even the length prefix is incomplete.
                if ((dataLength >= 4))
                {
                    // The body length is read little-endian from bytes 0 to 3.
                    UInt32 payloadLength = YFGW410IFCommonlAlgorithm.BytesToUint(packetdata, 0);
                    //less than one packet
                    if ((dataLength - 4) < payloadLength)
                    {
                        return ErrCode.Err_RecvDataFromYFGW410;
                    }
                    // payload[0] is replaced here, before the packed-frame checks below, so a
                    // later Err return can still leave it holding new bytes.
                    payload[0] = new byte[payloadLength];
                    if ((dataLength - 4) != payloadLength)
                    {
                        //  (dataLength - 4) > payloadLength) information contain more than one packet
                        //  (dataLength - 4) < payloadLength) information less than one packet            
                        //for packages are packaged together
                        if ((dataLength - 4) > payloadLength)
                        {
                            // Packed case traced: dataLength 20 with a first length of 10 gives 16
                            // > 10, so bytes 4 to 13 go to payload[0]. Since 20 - 10 = 10 > 4, the
                            // second length is read at offset 14 and must be at most 20 - 4 - 10 -
                            // 4 = 2, the bytes 18 and 19 that go to payload[1].
                            Array.Copy(packetdata, 4, payload[0], 0, payloadLength);

                            // With no room for a second 4-byte length after the first frame, the
                            // packed data is reported as incomplete.
                            if ((dataLength - payloadLength) > 4)
                            {
                                UInt32 payloadLength1 = YFGW410IFCommonlAlgorithm.BytesToUint(packetdata, (int)payloadLength + 4);

                                if ((dataLength - 4 - payloadLength - 4) < payloadLength1)
                                {
                                    return ErrCode.Err_RecvDataFromYFGW410;
                                }

                                payload[1] = new byte[payloadLength1];

                                Array.Copy(packetdata, 4 + payloadLength + 4, payload[1], 0, payloadLength1);

                                // Each body is decrypted separately, in frame order; Payload0
                                // exposes only the first.
                                DecryptionDataStream(payload[0]);
                                DecryptionDataStream(payload[1]);
                                return ErrCode.Ret_OK;

                            }
                            else
                            {
                                return ErrCode.Err_RecvDataFromYFGW410;
                            }
                        }
                        //less than one packet
                        else if ((dataLength - 4) < payloadLength)
                        {
                            return ErrCode.Err_RecvDataFromYFGW410;
                        }
                    }
                    // Reached only when the bytes after the prefix match the length exactly; for
                    // example dataLength 14 with a length of 10 copies 10 bytes.
                    Array.Copy(packetdata, 4, payload[0], 0, dataLength - 4);

                    DecryptionDataStream(payload[0]);
                    return ErrCode.Ret_OK;
                }
                else
                {
                    return ErrCode.Err_RecvDataFromYFGW410;
                }
            }
            catch (Exception ca_e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
                return ErrCode.Err_RecvDataFromYFGW410;
            }
        }

        /// <summary>
        /// Reads until one whole frame has arrived or the peer closes. Ret_OK means Payload0 holds
        /// the decrypted body; Err_RecvDataTimeOut means a single read waited longer than the
        /// current ReceiveTimeout; other failures give Err_RecvDataFromYFGW410.
        /// </summary>
        public int BlockingRecvDataFromYF410()
        {
            try
            {
                // recieve tcp data on a blocking way
                byte[] tempdataRecved = new byte[ConstValueInYFGW410IF.maxSizeOfRecvBuffer];
                int recvReturn = 0;
                // Counts the bytes gathered so far in dataRecved during this call.
                int positionForRecvedData = 0;

                do
                {
                    // One read may bring only part of a frame, or more than one frame.
                    recvReturn = socketSendReceive.Receive(tempdataRecved, tempdataRecved.Length, SocketFlags.None);

                    // Reads are appended after earlier ones, and the whole accumulated buffer is
                    // parsed again from index 0 on every pass.
                    Array.Copy(tempdataRecved, 0, dataRecved, positionForRecvedData, recvReturn);
                    positionForRecvedData += recvReturn;

                    if (recvReturn == 0)
                    {
                        //TCP connect breakdown or closed by other actively
                        break;
                    }
                    else if (GetWantedDataFromYF410(dataRecved, positionForRecvedData) != ErrCode.Err_RecvDataFromYFGW410)
                    {
                        return ErrCode.Ret_OK;
                    }
                }while(recvReturn >= 0);
            }
            catch (SocketException e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(e.Message + "\n" + e.SocketErrorCode + ":" + e.ErrorCode, LogLevel.ToolError);
                // 10060 is the only code mapped to Err_RecvDataTimeOut, so callers can tell a read
                // timeout from other socket failures.
                switch (e.ErrorCode)
                {
                    case 10060: // TCP connection overtime
                        return ErrCode.Err_RecvDataTimeOut;
                    case 10061: //actively rejected, so the TCP connection failed
                        Logger.Putlog("Server Error!", LogLevel.ToolError);
                        break;
                    case 10053: //Software connection abort
                        break;
                    case 10057: //TCP can not send and recv because not connected
                        break;
                    case 10058:
                        break;
                    case 10059: //A file handle has been placed on the limit
                        break;
                }
                return ErrCode.Err_RecvDataFromYFGW410;
            }
            catch (Exception ca_e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
                return ErrCode.Err_RecvDataFromYFGW410;
            }
            // The loop only ends when the connection closed before a whole packet arrived
            return ErrCode.Err_RecvDataFromYFGW410;
        }

        // Encrypt FWMC data stream
        public int EncryptionDataStream(byte[] dataStream)
        {
            // Hands the whole array and its length to CCM_Security; this method itself always
            // returns Ret_OK.
            ccm_sec.EncryptPayload(dataStream, (uint)dataStream.Length);
            return ErrCode.Ret_OK;
        }

        // Decrypt FWMC data stream
        public int DecryptionDataStream(byte[] dataStream)
        {
            // Called on each frame body once it is cut out; like EncryptionDataStream it always
            // returns Ret_OK.
            ccm_sec.DecryptPayload(dataStream, (uint)dataStream.Length);
            return ErrCode.Ret_OK;
        }
    }
}
