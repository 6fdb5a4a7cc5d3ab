// Part of the trip-unit stand-in (see Program.cs). Handle's default case asks HandleMore first:
// here the firmware upgrade of frmFirmware (FW_START, FW_BLOCK, FW_END; see
// src/Protocol/FirmwareMessages.cs). The image is checked and dropped: the unit's state, its
// firmware version included, stays as it was.

using System.IO;

using AC_PRO;
using AC_PRO_MP;

namespace TripUnitStub
{
    public partial class TripUnit
    {
        // The upload in progress: what FW_START announced and the blocks received so far. One
        // upload at a time, as on the device; FW_START starts over.
        private MemoryStream _fwImage;
        private uint _fwLength;
        private ushort _fwChecksum;
        private ushort _fwNextBlock;

        private bool HandleMore(MsgHdr hdr, byte[] msg, Stream reply)
        {
            switch (hdr.Type)
            {
                case (byte)MsgDescr.FW_START:
                    {
                        MsgFwStart req = (MsgFwStart)Support.RawDataToObject(ref msg, typeof(MsgFwStart));
                        _fwImage = new MemoryStream();
                        _fwLength = req.ImageLength;
                        _fwChecksum = req.ImageChecksum;
                        _fwNextBlock = 0;
                        // Only refusals and the end are printed, not every accepted block.
                        Ack(reply, hdr.Seq);
                        return true;
                    }
                case (byte)MsgDescr.FW_BLOCK:
                    {
                        MsgFwBlock req = (MsgFwBlock)Support.RawDataToObject(ref msg, typeof(MsgFwBlock));
                        if (_fwImage == null || req.BlockNum != _fwNextBlock || req.Size > MsgFwBlock.DATA_SIZE)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_RSP);
                            Log(hdr, string.Format("block {0} of {1} bytes (expected block {2}{3}) -> NAK_INV_RSP",
                                req.BlockNum, req.Size, _fwNextBlock, _fwImage == null ? ", no FW_START" : ""));
                            return true;
                        }
                        _fwImage.Write(req.Data, 0, req.Size);
                        _fwNextBlock++;
                        Ack(reply, hdr.Seq);
                        return true;
                    }
                case (byte)MsgDescr.FW_END:
                    {
                        if (_fwImage == null)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_RSP);
                            Log(hdr, "no FW_START -> NAK_INV_RSP");
                            return true;
                        }
                        byte[] image = _fwImage.ToArray();
                        ushort checksum = Support.getChecksum(ref image, 0, image.Length);
                        string result;
                        if (image.Length != _fwLength)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_INV_LENGTH);
                            result = "NAK_INV_LENGTH";
                        }
                        else if (checksum != _fwChecksum)
                        {
                            Nak(reply, hdr.Seq, (ushort)MSG_NAK_TYPE.NAK_CHECKSUM);
                            result = "NAK_CHECKSUM";
                        }
                        else
                        {
                            Ack(reply, hdr.Seq);
                            result = "ACK";
                        }
                        Log(hdr, string.Format("firmware image {0} bytes in {1} blocks, checksum 0x{2:X4} (announced {3} bytes, 0x{4:X4}) -> {5}",
                            image.Length, _fwNextBlock, checksum, _fwLength, _fwChecksum, result));
                        _fwImage = null;
                        return true;
                    }
            }
            return false;
        }
    }
}
