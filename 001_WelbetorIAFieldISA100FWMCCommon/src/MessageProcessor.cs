/*
 * Drives a request/response exchange with a YFGW410 gateway over a CommunicationMgr connection.
 * Outgoing frames are three header bytes (transaction ID, operation type, operation code) followed
 * by a marshaled struct or raw bytes. Replies have a six-byte header: echoed transaction ID,
 * result code, and a four-byte body length. Each public call encodes a request into payloadToSend,
 * sends it, and blocks for the reply in communicator.Payload0. The reply is then checked and
 * decoded, into a caller's struct or into fields such as logs and uploadStart. Files and images
 * larger than one block are moved in numbered 100000-byte blocks plus a shorter final block, and a
 * failed exchange clears isConnectionOK so the next send reconnects and logs in again first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class MessageProcessor
    {
        #region
        /// <summary>
        /// Bytes of file data per FileDownloadData block in DownloadFile; the block index prefix
        /// adds 4 more bytes to each request body.
        /// </summary>
        const UInt32 blockDownloadSize = 100000;
        /// <summary>
        /// Bytes of image data per block in WriteImage and ReadImage; the final block carries the
        /// remainder, for example 50000 bytes of a 250000-byte image.
        /// </summary>
        const UInt32 imageReadWriteSize = 100000;
        /// <summary>
        /// Address and port kept by ConnectToYFGW410Server so ReconectToYFGW410Server can reopen
        /// the same connection without the caller passing them again.
        /// </summary>
        public struct YFGW410ServerInfo
        {
            public string serverIP;
            public string serverPort;
        }
        #endregion
        #region

        /// <summary>
        /// ID of the most recent request. Replies are matched against it by TransactionIDJudge, so
        /// it must not change between building a frame and decoding its reply.
        /// </summary>
        byte transactionID = 1;
        /// <summary>
        /// Last frame built by EncapsulatePayload; each send path builds into it and then passes it
        /// to the communicator, so building and sending must stay back to back.
        /// </summary>
        public byte[] payloadToSend;
        private YFGW410ServerInfo serverInfo = new YFGW410ServerInfo();

        /// <summary>
        /// Operation type and code of the last encoded request. The decoders rely on them to know
        /// how to read the reply body, because the reply header does not repeat them.
        /// </summary>
        private byte opTypeTo410;
        private byte opCodeTo410;

        public CommunicationMgr communicator;

        /// <summary>
        /// Filled only by the parameterless DecapsulatePayload when a log-read reply arrives; a
        /// reply with zero records leaves an empty array.
        /// </summary>
        public LogReadDataPara.Log[] logs;
        public LogReadResponsePara logRes;

        
        /// <summary>
        /// Reused request and reply buffers. The ones declared as object can be passed as ref
        /// object to DecapsulatePayload, which replaces them with the freshly decoded struct.
        /// </summary>
        public UploadData uploadData = new UploadData();
        public object uploadStart = new UploadStart();
        public DownloadStart downloadStart = new DownloadStart();
        public ReadImageStatusPara readImageStatus = new ReadImageStatusPara();
        public object readImageStatusResponse = new ReadImageStatusResponse();
        public ReadImageBinaryPara readImageBinary = new ReadImageBinaryPara();
        public WriteImageStatusPara writeImageStatus = new WriteImageStatusPara();
        public WriteImageBinaryPara writeImageBinary = new WriteImageBinaryPara();
        public UserLogin userLogin = new UserLogin();
        /// <summary>
        /// Receives the reply to the automatic login that ReconectToYFGW410Server sends after
        /// reconnecting.
        /// </summary>
        public object group = new Group();


        /// <summary>
        /// Only creates the communicator; no connection is opened until ConnectToYFGW410Server or
        /// the first send triggers a reconnect.
        /// </summary>
        public MessageProcessor()
        {
            communicator = new CommunicationMgr();
        }

        public byte[] PayloadToSend
        {
            get { return payloadToSend; }
        }
        #endregion

        #region
        /// <summary>
        /// Counts 1..255 and wraps from 255 back to 1, so 0 is never issued; the first call returns
        /// 2 because the field starts at 1.
        /// </summary>
        private byte NewTransactionID()
        {
            if (transactionID < 255)
            {
                transactionID++;
            }
            else
            {
                transactionID = 1;
            }

            return transactionID;
        }

        /// <summary>
        /// Builds [transID, opType, opCode, body...] into payloadToSend. A null body gives a bare
        /// three-byte frame. It also records opType/opCode for the decoders, so it must run before
        /// the matching reply is decapsulated.
        /// </summary>
        private void EncapsulatePayload(byte transID, byte opType, byte opCode, byte[] payloadData)
        {
            try
            {
                if (payloadData != null)
                {
                    byte[] payloadToSend = new byte[payloadData.Length + 3];
                    payloadToSend[0] = transID;
                    payloadToSend[1] = opType;
                    payloadToSend[2] = opCode;
                    Array.Copy(payloadData, 0, payloadToSend, 3, payloadData.Length);
                    this.payloadToSend = payloadToSend;
                }
                else
                {
                    byte[] payloadToSend = new byte[3];
                    payloadToSend[0] = transID;
                    payloadToSend[1] = opType;
                    payloadToSend[2] = opCode;
                    this.payloadToSend = payloadToSend;
                }
                GetCurrentPayloadOpInfo(opType, opCode);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Error Happened: " + ex.Message, LogLevel.ERROR);
            }
        }

        private void GetCurrentPayloadOpInfo(byte opType, byte opCode)
        {
            opTypeTo410 = opType;
            opCodeTo410 = opCode;
        }

        /// <summary>
        /// True only when the reply echoes the ID issued by the latest NewTransactionID call; a
        /// reply to any earlier request is rejected.
        /// </summary>
        private bool TransactionIDJudge(byte transID)
        {
            if (transactionID == transID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decodes a reply whose body is one struct. Steps: check the transaction ID, map the
        /// result code, then require the four-byte length at offset 2 to equal the body length. The
        /// body must also match the marshaled size of destinationStruct's current value before it
        /// is copied to unmanaged memory and converted. Example: a 26-byte reply with length field
        /// 20 and a 20-byte target struct decodes. The same reply fails if the target struct
        /// marshals to 24 bytes.
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket, ref object destinationStruct)
        {
            byte transID = 0;
            byte resultCode = 0;

            if (payloadFromSocket != null)
            {
                // Six bytes is the minimum: transaction ID, result code and the four-byte length
                // field.
                if (payloadFromSocket.Length >= 6)
                {
                    transID = payloadFromSocket[0];
                    resultCode = payloadFromSocket[1];
                    if (!TransactionIDJudge(transID))
                    {
                        Logger.Putlog("Data receive process is not correct", LogLevel.ERROR);
                        return GlobalVariables.OPRT_ERR_GUIIF;
                    }

                    // A non-zero mapped status is returned as the method's result, so callers see
                    // the gateway's error code instead of a generic one.
                    if (GetResponseSatus(resultCode) != 0)
                    {
                        return GetResponseSatus(resultCode);
                    }

                    // Marshal.SizeOf of a byte is 1, so size is just the body length, payload
                    // length minus the six header bytes.
                    int size = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    try
                    {
                        UInt32 dataLength = YFGW410IFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2);
                        if (dataLength == size)
                        {
                            Marshal.Copy(payloadFromSocket, 6, ptr, size);
                            if (size == Marshal.SizeOf(destinationStruct))
                            {
                                // The target type is chosen from the remembered request
                                // opType/opCode, not from anything in the reply.
                                UploadDataToRelativeStruct(ptr, (OperationType)opTypeTo410, opCodeTo410, ref destinationStruct);
                            }
                            else
                            {
                                return GlobalVariables.OPRT_ERR_GUIIF;
                            }
                            return 0;
                        }
                        else
                        {
                            Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                            return GlobalVariables.OPRT_ERR_GUIIF;
                        }
                    }
                    finally
                    {
                        // The unmanaged buffer is released on every path out of the try, including
                        // the early error returns.
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                else
                {
                    Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                    return GlobalVariables.OPRT_ERR_GUIIF;
                }
            }
            else
            {
                return GlobalVariables.OPRT_ERR_GUIIF;
            }
        }

        /// <summary>
        /// Decodes replies that carry no caller-supplied struct. Exactly six bytes means header
        /// only; there the transaction ID is checked and the result code mapped. Longer replies
        /// only have their length field compared to the body length. The body is parsed further
        /// only for a log read, recognised by the remembered opType 5 with opCode 19; any other
        /// long reply with a consistent length returns 0 and is otherwise ignored.
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket)
        {
            byte transID = 0;
            byte resultCode = 0;

            if (payloadFromSocket != null)
            {
                if (payloadFromSocket.Length == 6)
                {
                    transID = payloadFromSocket[0];
                    resultCode = payloadFromSocket[1];
                    if (TransactionIDJudge(transID))
                    {
                        return GetResponseSatus(resultCode);
                    }
                    else
                    {
                        return GlobalVariables.OPRT_ERR_GUIIF;
                    }

                }
                else if (payloadFromSocket.Length > 6)
                {
                    int size = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    try
                    {
                        UInt32 dataLength = YFGW410IFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2);
                        if (dataLength == size)
                        {
                            if (opTypeTo410 == 5 && opCodeTo410 == 19)
                            {
                                logRes = new LogReadResponsePara();
                                // The body must at least hold the LogReadResponsePara header,
                                // which carries recordNum, before that header is copied out.
                                if (size < Marshal.SizeOf(logRes))
                                {
                                    Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                                    return GlobalVariables.OPRT_ERR_GUIIF;
                                }
                                byte[] recordNumInfo = new byte[Marshal.SizeOf(logRes)];
                                Array.Copy(payloadFromSocket, 6, recordNumInfo, 0, recordNumInfo.Length);
                                Marshal.Copy(recordNumInfo, 0, ptr, recordNumInfo.Length);
                                logRes = (LogReadResponsePara)Marshal.PtrToStructure(ptr, typeof(LogReadResponsePara));

                                long recordCount = (long)logRes.recordNum;
                                // Caps recordNum by what the body can actually hold. For instance,
                                // with a 4-byte header and 32-byte records, a 100-byte body allows
                                // (100 - 4) / 32 = 3 records. A larger count is rejected before
                                // any out-of-range copy.
                                long maxRecordCount = (size - Marshal.SizeOf(logRes)) / Marshal.SizeOf(typeof(LogReadDataPara.Log));
                                if (recordCount < 0 || recordCount > maxRecordCount)
                                {
                                    Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                                    return GlobalVariables.OPRT_ERR_GUIIF;
                                }

                                logs = new LogReadDataPara.Log[logRes.recordNum];
                                for (int index = 0; index < logRes.recordNum; index++)
                                {
                                    LogReadDataPara.Log log = new LogReadDataPara.Log();
                                    byte[] payload = new byte[Marshal.SizeOf(log)];
                                    // Record i starts right after the six-byte frame header and
                                    // the log header, at 6 + header size + i * record size. Each
                                    // record is staged through ptr, which is at least as large as
                                    // the body.
                                    Array.Copy(payloadFromSocket, (6 + Marshal.SizeOf(logRes) + (index * Marshal.SizeOf(log))), payload, 0, Marshal.SizeOf(log));
                                    Marshal.Copy(payload, 0, ptr, payload.Length);
                                    log = (LogReadDataPara.Log)Marshal.PtrToStructure(ptr, typeof(LogReadDataPara.Log));
                                    logs[index] = log;
                                }
                            }
                            return 0;
                        }
                        else
                        {
                            Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                            return GlobalVariables.OPRT_ERR_GUIIF;
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                else
                {
                    Logger.Putlog("Data is not received correctly!", LogLevel.ERROR);
                    return GlobalVariables.OPRT_ERR_GUIIF;
                }
            }
            else
            {
                return GlobalVariables.OPRT_ERR_GUIIF;
            }
        }

        /// <summary>
        /// Converts the unmanaged reply body into the struct type that matches the request's
        /// operation type and code, storing it in destinationStruct. An unlisted code only logs and
        /// leaves the caller's object unchanged.
        /// </summary>
        private void UploadDataToRelativeStruct(IntPtr intPtr, OperationType opType,byte opCode, ref object destinationStruct)
        {
            switch (opType)
            {
                case OperationType.DataFromYFGW410:
                    try
                    {
                        switch ((OperationCodeRead)opCode)
                        {
                            case OperationCodeRead.UlMonOneDevInfoEnts:
                                // Within the DataFromYFGW410 branch each read code maps to exactly
                                // one struct type. Two codes share Entity_L_ENT_DELIVERY_SERVICE.
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(MonUploadOneDevInfo));
                                break;
                            case OperationCodeRead.UlMonAllDevsInfoEnts:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(MonUploadAllDevsInfo));
                                break;
                            case OperationCodeRead.UlCfgConcentratorObjects:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadConcentratorObjects));
                                break;
                            case OperationCodeRead.UlCfgDispersionAndCFObjects:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadDispersionAndCFObjects));
                                break;
                            case OperationCodeRead.UlCfgCollectionEnts:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadEntitySet));
                                break;
                            case OperationCodeRead.UlCfgMonShareEntities:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadMonShareEntities));
                                break;
                            case OperationCodeRead.UlCfgUsrAcctsAndInputRegist:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadInputReg));
                                break;
                            case OperationCodeRead.ReadYFGW410Status:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(YFGW410UTCTime));
                                break;
                            case OperationCodeRead.ReadAllApplyExecStage:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CfgUpStageNumber));
                                break;
                            case OperationCodeRead.ReadImageStatus:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(ReadImageStatusResponse));
                                break;
                            case OperationCodeRead.UlUserAccounts:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(UserAccountsFromDB));
                                break;
                            case OperationCodeRead.UlMonDownloadBFirmStatus:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                                break;
                            case OperationCodeRead.UlMonDownloadRFirmStatus:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DEVICE_DOWNLOAD_STATUS));
                                break;
                            case OperationCodeRead.UlMonDownloadSFirmStatus:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_UAP_DOWNLOAD_STATUS));
                                break;
                            case OperationCodeRead.CFGReadRedundantAndIndex:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CFGReadGeneralInfo));
                                break;
                            case OperationCodeRead.CFGReadStageResults:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(CFGReadReserved2Struct));
                                break;
                            case OperationCodeRead.MNTReadYFGW410Version:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(MNTReadY410VersionStruct));
                                break;
                            case OperationCodeRead.ReadYFGW410TimeOffset:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(ReadTimeOffsetStruct));
                                break;
                            case OperationCodeRead.READ_MON_DS_DEV_VERSION:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                                break;
                            case OperationCodeRead.LTReadKeyCode:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(LTReadKeyCodeStruct));
                                break;
                            case OperationCodeRead.LTReadMac:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(LTReadMacAddrStruct));
                                break;
                            case OperationCodeRead.LTReadTypeCode:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(LTReadTypeCodeStruct));
                                break;
                            case OperationCodeRead.LTReadReserved:
                                destinationStruct = Marshal.PtrToStructure(intPtr, typeof(LTReadReservedStruct));
                                break;
                            default:
                                Logger.Putlog("No such read operation code", LogLevel.ERROR);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Conversion errors in this branch are logged here and not rethrown, so
                        // DecapsulatePayload still returns 0 with destinationStruct unchanged.
                        Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                        Logger.Putlog(ex.Message, LogLevel.ERROR);
                        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
                    }                    
                    break;
                case OperationType.UserAccountManagement:
                    // Every UserAccountManagement reply, regardless of opCode, is read as a Group.
                    destinationStruct = Marshal.PtrToStructure(intPtr, typeof(Group));
                    break;
                case OperationType.FileDownUpload:
                    switch ((OperationCodeFileDownUpload)opCode)
                    {
                        case OperationCodeFileDownUpload.FileUploadStart:
                            // The upload-start reply is written into the uploadStart field, not
                            // into destinationStruct. UploadFile passes uploadStart itself by ref,
                            // so in that caller both name the same storage.
                            uploadStart = Marshal.PtrToStructure(intPtr, typeof(UploadStart));
                            break;
                        default:
                            break;
                    }
                    break;
                case OperationType.CommandExecToYFGW410:
                    switch ((OperationCodeCommand)opCode)
                    {
                        case OperationCodeCommand.ExecReadGwObject:
                            destinationStruct = Marshal.PtrToStructure(intPtr, typeof(ReadObjectAttrData));
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    Logger.Putlog("No such Operation Type", LogLevel.ERROR);
                    break;
            }
        }

        /// <summary>
        /// Turns a request body into bytes and frames it. Three opType/opCode pairs send their
        /// byte[] body as-is: file download data, image binary writes and candidate writes. Every
        /// other non-null body is marshaled as a struct through unmanaged memory. A null body
        /// produces a header-only frame. Errors are logged and not rethrown.
        /// </summary>
        private void DownloadDataToByteStream(byte transID, byte opType, byte opCode, object payloadData)
        {
            try
            {
                if (payloadData != null)
                {
                    switch ((OperationType)opType)
                    {
                        case OperationType.FileDownUpload:
                            switch ((OperationCodeFileDownUpload)opCode)
                            {
                                case OperationCodeFileDownUpload.FileDownloadData:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                default:
                                    break;
                            }
                            break;
                        case OperationType.DataToYFGW410:
                            switch ((OperationCodeWrite)opCode)
                            {
                                case OperationCodeWrite.WriteImageBinary:
                                     EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                case OperationCodeWrite.WriteCandidate:
                                     EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }


                    // The marshaled size of the struct decides the body length; any fixed-size
                    // array fields must therefore be allocated at their declared sizes beforehand.
                    int size = Marshal.SizeOf(payloadData);
                    IntPtr ptr = Marshal.AllocHGlobal(size);

                    Marshal.StructureToPtr(payloadData, ptr, true);

                    byte[] bytes = new byte[size];
                    Marshal.Copy(ptr, bytes, 0, size);

                    EncapsulatePayload(transID, opType, opCode, bytes);

                    Marshal.FreeHGlobal(ptr);
                }
                else
                {
                    EncapsulatePayload(transID, opType, opCode, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Error happened: " + ex.Message, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Stores the address before connecting so later reconnects reuse it; returns the
        /// communicator's result code.
        /// </summary>
        public int ConnectToYFGW410Server(string serverIP, string serverPort)        
        {
            serverInfo.serverIP = serverIP;
            serverInfo.serverPort = serverPort;
            return communicator.ConnectToYF410(serverInfo.serverIP, serverInfo.serverPort);
        }

        public int CloseConnectionToYFGW410Server()
        {
            return communicator.ShutdownConnectToYF410();
        }

        /// <summary>
        /// Starts false, so the first send on a new MessageProcessor always goes through a full
        /// reconnect and login. It becomes true only inside ReconectToYFGW410Server.
        /// </summary>
        public bool isConnectionOK;
        /// <summary>
        /// Only ever clears the flag. It does so for send failures, receive timeouts, connection
        /// setup failures and the generic OPRT_ERR_GUIIF decode error, and any of these forces a
        /// reconnect on the next send.
        /// </summary>
        void SetIsConnectionOK(int operationResult)
        {
            if (operationResult == ErrCode.Err_SendDataToYFGW410 || operationResult == ErrCode.Err_RecvDataTimeOut ||
                operationResult == GlobalVariables.OPRT_ERR_GUIIF || operationResult == ErrCode.Err_SetUpConnection)
            {
                isConnectionOK = false;
            }
        }

        /// <summary>
        /// Closes the socket, reconnects to the stored address, then replays the stored userLogin
        /// as a login request and decodes the reply into group. Any failing step's code is
        /// returned, and SetIsConnectionOK clears the flag again when that code is a
        /// connection-type error.
        /// </summary>
        public int ReconectToYFGW410Server(byte opType, byte opCode)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            rtn = CloseConnectionToYFGW410Server();

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                rtn = ConnectToYFGW410Server(this.serverInfo.serverIP, this.serverInfo.serverPort);
            }

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                // Set before the login exchange so the login itself does not trigger another
                // reconnect; a failed login then resets it through SetIsConnectionOK.
                isConnectionOK = true;
                DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.UserAccountManagement, (byte)OperationCodeWrite.UserLogin, userLogin);
                rtn = communicator.SendDataToYF410(payloadToSend);

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = communicator.BlockingRecvDataFromYF410();
                }

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = DecapsulatePayload(communicator.Payload0, ref group);
                }
            }

            SetIsConnectionOK(rtn);
            return rtn;
        }

        #endregion

        #region
        /// <summary>
        /// Sends one request and expects a reply with no struct to return. A header-only reply or a
        /// log-read reply is handled by the parameterless DecapsulatePayload. Reconnects first when
        /// the connection was marked bad, and each step runs only if the previous one returned
        /// OPRT_CMPL.
        /// </summary>
        public int SendPayloadToYFGW410(byte opType, byte opCode, object downPayloadData)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            if (!isConnectionOK)
            {
                rtn = ReconectToYFGW410Server(opType, opCode);
            }

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                DownloadDataToByteStream(NewTransactionID(), opType, opCode, downPayloadData);
                rtn = communicator.SendDataToYF410(payloadToSend);
            }

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                rtn = communicator.BlockingRecvDataFromYF410();
            }

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                rtn = DecapsulatePayload(communicator.Payload0);
            }

            SetIsConnectionOK(rtn);
            return rtn;
        }

        /// <summary>
        /// Same send/receive path, but the reply body is decoded into upPayloadData. The caller
        /// must pass an object whose marshaled size equals the expected body length, since
        /// DecapsulatePayload compares the two.
        /// </summary>
        public int SendRecvPayloadToYFGW410(byte opType, byte opCode, object downPayloadData, ref object upPayloadData)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            // A login request is remembered before anything is sent, so a reconnect triggered
            // right below already replays these credentials.
            if (opType == (byte)OperationType.UserAccountManagement && opCode == (byte)OperationCodeWrite.UserLogin)
            {
                userLogin = (UserLogin)downPayloadData;
            }

            if (!isConnectionOK)
            {
                rtn = ReconectToYFGW410Server(opType, opCode);
            }

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
            {
                DownloadDataToByteStream(NewTransactionID(), opType, opCode, downPayloadData);
                rtn = communicator.SendDataToYF410(payloadToSend);

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = communicator.BlockingRecvDataFromYF410();
                }

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = DecapsulatePayload(communicator.Payload0, ref upPayloadData);
                }
            }

            SetIsConnectionOK(rtn);
            return rtn;
        }

        /// <summary>
        /// Sends a local file to the gateway. First a start request carries a 20-byte name buffer
        /// filled from a timestamp string, the file size and the block size. Then numbered data
        /// blocks follow, each prefixed with its 1-based index. Example: a 250000-byte file gives
        /// blocks 1 and 2 of 100000 bytes, then block 3 of 50000 bytes. The loop stops at the first
        /// failing block, and that block's code is returned.
        /// </summary>
        public int DownloadFile(string downFileName)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            downloadStart.fileName = new byte[16 + 4];
            String currentTime = System.DateTime.Now.ToString("yyyyMMddhhmmssfff");
            YFGW410IFCommonlAlgorithm.StringToBytes(currentTime, ref downloadStart.fileName);
            // Opened before the try, so a missing or locked file raises to the caller instead of
            // being logged; once open it is closed in the finally.
            System.IO.FileStream fs = new System.IO.FileStream(downFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The size is stored as UInt32, so file lengths must fit in 32 bits for the block
            // arithmetic to hold.
            downloadStart.fileSize = (UInt32)fs.Length;
            downloadStart.blockSize = blockDownloadSize;

            try
            {
                rtn = SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadStart, downloadStart);

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    UInt32 blockNum = downloadStart.fileSize / downloadStart.blockSize;
                    byte[] dataBlock = new byte[downloadStart.blockSize];
                    UInt32 blockIndex = 0;
                    for (int i = 0; i < blockNum; i++)
                    {
                        fs.Seek(i * downloadStart.blockSize, System.IO.SeekOrigin.Begin);
                        fs.Read(dataBlock, 0, (int)downloadStart.blockSize);
                        blockIndex = (UInt32)(i + 1);

                        // BitConverter uses the host byte order for the four-byte block index.
                        byte[] blockIndexArry = BitConverter.GetBytes(blockIndex);

                        byte[] combinedBlockData = new byte[downloadStart.blockSize + 4];
                        Array.Copy(blockIndexArry, 0, combinedBlockData, 0, blockIndexArry.Length);
                        Array.Copy(dataBlock, 0, combinedBlockData, blockIndexArry.Length, dataBlock.Length);

                        rtn = SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, combinedBlockData);

                        if (rtn != (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            break;
                        }
                    }

                    // The remainder block is sent only when every full block succeeded and the
                    // size is not a multiple of the block size; a file smaller than one block is
                    // sent entirely here as block 1.
                    if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && downloadStart.fileSize % downloadStart.blockSize != 0)
                    {
                        byte[] dataBlockLeft = new byte[downloadStart.fileSize % downloadStart.blockSize];
                        fs.Seek(blockNum * downloadStart.blockSize, System.IO.SeekOrigin.Begin);
                        fs.Read(dataBlockLeft, 0, (int)(downloadStart.fileSize % downloadStart.blockSize));
                        blockIndex = blockNum + 1;

                        byte[] blockIndexArry = BitConverter.GetBytes(blockIndex);

                        byte[] combinedBlockDataLeft = new byte[downloadStart.fileSize % downloadStart.blockSize + 4];
                        Array.Copy(blockIndexArry, 0, combinedBlockDataLeft, 0, blockIndexArry.Length);
                        Array.Copy(dataBlockLeft, 0, combinedBlockDataLeft, blockIndexArry.Length, dataBlockLeft.Length);

                        rtn = SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, combinedBlockDataLeft);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            finally
            {
                fs.Close();
            }

            return rtn;
        }

        /// <summary>
        /// Pulls a file from the gateway. A header-only start request returns an UploadStart with
        /// fileSize and blockSize. Then blocks 1..n are requested, and the body of each reply is
        /// appended to a memory stream. The result is handed to CommonFileIO.encryptFile only if
        /// the collected length equals fileSize. These exchanges go to the communicator directly,
        /// so the transaction ID and connection flag are not consulted.
        /// </summary>
        public int UploadFile(string upFileName)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            try
            {
                DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileUploadStart, null);

                rtn = communicator.SendDataToYF410(payloadToSend);

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = communicator.BlockingRecvDataFromYF410();
                }

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    rtn = DecapsulatePayload(communicator.Payload0, ref uploadStart);
                }
                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();

                    // Same split as the download side: with fileSize 250000 and blockSize 100000,
                    // blocks 1 and 2 are full and block 3 requests the remaining 50000.
                    UInt32 blockNum = ((UploadStart)uploadStart).fileSize / ((UploadStart)uploadStart).blockSize;
                    for (int i = 0; i < blockNum; i++)
                    {
                        ms.Seek(0, System.IO.SeekOrigin.End);
                        uploadData.blockNum = (UInt32)(i + 1);
                        uploadData.size = ((UploadStart)uploadStart).blockSize;
                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileUploadData, uploadData);

                        rtn = communicator.SendDataToYF410(payloadToSend);

                        if (rtn != (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            break;
                        }

                        rtn = communicator.BlockingRecvDataFromYF410();

                        if (communicator.Payload0.Length >= 6 && rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            // Each block reply must report success and carry a length field equal
                            // to its body length; otherwise the whole upload fails with
                            // OPRT_ERR_GUIIF.
                            if (GetResponseSatus(communicator.Payload0[1]) != 0 ||
                                (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2) != (communicator.Payload0.Length - 6))
                            {
                                rtn = GlobalVariables.OPRT_ERR_GUIIF;
                                break;
                            }
                            ms.Write(communicator.Payload0, 6, (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2));
                        }
                        else
                        {
                            break;
                        }
                    }
                    //Upload last piece
                    if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && ((UploadStart)uploadStart).fileSize % ((UploadStart)uploadStart).blockSize != 0)
                    {
                        ms.Seek(0, System.IO.SeekOrigin.End);
                        uploadData.blockNum = (UInt32)(blockNum + 1);
                        uploadData.size = ((UploadStart)uploadStart).fileSize % ((UploadStart)uploadStart).blockSize;
                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileUploadData, uploadData);

                        rtn = communicator.SendDataToYF410(payloadToSend);

                        if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            rtn = communicator.BlockingRecvDataFromYF410();
                        }

                        // A bad last-piece reply is not written and does not change rtn here; the
                        // total-length check below is what turns the missing bytes into an error.
                        if (communicator.Payload0.Length >= 6 && rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL &&
                            GetResponseSatus(communicator.Payload0[1]) == 0 &&
                            (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2) == (communicator.Payload0.Length - 6))
                        {
                            ms.Write(communicator.Payload0, 6, (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2));
                        }
                    }
                    //write file only when every block arrived;
                    if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && ms.Length != ((UploadStart)uploadStart).fileSize)
                    {
                        rtn = GlobalVariables.OPRT_ERR_GUIIF;
                    }
                    if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                    {
                        CommonFileIO.encryptFile(ms, upFileName);
                    }
                    ms.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            return rtn;
        }

        /// <summary>
        /// Writes an image to the gateway. A status request with opCode 6 first announces the
        /// entity ID, type and total size. The data then follows in WriteImageBinary requests. Each
        /// carries a marshaled WriteImageBinaryPara header (offset already written, bytes in this
        /// block) followed by that many image bytes. Null imageData announces size 0 and sends no
        /// blocks.
        /// </summary>
        public int WriteImage(int imageIndex, byte imageType, byte[] imageData)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;
            writeImageStatus.imageEntityID = (ushort)imageIndex;
            writeImageStatus.head.headUsedRecordMax = 1;
            writeImageStatus.imageType = imageType;
            if (imageData != null)
            {
                writeImageStatus.imageSize = (UInt32)imageData.Length;
            }
            else
            {
                writeImageStatus.imageSize = 0;
            }

            rtn = SendPayloadToYFGW410((byte)OperationType.DataToYFGW410, 6, writeImageStatus);

            if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && imageData != null)
            {
                int imageSize = imageData.Length;
                UInt32 blockNum = (UInt32)imageSize / imageReadWriteSize;
                for (int i = 0; i < blockNum; i++)
                {
                    writeImageBinary.imageEntityID = (UInt16)imageIndex;
                    // The offset grows by a full block each time: 0, 100000, 200000 and so on; the
                    // same value is the source index into imageData two lines below.
                    writeImageBinary.hadWriteBinarySize = (UInt32)(i * imageReadWriteSize);
                    writeImageBinary.requireWriteBinarySize = imageReadWriteSize;
                    byte[] status = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGW410IFCommonlAlgorithm.StructToBytes(writeImageBinary, ref status);
                    byte[] statusAndData = new byte[Marshal.SizeOf(writeImageBinary) + imageReadWriteSize];
                    Array.Copy(status, 0, statusAndData, 0, status.Length);
                    Array.Copy(imageData, writeImageBinary.hadWriteBinarySize, statusAndData, status.Length, imageReadWriteSize);
                    rtn = SendPayloadToYFGW410((byte)OperationType.DataToYFGW410, (byte)OperationCodeWrite.WriteImageBinary, statusAndData);

                    if (rtn != (int)GlobalVariables.ResultCode.OPRT_CMPL)
                    {
                        break;
                    }
                }

                // Example: 250000 bytes give two full blocks at offsets 0 and 100000, then a
                // 50000-byte block at offset 200000.
                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && imageSize % imageReadWriteSize != 0)
                {
                    writeImageBinary.imageEntityID = (UInt16)imageIndex;
                    writeImageBinary.hadWriteBinarySize = (UInt32)(blockNum * imageReadWriteSize);
                    writeImageBinary.requireWriteBinarySize = (UInt32)imageSize % imageReadWriteSize;
                    byte[] status = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGW410IFCommonlAlgorithm.StructToBytes(writeImageBinary, ref status);
                    byte[] statusAndData = new byte[Marshal.SizeOf(writeImageBinary) + imageSize % imageReadWriteSize];
                    Array.Copy(status, 0, statusAndData, 0, status.Length);
                    Array.Copy(imageData, writeImageBinary.hadWriteBinarySize, statusAndData, status.Length, imageSize % imageReadWriteSize);

                    rtn = SendPayloadToYFGW410((byte)OperationType.DataToYFGW410, (byte)OperationCodeWrite.WriteImageBinary, statusAndData);
                }
            }

            return rtn;
        }

        /// <summary>
        /// Reads an image back from the gateway. A ReadImageStatus exchange supplies the image type
        /// and total size; with size 0, imageType and imageData are left unchanged. The data is
        /// then requested block by block with opCode 14, and each reply body is copied to its
        /// offset in a buffer of the announced size.
        /// </summary>
        public int ReadImage(int imageIndex, ref byte imageType, ref byte[] imageData)
        {
            int rtn = (int)GlobalVariables.ResultCode.OPRT_CMPL;

            try
            {
                readImageStatus.imageEntityID = (UInt16)imageIndex;

                // Goes through SendRecvPayloadToYFGW410 so reconnect and login apply to the first
                // request; the block requests that follow use the communicator directly.
                rtn = SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadImageStatus,
                            readImageStatus, ref readImageStatusResponse);

                if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && ((ReadImageStatusResponse)readImageStatusResponse).imageSize != 0)
                {
                    imageType = ((ReadImageStatusResponse)readImageStatusResponse).imageType;
                    UInt32 imageSize = ((ReadImageStatusResponse)readImageStatusResponse).imageSize;

                    UInt32 blockNum = imageSize / imageReadWriteSize;
                    byte[] data = new byte[imageSize];

                    for (int i = 0; i < blockNum; i++)
                    {
                        readImageBinary.imageEntityID = (UInt16)imageIndex;
                        readImageBinary.hadReadBinarySize = (UInt32)(i * imageReadWriteSize);
                        readImageBinary.requireReadBinarySize = imageReadWriteSize;

                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW410, 14, readImageBinary);

                        rtn = communicator.SendDataToYF410(payloadToSend);

                        if (rtn != (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            break;
                        }

                        rtn = communicator.BlockingRecvDataFromYF410();

                        if (communicator.Payload0.Length < 6 || rtn != (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            break;
                        }

                        // Here the raw result byte is compared with the success code directly
                        // instead of through GetResponseSatus, and the length field must match the
                        // body length.
                        if (communicator.Payload0[1]
                                == GlobalVariables.OPRT_CMPL_GUIIF &&
                            (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2) ==
                                (communicator.Payload0.Length - 6))
                        {
                            // Each full block lands at i * 100000 in data, and exactly
                            // imageReadWriteSize bytes are copied from the reply body.
                            Array.Copy(communicator.Payload0, 6, data, i * imageReadWriteSize, imageReadWriteSize);
                        }
                        else
                        {
                            rtn = GlobalVariables.OPRT_ERR_GUIIF;
                            break;
                        }
                    }
                    //read last piece
                    if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL && imageSize % imageReadWriteSize != 0)
                    {
                        readImageBinary.imageEntityID = (UInt16)imageIndex;
                        readImageBinary.hadReadBinarySize = (UInt32)(blockNum * imageReadWriteSize);
                        readImageBinary.requireReadBinarySize = (UInt32)imageSize % imageReadWriteSize;

                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW410, 14, readImageBinary);

                        rtn = communicator.SendDataToYF410(payloadToSend);

                        if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            rtn = communicator.BlockingRecvDataFromYF410();
                        }

                        if (communicator.Payload0.Length >= 6 && rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL &&
                            communicator.Payload0[1]
                                == GlobalVariables.OPRT_CMPL_GUIIF &&
                            (int)YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2) ==
                                (communicator.Payload0.Length - 6))
                        {
                            Array.Copy(communicator.Payload0, 6, data, blockNum * imageReadWriteSize,
                                imageSize % imageReadWriteSize);
                        }
                        else if (rtn == (int)GlobalVariables.ResultCode.OPRT_CMPL)
                        {
                            // A last-piece reply that fails validation becomes OPRT_ERR_GUIIF only
                            // if the send and receive themselves succeeded; otherwise their own
                            // error code is kept.
                            rtn = GlobalVariables.OPRT_ERR_GUIIF;
                        }
                    }

                    // imageData is assigned the buffer even after a failed block, so parts may be
                    // unfilled; rtn is the only indicator of a complete read.
                    imageData = data;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            return rtn;
        }

        /// <summary>
        /// Maps the gateway's one-byte result code to an application error code; every code,
        /// including success, is logged at ERROR level. After the success check, codes are grouped
        /// by their tens. For example, 23 becomes 20 and returns the authority error, and 47
        /// returns the data error. Codes whose tens value has no case fall through to exact
        /// matches.
        /// </summary>
        private int GetResponseSatus(byte guiifCode)
        {
            Logger.Putlog("GUIIF return code : " + guiifCode, LogLevel.ERROR);
            if (guiifCode == GlobalVariables.OPRT_CMPL_GUIIF)
            {
                return ErrCode.Ret_OK;
            }

            byte tmp = (byte)((guiifCode / 10) * 10);
            switch (tmp)
            {
                case 10:
                    return ErrCode.ErrCodePasswordInputError103;
                case 20:
                    return ErrCode.ErrCodeAuthorityError105;
                case 40:
                    return ErrCode.ErrCodeDataError908;
                case 50:
                    return ErrCode.ErrCodeYFGW410AccessError906;
                case 60:
                    return ErrCode.ErrorOperationExclue1001;
                default:
                    break;
            }

            // Exact matches cover 31, 32 and 0x53-0x55. Codes 0x5A-0x62 are returned unchanged as
            // the error code, and any other unmatched code becomes 99.
            switch (guiifCode)
            {
                case 31:
                    return ErrCode.UserNameDup_Err106;
                case 32:
                    return ErrCode.CanotAddMoreUsers_Err107;
                case 0x53:
                    return ErrCode.ErrorOperationExclue1001;
                case 0x54:
                    return ErrCode.ErrCodeYFGW410VersionError901;
                case 0x55:
                    return ErrCode.ErrorLoginUserExceed1019;
                case 0x5A:
                case 0x5B:
                case 0x5C:
                case 0x5D:
                case 0x5E:
                case 0x5F:
                case 0x60:
                case 0x61:
                case 0x62:
                    return guiifCode;
                default:
                    return 99;
            }
        }

        

        #endregion
    }
}
