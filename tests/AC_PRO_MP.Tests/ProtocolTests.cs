using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AC_PRO;
using Xunit;

namespace AC_PRO_MP.Tests
{
    /// <summary>
    /// The protocol layer (SendMsg, readResponse, CheckACK) against a scripted peer.
    /// </summary>
    public class ProtocolTests
    {
        [Fact]
        public void AMessageAndItsReplyCrossTheWireWithTheirChecksums()
        {
            Run(CONNECTION_TYPE.WIFI, (form, peer, dialogs) =>
            {
                // The peer sends the settings back as a reply, so both directions are checked.
                peer.Script = req => Peer.Reply(Support.RawDataToObject(ref req, typeof(MsgSettings2)), 108, Peer.HdrOf(req).Seq);
                ushort seq = Kit.Get<ushort>(form, "_msgSeq");
                DeviceSettings2 settings = new DeviceSettings2 { STRType = 5, CTRating = 800, LTPickup = 560, NPPickup = 100, FVTripRelay = 259 };
                Kit.Call(form, "SendMsg", new MsgSettings2(new MsgHdr(108), settings));
                object[] args = { new byte[Marshal.SizeOf(typeof(MsgSettings2))], false, (ushort)0 };
                Assert.True((bool)Kit.Call(form, "readResponse", args));

                byte[] wire = peer.Received.Last();
                MsgHdr hdr = Peer.HdrOf(wire);
                Assert.Equal(new[] { 108, seq, wire.Length - 10, 1, 2, 1 }, new int[] { hdr.Type, hdr.Seq, hdr.Length, hdr.Version, hdr.Dst, hdr.Src });
                // The checksum: the 16-bit sum of all bytes with the ChkSum field (bytes 3, 4) at zero
                // (the last byte, FVTripRelay's high byte, is 1 so that it counts).
                Assert.Equal(hdr.ChkSum, (ushort)wire.Select((b, i) => (i == 3 || i == 4) ? 0 : b).Sum());
                foreach (byte[] raw in new[] { wire, (byte[])args[0] })
                {
                    byte[] data = raw;
                    DeviceSettings2 got = ((MsgSettings2)Support.RawDataToObject(ref data, typeof(MsgSettings2))).Settings;
                    Assert.Equal(new[] { 5, 800, 560, 100, 259 }, new int[] { got.STRType, got.CTRating, got.LTPickup, got.NPPickup, got.FVTripRelay });
                }
                Assert.Empty(dialogs.Messages);
            });
        }

        [Fact]
        public void EachFaultyReplyTakesItsOwnPathInReadResponse()
        {
            // Over USB, where readResponse reads the header first and checks its Length against
            // the reply it expects (an ACK here). A checksum error and an ordinary NAK keep the
            // link; a wrong length, a wrong version and a security NAK close it.
            var cases = new (Func<ushort, byte[]> reply, string message, bool linkKept)[]
            {
                (seq => Peer.Ack(seq, sumError: 1), "Checksum Error!", true),
                (seq => Peer.Reply(new MsgBrkName(new MsgHdr(0), "Feeder"), 9, seq), "Invalid Message Length - 32 / 12", false),
                (seq => Peer.Ack(seq, version: 2), "Not Supported Protocol Version: 2", false),
                (seq => Peer.Nak(seq, (ushort)MSG_NAK_TYPE.NAK_INV_RSP), "Response Error: 4", true),
                (seq => Peer.Nak(seq, (ushort)GLOBALS.GLOBALS_TYPE.GLOBALS_SECURITY_VIOLATION), "Response Error: 100", false),
            };
            Run(CONNECTION_TYPE.USB, (form, peer, dialogs) =>
            {
                foreach (var c in cases)
                {
                    if (Kit.Get<CONNECTION_TYPE>(form, "_connection") == CONNECTION_TYPE.NONE)
                    {
                        Connect(form, CONNECTION_TYPE.USB);
                    }
                    peer.Script = req => c.reply(Peer.HdrOf(req).Seq);
                    dialogs.Messages.Clear();
                    Kit.Call(form, "SendMsg", new MsgHdr((byte)MsgDescr.FV_RESET));
                    object[] args = { new byte[Marshal.SizeOf(typeof(MsgACK))], false, (ushort)0 };

                    Assert.False((bool)Kit.Call(form, "readResponse", args));
                    Assert.EndsWith(c.message, Assert.Single(dialogs.Messages));
                    Assert.Equal(c.linkKept ? CONNECTION_TYPE.USB : CONNECTION_TYPE.NONE, Kit.Get<CONNECTION_TYPE>(form, "_connection"));
                }
            });
        }

        [Fact]
        public void ASequenceNakIsAnsweredByResendsWithNewSequenceNumbers()
        {
            Run(CONNECTION_TYPE.WIFI, (form, peer, dialogs) =>
            {
                // The peer answers the first naks sends with a sequence NAK, then ACKs the
                // sequence number of the last send less stale. Returns the first sequence number,
                // those that reached the peer, and what CheckACK threw or showed.
                Func<int, int, Tuple<ushort, ushort[], string>> exchange = (naks, stale) =>
                {
                    int start = peer.Received.Length, n = 0;
                    ushort first = Kit.Get<ushort>(form, "_msgSeq");
                    peer.Script = req =>
                    {
                        ushort seq = Peer.HdrOf(req).Seq;
                        return (n++ < naks) ? Peer.Nak(seq, (ushort)MSG_NAK_TYPE.NAK_SEQ) : Peer.Ack(seq, (ushort)(seq - stale));
                    };
                    dialogs.Messages.Clear();
                    Kit.Call(form, "SendMsg", new MsgBrkName(new MsgHdr((byte)MsgDescr.BRKR_NAME), "Feeder 7"));
                    Exception error = Record.Exception(() => Kit.Call(form, "CheckACK", first, (byte)MsgDescr.BRKR_NAME));
                    byte[][] sent = peer.Received.Skip(start).ToArray();
                    Assert.All(sent, m => Assert.Equal("Feeder 7", Encoding.ASCII.GetString(((MsgBrkName)Support.RawDataToObject(ref m, typeof(MsgBrkName))).Name).TrimEnd('\0')));
                    return Tuple.Create(first, sent.Select(m => Peer.HdrOf(m).Seq).ToArray(), (error != null) ? error.Message : string.Join("|", dialogs.Messages));
                };

                // One resend, and the ACK of the resend is accepted (CheckACK allows for _retries).
                var r = exchange(1, 0);
                Assert.Equal(new[] { r.Item1, (ushort)(r.Item1 + 1) }, r.Item2);
                Assert.Equal("", r.Item3);
                // An ACK naming the first send after a resend is refused.
                r = exchange(1, 1);
                Assert.Equal(string.Format("Invalid Sequence: {0} To: {1}", r.Item1, r.Item1 + 1), r.Item3);
                // Two resends at most; the third sequence NAK is reported.
                r = exchange(3, 0);
                Assert.Equal(new[] { r.Item1, (ushort)(r.Item1 + 1), (ushort)(r.Item1 + 2) }, r.Item2);
                Assert.EndsWith("Response Error: 2", r.Item3);
            });
        }

        [Fact]
        public void PasswordsGoOutOnTheWireAlsoOnAResendButTheLogShowsAsterisks()
        {
            Run(CONNECTION_TYPE.WIFI, (form, peer, dialogs) =>
            {
                // Each first send gets a sequence NAK, so each message goes out twice.
                int n = 0;
                peer.Script = req => (n++ % 2 == 0) ? Peer.Nak(Peer.HdrOf(req).Seq, (ushort)MSG_NAK_TYPE.NAK_SEQ) : Peer.Ack(Peer.HdrOf(req).Seq);
                NetworkSetup setup = new NetworkSetup { SSID = MsgHdr.Text("PlantFloor", 32), Password = MsgHdr.Text("floorpass", 32) };
                object[] messages =
                {
                    new MsgNetworkSetup(new MsgHdr((byte)MsgDescr.SET_NET_SETUP), setup),
                    new MsgNetWebSetup(new MsgHdr((byte)MsgDescr.NET_WEB_USER_PW), "operator", "webpass"),
                    new MsgTripUnitPwd(new MsgHdr((byte)MsgDescr.TRIP_UNIT_USER_PW), "1234"),
                };
                long logStart = LogFile.Length;
                foreach (object msg in messages)
                {
                    ushort seq = Kit.Get<ushort>(form, "_msgSeq");
                    byte type = Peer.HdrOf(Support.StructureToByteArray(msg)).Type;
                    Kit.Call(form, "SendMsg", msg);
                    Kit.Call(form, "CheckACK", seq, type);
                }

                byte[][] wire = peer.Received.Skip(peer.Received.Length - 6).ToArray();
                string[] passwords = { "floorpass", "floorpass", "webpass", "webpass", "1234", "1234" };
                // The password of each message as sent, first send and resend alike.
                Func<byte[], byte[]>[] passwordOf =
                {
                    m => ((MsgNetworkSetup)Support.RawDataToObject(ref m, typeof(MsgNetworkSetup))).Setup.Password,
                    m => ((MsgNetWebSetup)Support.RawDataToObject(ref m, typeof(MsgNetWebSetup))).Password,
                    m => ((MsgTripUnitPwd)Support.RawDataToObject(ref m, typeof(MsgTripUnitPwd))).Password,
                };
                Assert.Equal(passwords, wire.Select((m, i) => Encoding.ASCII.GetString(passwordOf[i / 2](m)).TrimEnd('\0')));
                string log = LogFile.Since(logStart);
                Assert.Contains("Password = [42 42 42 42 42 42 42 42]", log);
                foreach (string password in passwords)
                {
                    Assert.DoesNotContain("Password = [" + string.Join(" ", Encoding.ASCII.GetBytes(password)), log);
                }
                Assert.Empty(dialogs.Messages);
            });
        }

        /// <summary>
        /// Opens the main window with no unit (its start-up connect fails), starts the peer and
        /// connects to it over link. The form closes before the peer stops.
        /// </summary>
        private static void Run(CONNECTION_TYPE link, Action<frmMPAPP, Peer, Dialogs> test)
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    frmMPAPP form = Kit.Open();
                    using (Peer peer = new Peer())
                    {
                        try
                        {
                            Connect(form, link);
                            dialogs.Messages.Clear();
                            test(form, peer, dialogs);
                        }
                        finally
                        {
                            form.Close();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Connects as the program does, then stops timer2 so that only the test talks to the peer.
        /// </summary>
        private static void Connect(frmMPAPP form, CONNECTION_TYPE link)
        {
            Kit.Set(form, "_server", "127.0.0.1");
            Assert.True((bool)Kit.Call(form, "getConnected", link));
            Kit.Get<System.Windows.Forms.Timer>(form, "timer2").Enabled = false;
        }
    }

    /// <summary>
    /// The program's log file.
    /// </summary>
    static class LogFile
    {
        public static readonly string Name = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InfoPro-MP-II", "InfoPro-MP-II.log");

        public static long Length
        {
            get { return File.Exists(Name) ? new FileInfo(Name).Length : 0; }
        }

        public static string Since(long start)
        {
            using (FileStream file = new FileStream(Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.Seek(start, SeekOrigin.Begin);
                return new StreamReader(file).ReadToEnd();
            }
        }
    }

    /// <summary>
    /// A scripted trip unit on 127.0.0.1 (TripUnit.Port, 57349 by default), for both links: it
    /// records every message, answers the reads of connectToAcPro itself and the rest by Script
    /// (no reply when Script gives null).
    /// </summary>
    sealed class Peer : IDisposable
    {
        private static readonly int HdrSize = Marshal.SizeOf(typeof(MsgHdr));
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, TripUnit.Port);
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly List<byte[]> _received = new List<byte[]>();

        public Func<byte[], byte[]> Script = req => null;

        public Peer()
        {
            _listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        lock (_clients)
                        {
                            _clients.Add(client);
                        }
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                    // The listener stopped.
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public byte[][] Received
        {
            get { lock (_received) { return _received.ToArray(); } }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] head;
                while ((head = Read(stream, HdrSize)) != null)
                {
                    byte[] body = Read(stream, HdrOf(head).Length);
                    if (body == null)
                    {
                        break;
                    }
                    byte[] msg = head.Concat(body).ToArray();
                    lock (_received)
                    {
                        _received.Add(msg);
                    }
                    byte[] reply = Answer(msg);
                    if (reply != null)
                    {
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
                // The program closed the link.
            }
        }

        private static byte[] Read(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0, n; got < count; got += n)
            {
                if ((n = stream.Read(data, got, count - got)) <= 0)
                {
                    return null;
                }
            }
            return data;
        }

        private byte[] Answer(byte[] msg)
        {
            ushort seq = HdrOf(msg).Seq;
            switch ((GLOBALS.MSG_TYPE)HdrOf(msg).Type)
            {
                case GLOBALS.MSG_TYPE.MSG_TYPE_CONNECT:
                    return Ack(seq);
                case GLOBALS.MSG_TYPE.MSG_TYPE_GET_SW_VER:
                    return Reply(new MsgRspSwVer { Version = new SwVer(3, 1, 0, 0) }, 5, seq);
                case GLOBALS.MSG_TYPE.MSG_TYPE_GET_SERIAL_NO:
                    return Reply(new MsgRspSerNum { Number = MsgHdr.Text("P-1", 16) }, 7, seq);
                case GLOBALS.MSG_TYPE.MSG_TYPE_GET_BRK_NAME:
                    return Reply(new MsgBrkName(new MsgHdr(0), "Peer"), 9, seq);
                case GLOBALS.MSG_TYPE.MSG_TYPE_GET_STATUS:
                    return Reply(new MsgStatusTU(), 12, seq);
                default:
                    return Script(msg);
            }
        }

        public static MsgHdr HdrOf(byte[] msg)
        {
            return (MsgHdr)Support.RawDataToObject(ref msg, typeof(MsgHdr));
        }

        /// <summary>
        /// message as a reply of this type to the request seq: its header is replaced by one from
        /// the trip unit to the PC, then the checksum (plus sumError) is filled in.
        /// </summary>
        public static byte[] Reply(object message, byte type, ushort seq, byte version = 1, int sumError = 0)
        {
            byte[] data = Support.StructureToByteArray(message);
            MsgHdr hdr = new MsgHdr(type, (ushort)(data.Length - HdrSize));
            hdr.Seq = seq;
            hdr.Version = version;
            hdr.Dst = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_PC;
            hdr.Src = (byte)GLOBALS.MSG_ADDRESS.MSG_ADDRESS_TRIP;
            Support.StructureToByteArray(hdr).CopyTo(data, 0);
            BitConverter.GetBytes((ushort)(Support.getChecksum(ref data, 0, data.Length) + sumError)).CopyTo(data, (int)Marshal.OffsetOf(typeof(MsgHdr), "ChkSum"));
            return data;
        }

        public static byte[] Ack(ushort seq, ushort? ackSeq = null, byte version = 1, int sumError = 0)
        {
            return Reply(new MsgACK { ACKSeq = ackSeq ?? seq }, 1, seq, version, sumError);
        }

        public static byte[] Nak(ushort seq, ushort error)
        {
            return Reply(new MsgNAK { Error = error }, 2, seq);
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
            }
        }
    }
}
