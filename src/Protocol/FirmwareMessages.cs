using System.Runtime.InteropServices;

namespace AC_PRO_MP
{
    // The firmware upgrade (frmFirmware): FW_START announces the image, FW_BLOCK carries it in
    // numbered blocks, and FW_END (a bare MsgHdr) closes it. The unit answers each with a MsgACK;
    // it ACKs FW_END only when the bytes it received match the length and checksum announced by
    // FW_START, and sends a MsgNAK otherwise.

    /// <summary>
    /// Announces an image of ImageLength bytes whose 16-bit byte sum (Support.getChecksum) is
    /// ImageChecksum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgFwStart
    {
        public MsgHdr Hdr;
        public uint ImageLength;
        public ushort ImageChecksum;

        public MsgFwStart(MsgHdr hdr, uint imageLength, ushort imageChecksum)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgFwStart));
            ImageLength = imageLength;
            ImageChecksum = imageChecksum;
        }
    }

    /// <summary>
    /// Block BlockNum (from 0) of the image: image bytes BlockNum * DATA_SIZE on, Size of them
    /// (DATA_SIZE except in the last block), the rest of Data zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgFwBlock
    {
        public const int DATA_SIZE = 128;

        public MsgHdr Hdr;
        public ushort BlockNum;
        public ushort Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DATA_SIZE)]
        public byte[] Data;

        public MsgFwBlock(MsgHdr hdr, ushort blockNum, byte[] image, int offset, int size)
        {
            Hdr = hdr;
            Hdr.Length = MsgHdr.BodySize(typeof(MsgFwBlock));
            BlockNum = blockNum;
            Size = (ushort)size;
            Data = new byte[DATA_SIZE];
            System.Array.Copy(image, offset, Data, 0, size);
        }
    }
}
