/*
 * Carries bytes to and from the trip unit over one of two independent paths. For USB, findFTDIPort
 * finds a device by its description, init stores that name, and open configures the device;
 * writeBytes and getInputBytes then move data synchronously through the handle until close. For
 * the network, IntfOpen connects and starts a background thread that reads until the link ends.
 * That thread passes each chunk to dataReceived and, when the end was not requested, passes the
 * reason to portError. The caller's thread and the receive thread read and swap _client
 * atomically.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace AC_PRO_MP
{
    /// <summary>
    /// Handlers run on the receive thread, not on the UI thread, and get an array holding exactly
    /// the bytes that arrived.
    /// </summary>
    public delegate void DataReceivedDeleg(ref byte[] data);
    public delegate void SetTextDeleg(string text);

    /// <summary>
    /// The link to the trip unit: USB through the FTDI D2XX driver library, or the network
    /// through a TCP client whose receive thread hands each arrival to dataReceived.
    /// </summary>
    public class CommIntf
    {
        private const uint FT_OK = 0;
        private const uint FT_OPEN_BY_DESCRIPTION = 2;
        private const byte FT_BITS_8 = 8;
        private const byte FT_STOP_BITS_1 = 0;
        private const byte FT_PARITY_NONE = 0;
        private const uint FT_PURGE_RX = 1;
        private const uint FT_PURGE_TX = 2;
        /// <summary>
        /// In milliseconds; every FT_SetTimeouts call here uses it as the write timeout, and reads
        /// use it unless a caller asks for another timeout.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 2000;

        [DllImport("ftd2xx")]
        private static extern uint FT_CreateDeviceInfoList(ref uint lpdwNumDevs);
        [DllImport("ftd2xx")]
        private static extern uint FT_GetDeviceInfoDetail(uint dwIndex, ref uint lpdwFlags, ref uint lpdwType, ref uint lpdwID,
            ref uint lpdwLocId, byte[] lpSerialNumber, byte[] lpDescription, ref IntPtr pftHandle);
        [DllImport("ftd2xx")]
        private static extern uint FT_OpenEx(string pArg1, uint Flags, ref IntPtr pHandle);
        [DllImport("ftd2xx")]
        private static extern uint FT_SetBaudRate(IntPtr ftHandle, uint BaudRate);
        [DllImport("ftd2xx")]
        private static extern uint FT_SetDataCharacteristics(IntPtr ftHandle, byte WordLength, byte StopBits, byte Parity);
        [DllImport("ftd2xx")]
        private static extern uint FT_SetTimeouts(IntPtr ftHandle, uint ReadTimeout, uint WriteTimeout);
        [DllImport("ftd2xx")]
        private static extern uint FT_Purge(IntPtr ftHandle, uint Mask);
        [DllImport("ftd2xx")]
        private static extern uint FT_Read(IntPtr ftHandle, byte[] lpBuffer, uint dwBytesToRead, ref uint lpBytesReturned);
        [DllImport("ftd2xx")]
        private static extern uint FT_Write(IntPtr ftHandle, byte[] lpBuffer, uint dwBytesToWrite, ref uint lpBytesWritten);
        [DllImport("ftd2xx")]
        private static extern uint FT_Close(IntPtr ftHandle);

        private DataReceivedDeleg _dataReceived;
        private SetTextDeleg _portError;

        private string _port = "";
        private IntPtr _handle = IntPtr.Zero;
        /// <summary>
        /// Holds the read timeout last given to the driver, so getInputBytes calls FT_SetTimeouts
        /// only when a different timeout is requested.
        /// </summary>
        private int _readTimeout = DEFAULT_TIMEOUT;

        // The current network connection. IntfClose clears it before closing the socket, so the
        // receive thread of a connection closed on purpose reports nothing.
        private TcpClient _client;

        public CommIntf(DataReceivedDeleg dataReceived, SetTextDeleg portError)
        {
            _dataReceived = dataReceived;
            _portError = portError;
        }

        /// <summary>
        /// Returns the name that init takes (the description itself) when a device has this
        /// description, "" when none has, and null when the driver library cannot be loaded.
        /// </summary>
        public string findFTDIPort(string description)
        {
            try
            {
                uint numDevs = 0;
                // A failed enumeration is reported the same way as an absent device, with an empty
                // string.
                if (FT_CreateDeviceInfoList(ref numDevs) != FT_OK)
                {
                    return "";
                }
                for (uint i = 0; i < numDevs; i++)
                {
                    uint flags = 0, type = 0, id = 0, locId = 0;
                    byte[] serial = new byte[16];
                    byte[] descr = new byte[64];
                    IntPtr handle = IntPtr.Zero;
                    // The description comes back NUL-padded in a 64-byte buffer, so only the text
                    // before the first NUL is compared, exactly and case-sensitively.
                    if (FT_GetDeviceInfoDetail(i, ref flags, ref type, ref id, ref locId, serial, descr, ref handle) == FT_OK &&
                        Encoding.ASCII.GetString(descr).Split('\0')[0] == description)
                    {
                        return description;
                    }
                }
                return "";
            }
            catch (DllNotFoundException)
            {
                // Null, unlike the empty string, tells the caller that the driver library itself
                // is missing or lacks an entry point.
                return null;
            }
            catch (EntryPointNotFoundException)
            {
                return null;
            }
        }

        public void init(string port)
        {
            _port = port;
        }

        /// <summary>
        /// Opens the device named by init at this baud rate, 8 data bits, 1 stop bit, no parity.
        /// </summary>
        public void open(int baud)
        {
            // Releasing any handle first keeps a reopen from leaking the previous device handle.
            close();
            IntPtr handle = IntPtr.Zero;
            uint status = FT_OpenEx(_port, FT_OPEN_BY_DESCRIPTION, ref handle);
            if (status != FT_OK)
            {
                throw new Exception(string.Format("Cannot open {0} (FT_STATUS {1})", _port, status));
            }
            _readTimeout = DEFAULT_TIMEOUT;
            // The chain stops at the first failing call and leaves that call's code in status for
            // the message. The purge drops any bytes left in the driver buffers from before.
            if ((status = FT_SetBaudRate(handle, (uint)baud)) != FT_OK ||
                (status = FT_SetDataCharacteristics(handle, FT_BITS_8, FT_STOP_BITS_1, FT_PARITY_NONE)) != FT_OK ||
                (status = FT_SetTimeouts(handle, (uint)_readTimeout, (uint)DEFAULT_TIMEOUT)) != FT_OK ||
                (status = FT_Purge(handle, FT_PURGE_RX | FT_PURGE_TX)) != FT_OK)
            {
                // The new handle was never stored, so it is closed here; _handle stays zero and
                // isOpen reports false.
                FT_Close(handle);
                throw new Exception(string.Format("Cannot set up {0} (FT_STATUS {1})", _port, status));
            }
            _handle = handle;
        }

        public void writeBytes(ref byte[] data)
        {
            uint written = 0;
            uint status = FT_Write(_handle, data, (uint)data.Length, ref written);
            if (status != FT_OK || written != data.Length)
            {
                throw new Exception(string.Format("USB write failed (FT_STATUS {0}, {1} of {2} bytes)", status, written, data.Length));
            }
        }

        public int getInputBytes(ref byte[] buffer, int offset, int count)
        {
            return getInputBytes(ref buffer, offset, count, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// Reads count bytes into buffer at offset and returns how many arrived before the
        /// timeout (ms).
        /// </summary>
        public int getInputBytes(ref byte[] buffer, int offset, int count, int timeout)
        {
            uint status;
            if (timeout != _readTimeout)
            {
                if ((status = FT_SetTimeouts(_handle, (uint)timeout, (uint)DEFAULT_TIMEOUT)) != FT_OK)
                {
                    throw new Exception(string.Format("USB set timeouts failed (FT_STATUS {0})", status));
                }
                _readTimeout = timeout;
            }
            // The driver reads into a scratch array, and only the bytes actually read are copied
            // into buffer. A timeout returns a smaller count rather than throwing and leaves the
            // rest of buffer untouched. Example: count 10 with 4 bytes arriving returns 4 and
            // fills buffer[offset] to buffer[offset+3].
            byte[] data = new byte[count];
            uint read = 0;
            if ((status = FT_Read(_handle, data, (uint)count, ref read)) != FT_OK)
            {
                throw new Exception(string.Format("USB read failed (FT_STATUS {0})", status));
            }
            Array.Copy(data, 0, buffer, offset, (int)read);
            return (int)read;
        }

        public string getName()
        {
            return _port;
        }

        public bool isOpen()
        {
            return _handle != IntPtr.Zero;
        }

        public void close()
        {
            if (_handle != IntPtr.Zero)
            {
                FT_Close(_handle);
                _handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Connects to server:port within 3 s and starts the receive thread. False on failure.
        /// </summary>
        public bool IntfOpen(string server, int port)
        {
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult result = client.BeginConnect(server, port, null, null);
                // Waits at most 3000 ms; closing the client on timeout abandons the pending
                // attempt.
                if (!result.AsyncWaitHandle.WaitOne(3000))
                {
                    client.Close();
                    return false;
                }
                // Throws when the connection was refused or failed, and the catch turns that into
                // false.
                client.EndConnect(result);
            }
            catch (Exception)
            {
                client.Close();
                return false;
            }
            _client = client;
            Thread thread = new Thread(receive);
            thread.IsBackground = true;
            // Passing the client as the thread state ties this thread to this one connection; each
            // later IntfOpen starts its own thread.
            thread.Start(client);
            return true;
        }

        public void IntfClose(string server)
        {
            // The atomic swap lets only one of IntfClose and the receive thread take the client,
            // so the client is closed and handled once.
            TcpClient client = Interlocked.Exchange(ref _client, null);
            if (client != null)
            {
                client.Close();
            }
        }

        public void SendData(ref byte[] data)
        {
            // The local copy keeps the null check and the write on the same client while the
            // receive thread may clear the field.
            TcpClient client = _client;
            if (client == null)
            {
                throw new Exception("Not connected");
            }
            client.GetStream().Write(data, 0, data.Length);
        }

        public bool IsConnected()
        {
            TcpClient client = _client;
            return client != null && client.Connected;
        }

        private void receive(object state)
        {
            TcpClient client = (TcpClient)state;
            // Each Read takes at most 64 KiB, so a larger burst arrives as several callbacks.
            byte[] buffer = new byte[65536];
            string error = "Connection lost";
            try
            {
                NetworkStream stream = client.GetStream();
                int count;
                // Read returns 0 when the peer closes the connection, which ends the loop with the
                // default error text.
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Each chunk gets a fresh array because buffer is reused by the next Read.
                    byte[] data = new byte[count];
                    Array.Copy(buffer, data, count);
                    _dataReceived(ref data);
                }
            }
            catch (Exception e)
            {
                // Also reached when IntfClose closes the socket under a pending Read.
                error = e.Message;
            }
            // Reported only while this is still the current connection, so once, and not after
            // IntfClose.
            if (Interlocked.CompareExchange(ref _client, null, client) == client)
            {
                client.Close();
                _portError(error);
            }
        }
    }
}
