/*
 * Frames, sends and receives protocol messages over the link named in _connection. SendMsg gives
 * each outgoing structure the next sequence number and a checksum, writes it to USB serial or
 * Wi-Fi, and keeps a decoded copy for resends. readResponse reads a header, then checks the
 * length, protocol version and addresses, reads the body, verifies the checksum and handles NAKs.
 * On Wi-Fi, replies arrive through dataReceived, which fills _networkBuffer and signals _autoEvent
 * for readResponse. CheckACK and CheckACK2 expect an ACK whose sequence equals seq plus the resend
 * count.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// msg is a boxed structure. SetHdrField takes it by ref, so the header changes are seen by
        /// the serializations that follow.
        /// </summary>
        private void SendMsg(Object msg)
        {
            try
            {
                // _msgSeq advances once per send, resends included.
                SetHdrField(ref msg, "Seq", _msgSeq++);
                SetHdrField(ref msg, "ChkSum", 0);

                byte[] data = AC_PRO.Support.StructureToByteArray(msg);
                // The checksum is computed over the bytes with ChkSum zeroed, the same rule
                // readResponse uses when it verifies incoming messages.
                ushort chkSum = AC_PRO.Support.getChecksum(ref data, 0, data.Length);
                SetHdrField(ref msg, "ChkSum", chkSum);
                // The structure is serialized again so the bytes that go out include the checksum
                // just stored.
                data = AC_PRO.Support.StructureToByteArray(msg);
                if (_connection == CONNECTION_TYPE.USB)
                {
                    _commIntf.writeBytes(ref data);
                }
                else if (_connection == CONNECTION_TYPE.WIFI)
                {
                    _commIntf.SendData(ref data);
                }
                else
                {
                    // Thrown inside the try, so it reaches intfPortError rather than the caller.
                    throw new Exception("Not connected");
                }
                // A copy read back from the sent bytes is kept so readResponse can resend it after a
                // sequence NAK; the masking below does not reach it.
                _sentMsg = AC_PRO.Support.RawDataToObject(ref data, msg.GetType());
                // Masking runs after the bytes are sent, so the real password goes out on the
                // wire, and again on a resend. For these three types the log dump shows asterisks.
                if (msg.GetType() == typeof(MsgNetworkSetup))
                {
                    ((MsgNetworkSetup)msg).Setup.Password = Encoding.ASCII.GetBytes("********");
                }
                else if (msg.GetType() == typeof(MsgNetWebSetup))
                {
                    ((MsgNetWebSetup)msg).Password = Encoding.ASCII.GetBytes("********");
                }
                else if (msg.GetType() == typeof(MsgTripUnitPwd))
                {
                    ((MsgTripUnitPwd)msg).Password = Encoding.ASCII.GetBytes("********");
                }
                _logWriter.log("Sent: " + ObjectDumper.Write(msg));
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }
        }

        /// <summary>
        /// The caller sizes rawMessage for the expected reply, and on Wi-Fi it is resized to the
        /// actual message. retries counts sequence-NAK resends and is copied to _retries for
        /// CheckACK and CheckACK2.
        /// </summary>
        private bool readResponse(ref byte[] rawMessage, bool quiet = false, ushort retries = 0)
        {
            bool rtn = false;

            try
            {
                _retries = retries;
                int size = rawMessage.Length;
                if (_connection == CONNECTION_TYPE.USB)
                {
                    // On USB only the header is read first, with a 2000 ms timeout, into the start
                    // of the buffer.
                    _commIntf.getInputBytes(ref rawMessage, 0, Marshal.SizeOf(typeof(MsgHdr)), 2000);
                }
                else if (_connection == CONNECTION_TYPE.WIFI)
                {
                    MsgHdr hdr;
                    // On Wi-Fi, the read waits up to 4000 ms for dataReceived to signal that a
                    // packet has arrived.
                    if (_autoEvent.WaitOne(4000))
                    {
                        Array.Resize<byte>(ref rawMessage, _networkBuffer.Length);
                        Array.Copy(_networkBuffer, rawMessage, rawMessage.Length);
                        // network may contain multiple messages, only get first one
                        hdr = (MsgHdr)AC_PRO.Support.RawDataToObject(ref rawMessage, typeof(MsgHdr));
                        // The buffer is trimmed to the header plus the Length from the header,
                        // which drops any messages that follow in the same packet.
                        Array.Resize<byte>(ref rawMessage, Marshal.SizeOf(typeof(MsgHdr)) + hdr.Length);
                    }
                    else
                    {
                        Array.Resize<byte>(ref rawMessage, 0);
                        intfPortError("Response Timeout Error");
                        return rtn;
                    }
                }
                MsgHdr msgHdr;
                msgHdr = (MsgHdr)AC_PRO.Support.RawDataToObject(ref rawMessage, typeof(MsgHdr));
                if (msgHdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NAK)
                {
                    // A NAK is shorter than most replies, so the buffer is shrunk to NAK size.
                    // Otherwise a buffer sized for, say, settings would fail the length comparison
                    // below.
                    Array.Resize<byte>(ref rawMessage, Marshal.SizeOf(typeof(MsgNAK)));
                }

                // The body length in the header must equal the buffer size minus the header size.
                // On USB, this ties the reply to the size the caller expected.
                if (msgHdr.Length == (rawMessage.Length - Marshal.SizeOf(typeof(MsgHdr))))
                {
                    if (msgHdr.Version != (byte)GLOBALS.MSG_VERSION.MSG_VERSION_NUM)
                    {
                        throw new Exception(string.Format("Not Supported Protocol Version: {0}", msgHdr.Version));
                    }
                    if (msgHdr.Dst != (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_PC || msgHdr.Src != (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_TRIP)
                    {
                        throw new Exception(string.Format("Invalid Address: Dst = {0}, Src = {1}", msgHdr.Dst, msgHdr.Src));
                    }

                    ushort numBytes = 0;
                    if (_connection == CONNECTION_TYPE.USB)
                    {
                        // Get message body
                        numBytes = (ushort)_commIntf.getInputBytes(ref rawMessage, Marshal.SizeOf(typeof(MsgHdr)), msgHdr.Length);
                    }
                    else if (_connection == CONNECTION_TYPE.WIFI)
                    {
                        // Wi-Fi already holds the whole message, so the body length is taken as
                        // received.
                        numBytes = msgHdr.Length;
                    }

                    if (numBytes == msgHdr.Length)
                    {
                        // calculate checksum
                        LogMessage("Rcvd: ", ref rawMessage);
                        int offset = (int)Marshal.OffsetOf(typeof(MsgHdr), "ChkSum");
                        rawMessage[offset] = 0;         // clear checksum bytes to zero prior to calculating checksum
                        rawMessage[offset + 1] = 0;
                        // The ChkSum value was captured in msgHdr before the bytes were cleared,
                        // so it can be compared with the recomputed checksum.
                        if (msgHdr.ChkSum != AC_PRO.Support.getChecksum(ref rawMessage, 0, rawMessage.Length))
                        {
                            communicationError(msgHdr.Seq, MSG_NAK_TYPE.NAK_CHECKSUM, "Checksum Error!");
                        }
                        else if (msgHdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NAK)
                        {
                            MsgNAK msg = (MsgNAK)AC_PRO.Support.RawDataToObject(ref rawMessage, typeof(MsgNAK));
                            if (msg.Error == (ushort)GLOBALS.GLOBALS_TYPE.GLOBALS_SECURITY_VIOLATION)
                            {
                                intfPortError(String.Format("Response Error: {0}", msg.Error));
                            }
                            else if (msg.Error == (ushort)MSG_NAK_TYPE.NAK_SEQ && retries++ < 2)
                            {
                                // Two resends are allowed, because retries++ < 2 passes for 0 and
                                // 1. The stored copy gets a new sequence number and checksum from
                                // SendMsg. The buffer is restored to the caller's size before the
                                // recursive read, since a NAK shrank it.
                                SendMsg(_sentMsg);
                                Array.Resize<byte>(ref rawMessage, size);
                                rtn = readResponse(ref rawMessage, quiet, retries);
                            }
                            else
                            {
                                showError(string.Format("Response Error: {0}", msg.Error));
                            }
                        }
                        else
                        {
                            rtn = true;
                        }
                    }
                    else
                    {
                        // quiet suppresses only length errors; checksum errors and NAKs are still
                        // reported.
                        if (!quiet)
                        {
                            communicationError(msgHdr.Seq, MSG_NAK_TYPE.NAK_INV_LENGTH, string.Format("Invalid Read Length - {0} / {1}", numBytes, rawMessage.Length));
                        }
                    }
                }
                else
                {
                    if (!quiet)
                    {
                        intfPortError(string.Format("Invalid Message Length - {0} / {1}", msgHdr.Length, rawMessage.Length));
                    }
                }
            }
            catch (Exception e)
            {
                intfPortError(e.Message);
            }
            return rtn;
        }

        /// <summary>
        /// Throws on a wrong type or sequence. If readResponse fails, this returns without throwing
        /// because the failure was already reported. The expected ACKSeq is seq + _retries; for
        /// example, seq 10 with one resend expects 11, because each resend uses the next sequence
        /// number.
        /// </summary>
        private void CheckACK(ushort seq, byte type)
        {
            byte[] buffer = new byte[Marshal.SizeOf(typeof(MsgACK))];
            if (readResponse(ref buffer))
            {
                MsgACK ACK = (MsgACK)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgACK));
                if (ACK.Hdr.Type != (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK)
                {
                    throw new Exception(string.Format("Invalid Response: {0} To: {1}", ACK.Hdr.Type, type));
                }
                else if (ACK.ACKSeq != seq + _retries)
                {
                    throw new Exception(string.Format("Invalid Sequence: {0} To: {1}", ACK.ACKSeq, seq + _retries));
                }
            }
        }

        /// <summary>
        /// Applies the same type and sequence check as CheckACK, but returns false instead of
        /// throwing.
        /// </summary>
        private bool CheckACK2(ushort seq, byte type)
        {
            byte[] buffer = new byte[Marshal.SizeOf(typeof(MsgACK))];
            if (readResponse(ref buffer))
            {
                MsgACK ACK;
                ACK = (MsgACK)AC_PRO.Support.RawDataToObject(ref buffer, typeof(MsgACK));
                return ((ACK.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ACK) && (ACK.ACKSeq == seq + _retries));
            }
            return false;
        }

        /// <summary>
        /// Sleeps in steps of up to 200 ms and advances the progress form after each step. For
        /// example, time 500 sleeps 200, 200 and 100. A time of 0 or less only opens and closes the
        /// form.
        /// </summary>
        private void Wait(int time, string text)
        {
            AC_PRO.FormProgress frmProgress = new AC_PRO.FormProgress("InfoPro-MP-II " + text);

            for (; time > 0; time -= 200)
            {
                Thread.Sleep((time >= 200) ? 200 : time);
                setTransferDataProgress(frmProgress);
            }

            frmProgress.Close();
        }
     }
}
