/*
 * Reads alarms, dynamics, network state and Modbus configuration from the trip unit. Each read
 * sends a header-only request with SendMsg, then fills a buffer of the marshalled size of the
 * expected reply with readResponse, maps it onto the reply struct and checks the header type. The
 * populate methods fill the protection-setting combo boxes from tables scaled by the CT rating,
 * the virtual plug or the selected LT pickup; several index listLTpickup by
 * cBoxLTpickup.SelectedIndex, so populateLTpickup has to run before them. collectSettings copies
 * inSettings and the control values into outSettings, and applySettings sends outSettings and the
 * Modbus config and then reloads. displaySettings goes the other way, selecting list entries whose
 * text matches the stored inSettings values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;

using AC_PRO;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// Only the Alarms member of the decoded reply is passed back; the header is used just for
        /// the type check.
        /// </summary>
        private FVAlarms getAlarms()
        {
            FVAlarms rspAlarms = new FVAlarms();
            // The buffer length is the marshalled size of MsgAlarms, so readResponse is asked for
            // exactly one reply of that layout, and RawDataToObject maps those bytes onto the
            // struct.
            var rbuf = new byte[Marshal.SizeOf(typeof(MsgAlarms))];
            MsgHdr msgReqAlarms = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_ALARMS);
            SendMsg(msgReqAlarms);
            // With no response an empty FVAlarms is returned. A response of the wrong type is
            // reported and also returns an empty one.
            if (readResponse(ref rbuf))
            {
                MsgAlarms msgRspAlarms = (MsgAlarms)Support.RawDataToObject(ref rbuf, typeof(MsgAlarms));
                if (msgRspAlarms.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_ALARMS_RSP)
                {
                    rspAlarms = msgRspAlarms.Alarms;
                }
                else
                {
                    // The error carries the sequence number from the reply's own header, and the
                    // text shows the received type and the request type as numbers.
                    communicationError(msgRspAlarms.Hdr.Seq,
                        MSG_NAK_TYPE.NAK_INV_RSP,
                        string.Format("Invalid Response: {0} To: {1}",
                        msgRspAlarms.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_ALARMS)
                    );
                }
            }

            return rspAlarms;
        }

        /// <summary>
        /// Uses the same request, read and type-check pattern as getAlarms, decoding into
        /// MsgRspDynamics and returning its Dynam member.
        /// </summary>
        private Dynamics getDynamics()
        {
            Dynamics rspDynam = new Dynamics();
            var rbuf = new byte[Marshal.SizeOf(typeof(MsgRspDynamics))];
            // Any failure returns a default Dynamics.
            MsgHdr msgReqDynam = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_DYNAMICS);
            SendMsg(msgReqDynam);
            if (readResponse(ref rbuf))
            {
                MsgRspDynamics msgRspDynam = (MsgRspDynamics)Support.RawDataToObject(ref rbuf, typeof(MsgRspDynamics));
                if (msgRspDynam.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_DYNAMICS_RSP)
                {
                    rspDynam = msgRspDynam.Dynam;
                }
                else
                {
                    // The text names the GET_DYNAMICS request type, not the expected response
                    // type.
                    communicationError(msgRspDynam.Hdr.Seq,
                        MSG_NAK_TYPE.NAK_INV_RSP,
                        string.Format("Invalid Response: {0} To: {1}",
                        msgRspDynam.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_DYNAMICS)
                    );
                }
            }

            return rspDynam;
        }

        /// <summary>
        /// Unlike getAlarms, the send sits inside the try, so an exception from SendMsg or
        /// readResponse is reported through intfPortError and not thrown to the caller.
        /// </summary>
        private UInt16 getNetworkState()
        {
            try
            {
                // Returns 0 on no reply, a wrong type or an exception, so failure cannot be told
                // apart from a state of 0. A wrong type is not reported here.
                MsgHdr msgReqNetworkState = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_NETWORK_STATE);
                SendMsg(msgReqNetworkState);

                var rbuf = new byte[Marshal.SizeOf(typeof(MsgNetworkState))];
                if (readResponse(ref rbuf))
                {
                    MsgNetworkState msgNetworkState = (MsgNetworkState)Support.RawDataToObject(ref rbuf, typeof(MsgNetworkState));
                    if (msgNetworkState.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_NETWORK_STATE_RSP)
                    {
                        // The whole state struct is cached in _adapterState before its State field
                        // is returned; on any failure _adapterState keeps whatever it held before.
                        _adapterState = msgNetworkState.State;
                        return _adapterState.State;
                    }
                }
            }

            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// Sends the get-Modbus-config request, caches a matching reply in _modbusConfig, and hands
        /// back the ModbusConfig member of whatever was decoded.
        /// </summary>
        private ModbusConfiguration getRS485Addr()
        {
            // Starting from a default message means that with no reply the caller gets a default
            // ModbusConfig and _modbusConfig is left unchanged.
            MsgModbusConfig msgRS485Addr = new MsgModbusConfig();
            var rbuf = new byte[Marshal.SizeOf(typeof(MsgModbusConfig))];
            // _modbusConfig is updated only on a matching reply, but the decoded config is
            // returned either way.
            MsgHdr msgReqRS485Addr = new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MODBUS_CONFIG);
            SendMsg(msgReqRS485Addr);
            if (readResponse(ref rbuf))
            {
                msgRS485Addr = (MsgModbusConfig)Support.RawDataToObject(ref rbuf, typeof(MsgModbusConfig));
                if (msgRS485Addr.Hdr.Type == (byte)GLOBALS.MSG_TYPE.MSG_TYPE_MODBUS_CONFIG_RSP)
                {
                    // applySettings later writes _modbusConfig back to the unit, so this cache is
                    // what gets sent there.
                    _modbusConfig = msgRS485Addr.ModbusConfig;
                }
                else
                {
                    communicationError(msgRS485Addr.Hdr.Seq,
                        MSG_NAK_TYPE.NAK_INV_RSP,
                        string.Format("Invalid Response: {0} To: {1}",
                        msgRS485Addr.Hdr.Type, (byte)GLOBALS.MSG_TYPE.MSG_TYPE_GET_MODBUS_CONFIG)
                    );
                }
            }

            return msgRS485Addr.ModbusConfig;
        }

        /// <summary>
        /// Index 0 of this list is treated as off elsewhere: populateGFpickup and populateGFdelay
        /// disable their boxes when it is selected.
        /// </summary>
        private void populateGroundFault()
        {
            try
            {
                cBoxGFType.Items.Clear();
                cBoxGFType.Items.Add(GF_TYPE[0]);
                cBoxGFType.Items.Add(GF_TYPE[1]);
                cBoxGFType.Items.Add(GF_TYPE[2]);
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// The quick-trip list always offers GF_TYPE[0], then adds entries according to the main
        /// ground-fault type. For index 0 it adds both others, for 1 only GF_TYPE[1], and for 2
        /// only GF_TYPE[2]; with nothing selected it holds just GF_TYPE[0]. Because positions here
        /// then differ from GF_TYPE indexes, collectSettings maps back with Array.IndexOf and
        /// displaySettings with FindStringExact.
        /// </summary>
        private void populateQuickTripGroundFault()
        {
            try
            {
                cBoxQTGFType.Items.Clear();
                cBoxQTGFType.Items.Add(GF_TYPE[0]);
                if (cBoxGFType.SelectedIndex == 0)
                {
                    cBoxQTGFType.Items.Add(GF_TYPE[1]);
                    cBoxQTGFType.Items.Add(GF_TYPE[2]);
                }
                else if (cBoxGFType.SelectedIndex == 1)
                {
                    cBoxQTGFType.Items.Add(GF_TYPE[1]);
                }
                else if (cBoxGFType.SelectedIndex == 2)
                {
                    cBoxQTGFType.Items.Add(GF_TYPE[2]);
                }
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Builds the instantaneous pickup list for the current STRType and CT rating; STRType
        /// values outside 0 to 6 leave the box empty.
        /// </summary>
        private void populateInstPickup()
        {
            try
            {
                var ctIndex = FormSysSet.GetCTIndex(inSettings.CTRating);

                cBoxInstpickup.Items.Clear();
                switch (inSettings.STRType)
                {
                    case 0:
                        {
                            int i = 0;
                            // Rows of inst18M are read until the first 0 entry, and each value is
                            // scaled by the CT rating. With a row of 2, 4, 0 and a CT rating of
                            // 800, the items are 1600 and 3200.
                            while (inst18M[InstCT[ctIndex], i] != 0)
                                cBoxInstpickup.Items.Add(inst18M[InstCT[ctIndex], i++] * FormSysSet.ctRating[ctIndex]);
                        }
                        break;

                    case 1:                            // LS
                    case 2:                            // LSI type          
                        {
                            // LS and LSI scale each inst28D factor by the selected LT pickup,
                            // falling back to the first LT value when the selection is out of
                            // range. With no LT values built yet, the box stays empty.
                            if (listLTpickup.Count > 0)
                            {
                                for (int i = 0; i < inst28D.Count(); i++)
                                    cBoxInstpickup.Items.Add(
                                        Support.FltToUInt16(inst28D[i] *
                                            listLTpickup[
                                                ((cBoxLTpickup.SelectedIndex >= 0) &&
                                                    (cBoxLTpickup.SelectedIndex < listLTpickup.Count)) ? cBoxLTpickup.SelectedIndex : 0],
                                            4)
                                    );
                            }
                        }
                        break;

                    case 3:                            // E(18M)       
                    case 4:
                        // These types get one fixed entry, from inst38S scaled by the CT rating.
                        cBoxInstpickup.Items.Add(inst38S[InstCT[ctIndex]] * FormSysSet.ctRating[ctIndex]);
                        break;

                    case 5:                            // M(18M/m58U)
                    case 6:
                        // The table depends on breaker type, inst18M for 0 and inst58U for 1. Any
                        // other breaker type adds nothing.
                        if (inSettings.BrkrType == 0)
                        {
                            int i = 0;
                            while (inst18M[InstCT[ctIndex], i] != 0)
                                cBoxInstpickup.Items.Add(inst18M[InstCT[ctIndex], i++] * FormSysSet.ctRating[ctIndex]);
                        }
                        else if (inSettings.BrkrType == 1)
                        {
                            int i = 0;
                            while (inst58U[InstCT[ctIndex], i] != 0)
                                cBoxInstpickup.Items.Add(inst58U[InstCT[ctIndex], i++] * FormSysSet.ctRating[ctIndex]);
                        }
                        break;
                }

                cBoxInstpickup.Enabled = ckBxInst.Checked;
                // The first entry is preselected only when the instantaneous checkbox is ticked
                // and the list is not empty; otherwise nothing is selected.
                cBoxInstpickup.SelectedIndex = cBoxInstpickup.Enabled && (cBoxInstpickup.Items.Count > 0) ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// listLTpickup keeps the unrounded products and the combo shows them rounded through
        /// FltToUInt16. The two are filled in the same loop, so list index and combo index always
        /// match; later methods depend on that.
        /// </summary>
        private void populateLTpickup()
        {
            try
            {
                var ctIndex = FormSysSet.GetCTIndex(inSettings.CTRating);

                listLTpickup.Clear();
                cBoxLTpickup.Items.Clear();

                if (inSettings.STRType == 1 || inSettings.STRType == 3 || inSettings.STRType == 5)
                {
                    // LOTS have no setting of virtual plug, CT rating is virtual plug;
                    if (ctIndex >= 0)
                    {
                        for (int i = 0; i < LTPU.Count(); i++)
                        {
                            // Example: an LTPU factor of 0.5 with a CT rating of 800 stores 400.
                            listLTpickup.Add(LTPU[i] * FormSysSet.ctRating[ctIndex]);
                            cBoxLTpickup.Items.Add(Support.FltToUInt16(listLTpickup[i], 4));
                        }

                        cBoxLTpickup.SelectedIndex = 0;
                    }
                }
                else if (inSettings.STRType == 2 || inSettings.STRType == 4 || inSettings.STRType == 6)
                {
                    // LSI (L), E(LSS) M(LSIG) have a virtual plug less than CT.

                    if (ctIndex >= 0 && inSettings.VirtPlug >= 0)
                    {
                        for (int i = 0; i < LTPUL.Count(); i++)
                        {
                            // Here the factors are applied to the virtual plug rating rather than
                            // the CT rating.
                            listLTpickup.Add(LTPUL[i] * inSettings.VirtPlug);
                            cBoxLTpickup.Items.Add(Support.FltToUInt16(listLTpickup[i], 4));
                        }

                        cBoxLTpickup.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Type 0 and unknown types leave both lists empty with no selection.
                    cBoxLTpickup.SelectedIndex = -1;
                }
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Each STPU factor is multiplied by the unrounded LT value at cBoxLTpickup's selected
        /// index. With no LT selection that index is -1, the list access throws, and the catch
        /// reports it with the box left empty.
        /// </summary>
        private void populateSTpickup()
        {
            try
            {
                cBoxSTpickup.Items.Clear();
                for (int i = 0; i < STPU.Count(); i++)
                    cBoxSTpickup.Items.Add(Support.FltToUInt16(STPU[i] * listLTpickup[cBoxLTpickup.SelectedIndex], 4));
                cBoxSTpickup.SelectedIndex = cBoxSTpickup.Enabled && (cBoxSTpickup.Items.Count > 0) ? 0 : -1;      // put cursor to the first one of the list
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        private void populateSTdelay()
        {
            try
            {
                cBoxSTdelay.Items.Clear();
                // With I2T ticked, only STDelay[1] to STDelay[3] are offered; otherwise STDelay[0]
                // to STDelay[4], five entries.
                for (int i = (ckBxSTI2T.Checked ? 1 : 0); i < (ckBxSTI2T.Checked ? 4 : 5); i++)
                    cBoxSTdelay.Items.Add(STDelay[i]);
                cBoxSTdelay.SelectedIndex = cBoxSTdelay.Enabled && (cBoxSTdelay.Items.Count > 0) ? 0 : -1;      // put cursor to the first one of the list
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        private void populateLTdelay()
        {
            try
            {
                cBoxLTdelay.Items.Clear();
                if (inSettings.STRType == 5 || inSettings.STRType == 6)  // M class must have a time delay, provided by Electric Actuator
                {
                    // The whole LTDelay table is offered here.
                    for (int i = 0; i < LTDelay.Count(); i++)
                        cBoxLTdelay.Items.Add(LTDelay[i]);
                    cBoxLTdelay.SelectedIndex = 0;
                }
                else if (inSettings.STRType != 0)     // 0 is B that has no such selection
                {
                    // Types other than B and M get a single fixed LT delay of 120.
                    cBoxLTdelay.Items.Add(120);
                    cBoxLTdelay.SelectedIndex = 0;
                }
                else
                {
                    cBoxLTdelay.SelectedIndex = -1;
                }
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Fills the ground-fault pickup list from the CT rating's row of GFPU.
        /// </summary>
        private void populateGFpickup()
        {
            try
            {
                Int32 t = FormSysSet.GetCTIndex(inSettings.CTRating);

                if (t >= 0)
                {
                    cBoxGFpickup.Items.Clear();

                    int i = 0;
                    // The row is read until the first 0.0 entry, and each value is converted to
                    // Int16 for display.
                    while (GFPU[t, i] != (decimal)0.0)
                        cBoxGFpickup.Items.Add(Convert.ToInt16(GFPU[t, i++]));

                    // The list is filled even when the box ends up disabled, so displaySettings
                    // can still search it by text.
                    cBoxGFpickup.Enabled = cBoxGFType.Enabled && (cBoxGFType.SelectedIndex != 0);    // if Disable don't display
                    cBoxGFpickup.SelectedIndex = cBoxGFpickup.Enabled && cBoxGFpickup.Items.Count > 0 ? 0 : -1;
                }
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Ground-fault delays reuse the ST delay table without its first entry.
        /// </summary>
        private void populateGFdelay()
        {
            try
            {
                cBoxGFdelay.Items.Clear();
                for (int i = 1; i < STDelay.Count(); i++)
                    cBoxGFdelay.Items.Add(STDelay[i]);

                cBoxGFdelay.Enabled = cBoxGFType.Enabled && (cBoxGFType.SelectedIndex != 0);    // if Disable don't display
                cBoxGFdelay.SelectedIndex = cBoxGFdelay.Enabled && cBoxGFdelay.Items.Count > 0 ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// The first entry is 10% of the CT rating. It is then rounded down to a multiple of 10 and
        /// stepped by 10 up to the CT rating, capped at 1200.
        /// </summary>
        private void populateQTGFpickup()
        {
            try
            {
                UInt16 ctIndex = FormSysSet.GetCTIndex(inSettings.CTRating);

                cBoxQTGFpickup.Items.Clear();

                // DEVICE-224, Sensor CT's > 1200 QT GF pickup is max 1200 (120% CT of 1200).
                if (ctIndex >= 0)
                {
                    // Example: a CT rating of 250 gives 25, which is added as is, then becomes 20
                    // for stepping.
                    int gfStep = Convert.ToInt32(0.1 * inSettings.CTRating);
                    cBoxQTGFpickup.Items.Add(gfStep);

                    if (gfStep % 10 != 0)
                    {
                        gfStep -= gfStep % 10;
                    }

                    // For CT 250 the loop adds 30 through 250, since it continues while the step
                    // is at most 240. For CT 1600 the first entry is 160 and the steps run to
                    // 1200, the cap.
                    while (gfStep <= ((inSettings.CTRating > 1200) ? 1200 : inSettings.CTRating) - 10)
                    {
                        gfStep += 10;
                        cBoxQTGFpickup.Items.Add(gfStep);
                    }
                }

                cBoxQTGFpickup.Enabled = cBoxQTGFType.Enabled && (cBoxQTGFType.SelectedIndex != 0);    // if Disable don't display
                // Selection needs both an enabled box and a quick-trip type other than index 0 in
                // its own list.
                cBoxQTGFpickup.SelectedIndex = cBoxQTGFpickup.Enabled && cBoxQTGFpickup.Items.Count > 0 ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Builds the first current-indication list as Ic1PU factors times the selected LT value;
        /// it stays empty until the LT list has a selection.
        /// </summary>
        private void populateIC1pickup()
        {
            try
            {
                cBoxIC1pickup.Items.Clear();

                if ((cBoxLTpickup.SelectedIndex >= 0) && (cBoxLTpickup.Items.Count > 0))
                {
                    // need cBoxLTpickup populated first
                    for (int i = 0; i < Ic1PU.Count(); i++)
                        cBoxIC1pickup.Items.Add(Support.FltToUInt16(
                            (Ic1PU[i] * listLTpickup[cBoxLTpickup.SelectedIndex]),
                            4)
                        );
                }

                // Preselects the first entry only when IC1 is ticked and the box is enabled.
                cBoxIC1pickup.SelectedIndex = (ckBxIC1.Checked && cBoxIC1pickup.Enabled && (cBoxIC1pickup.Items.Count > 0)) ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Same as populateIC1pickup, using Ic2PU and the IC2 controls.
        /// </summary>
        private void populateIC2pickup()
        {
            try
            {
                cBoxIC2pickup.Items.Clear();

                if ((cBoxLTpickup.SelectedIndex >= 0) && (cBoxLTpickup.Items.Count > 0))
                {
                    // need cBoxLTpickup populated first
                    for (int i = 0; i < Ic2PU.Count(); i++)
                        cBoxIC2pickup.Items.Add(Support.FltToUInt16(Ic2PU[i] * listLTpickup[cBoxLTpickup.SelectedIndex],
                                                                    4));
                }

                cBoxIC2pickup.SelectedIndex = (ckBxIC2.Checked && cBoxIC2pickup.Enabled && (cBoxIC2pickup.Items.Count > 0)) ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Builds quick-trip instantaneous pickups in steps of 100 up to this CT rating's limit in
        /// maxQT_IT, always ending with the limit itself.
        /// </summary>
        private void populateQTInstPickup()
        {
            try
            {
                var ctIndex = FormSysSet.GetCTIndex(inSettings.CTRating);

                cBoxQTinstpickup.Items.Clear();

                if (ctIndex >= 0)
                {
                    int max_pickup = maxQT_IT[ctIndex];
                    // The start is 1.5 times the selected LT text for STRType 1 and 2, and twice
                    // the CT rating for the others. Each step adds 100 and then drops to a
                    // multiple of 100. Example: an LT of 650 starts at 975, then 1000, 1100 and so
                    // on. If the start is already at or above the limit, only the limit is listed.
                    for (int i = Convert.ToInt32(
                        inSettings.STRType == 1 || inSettings.STRType == 2 ?
                        1.5 * Convert.ToInt32(cBoxLTpickup.SelectedItem) :      // HS-82, 1.5 X selected LT for LS/LSI
                        2 * Convert.ToInt32(inSettings.CTRating));              // 2 X CTRating for all others
                        i < max_pickup; i += 100, i -= (i % 100))
                    {
                        cBoxQTinstpickup.Items.Add(i);
                    }
                    cBoxQTinstpickup.Items.Add(max_pickup);
                }

                cBoxQTinstpickup.SelectedIndex = cBoxQTinstpickup.Enabled && cBoxQTinstpickup.Items.Count > 0 ? 0 : -1;
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// populateNPpickup treats index 0 of this list as off.
        /// </summary>
        private void populateNPtype()
        {
            cBoxNPType.Items.Clear();
            cBoxNPType.Items.AddRange(NP_TYPE);
        }

        /// <summary>
        /// The neutral pickup input is enabled only for a type other than index 0, with a range
        /// whose minimum is at least 40.
        /// </summary>
        private void populateNPpickup()
        {
            numUpDownNPP.Enabled = cBoxNPType.Enabled && cBoxNPType.SelectedIndex > 0;
            numUpDownNPP.Maximum = 200;
            // Integer arithmetic: CT 800 with LT 400 gives 40*800/400 = 80, and LT 800 gives 40.
            // With no LT selection, the division falls back to the CT rating, giving 40.
            numUpDownNPP.Minimum = Math.Max(40, 40 * inSettings.CTRating /
                (Convert.ToInt32(cBoxLTpickup.SelectedItem) != 0 ? Convert.ToInt32(cBoxLTpickup.SelectedItem) : inSettings.CTRating));
            SetNumUpDown(numUpDownNPP);
        }

        /// <summary>
        /// outSettings must already hold the values to send, as collectSettings fills them. The
        /// progress form is closed after the catch, so it closes on failure too.
        /// </summary>
        private void applySettings()
        {
            var frmProgress = new FormProgress("Sending settings to Trip Unit ...");
            _logWriter.log("Sending settings to Trip Unit");

            try
            {
                // timer1 runs with a 30-second interval for the duration of the transfer and is
                // switched off only after the reload.
                timer1.Interval = 30000;
                timer1.Enabled = true;
                setTransferDataProgress(frmProgress);

                // Firmware at or above REL_3_VERSION takes the DeviceSettings2 layout under
                // SETTINGS2_RSP. Older firmware takes DeviceSettings1 under SETTINGS1_RSP. The ACK
                // check below has to pick the same type.
                if (_firmwareRevision >= FormSysSet.REL_3_VERSION)
                {
                    DeviceSettings2 ds2 = new DeviceSettings2();
                    Support.CopyObjects(outSettings, ds2);

                    MsgSettings2 msgSettings2 = new MsgSettings2(new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP), ds2);
                    SendMsg(msgSettings2);
                }
                else
                {
                    DeviceSettings1 ds1 = new DeviceSettings1();
                    Support.CopyObjects(outSettings, ds1);

                    MsgSettings1 msgSettings1 = new MsgSettings1(new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP), ds1);
                    SendMsg(msgSettings1);
                }

                // The acknowledgement is matched against _msgSeq - 1, one below the counter after
                // the send.
                CheckACK((UInt16)(_msgSeq - 1), (byte)(_firmwareRevision >= FormSysSet.REL_3_VERSION ?
                    GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS2_RSP : GLOBALS.MSG_TYPE.MSG_TYPE_SETTINGS1_RSP));

                // The cached _modbusConfig is written back with every settings transfer, after the
                // settings themselves are acknowledged.
                MsgModbusConfig msgWriteRS485Addr = new MsgModbusConfig(
                    new MsgHdr((byte)GLOBALS.MSG_TYPE.MSG_TYPE_SET_MODBUS_CONFIG), _modbusConfig);
                SendMsg(msgWriteRS485Addr);

                CheckACK((UInt16)(_msgSeq - 1), (byte)GLOBALS.MSG_TYPE.MSG_TYPE_SET_MODBUS_CONFIG);

				// Settings are re-read after the writes so the form shows what the unit now holds.
				getCurrentSettings(true);
                
                timer1.Enabled = false;
            }

            catch (Exception ex)
            {
                intfPortError(ex.Message);
            }

            frmProgress.Close();
        }

        /// <summary>
        /// System fields pass through from inSettings unchanged. Each protection value is taken
        /// from its control only when that control is enabled or ticked; otherwise it is 0.
        /// </summary>
        private void collectSettings()
        {
            outSettings.STRType = inSettings.STRType;
            outSettings.CTRating = inSettings.CTRating;
            outSettings.VirtPlug = inSettings.VirtPlug;
            outSettings.BrkrType = inSettings.BrkrType;
            outSettings.Frequency = inSettings.Frequency;
            outSettings.LTPickup = Convert.ToUInt16(cBoxLTpickup.Enabled ? cBoxLTpickup.SelectedItem : 0);
            outSettings.LTDelay = Convert.ToUInt16(cBoxLTdelay.Enabled ? cBoxLTdelay.SelectedItem : 0);
            // Newer firmware takes the neutral protection type index; older firmware takes a 0 or
            // 1 flag from the overload checkbox.
            outSettings.NeutralProtection = (byte)(_firmwareRevision >= FormSysSet.REL_3_VERSION ?
                (cBoxNPType.SelectedIndex >= 0 ? cBoxNPType.SelectedIndex : 0) : (ckBxNeutralOL.Checked ? 1 : 0));
            outSettings.NPPickup = (byte)numUpDownNPP.Value;
            outSettings.STPickup = Convert.ToUInt16(cBoxSTpickup.Enabled ? cBoxSTpickup.SelectedItem : 0);
            // Delays are shown in seconds and sent in tenths: a selected 0.4 becomes 4.
            outSettings.STDelay = Convert.ToUInt16(cBoxSTdelay.Enabled ? Convert.ToDecimal(cBoxSTdelay.SelectedItem) * 10 : 0);
            outSettings.STI2T = Convert.ToByte(ckBxSTI2T.Checked ? 1 : 0);

            outSettings.GFType = Convert.ToByte(cBoxGFType.Enabled && cBoxGFType.SelectedIndex >= 0 ? cBoxGFType.SelectedIndex : 0);
            // Ground-fault pickup and delay are forced to 0 when the type is index 0, whatever the
            // boxes show.
            outSettings.GFPickup = Convert.ToUInt16(outSettings.GFType != 0 ? cBoxGFpickup.Enabled ? cBoxGFpickup.SelectedItem : 0 : 0);
            outSettings.GFDelay = Convert.ToUInt16(outSettings.GFType != 0 ? cBoxGFdelay.Enabled ? Convert.ToDecimal(cBoxGFdelay.SelectedItem) * 10 : 0 : 0);
            outSettings.GFI2T = Convert.ToByte(ckBxGFI2T.Enabled && ckBxGFI2T.Checked ? 1 : 0);

            // The stored type is the entry's position in GF_TYPE, not in the filtered combo list.
            outSettings.GFQTType = Convert.ToByte(cBoxQTGFType.Enabled && cBoxQTGFType.SelectedIndex >= 0 ? Array.IndexOf(GF_TYPE, cBoxQTGFType.SelectedItem) : 0);
            outSettings.GFQTPickup = Convert.ToUInt16(cBoxQTGFType.Enabled ? cBoxQTGFpickup.SelectedItem : 0);
            outSettings.QTInstPickup = Convert.ToUInt16(cBoxQTinstpickup.Enabled ? cBoxQTinstpickup.SelectedItem : 0);

            outSettings.InstantEnabled = Convert.ToByte(ckBxInst.Checked ? 1 : 0);
            outSettings.InstantPickup = Convert.ToUInt16(cBoxInstpickup.Enabled ? cBoxInstpickup.SelectedItem : 0);

            outSettings.IC1Enabled = Convert.ToByte(ckBxIC1.Checked ? 1 : 0);
            outSettings.IC1Pickup = Convert.ToUInt16(ckBxIC1.Checked ? cBoxIC1pickup.SelectedItem : 0);

            outSettings.IC2Enabled = Convert.ToByte(ckBxIC2.Checked ? 1 : 0);
            outSettings.IC2Pickup = Convert.ToUInt16(ckBxIC2.Checked ? cBoxIC2pickup.SelectedItem : 0);

            // Each ticked trip-relay box ORs in its TRIP_RELAY_TYPE bit. For example, LT and GF
            // ticked give LT | GF, and nothing ticked gives 0.
            outSettings.FVTripRelay = Convert.ToUInt16(ckBxFVLT.Checked ? TRIP_RELAY_TYPE.LT : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxFVST.Checked ? TRIP_RELAY_TYPE.ST : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxFVI.Checked ? TRIP_RELAY_TYPE.I : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxFVGF.Checked ? TRIP_RELAY_TYPE.GF : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxQTI.Checked ? TRIP_RELAY_TYPE.QTI : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxFVQTGF.Checked ? TRIP_RELAY_TYPE.QTGF : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckbxFVOT.Checked ? TRIP_RELAY_TYPE.OT : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckbxFVSB.Checked ? TRIP_RELAY_TYPE.SB : 0);
            outSettings.FVTripRelay |= Convert.ToUInt16(ckBxFVNOL.Checked ? TRIP_RELAY_TYPE.NOL : 0);
        }

        /// <summary>
        /// Shows the read-only system fields from inSettings and logs each one. Breaker type is
        /// shown only for STRType 3 and above, and the rating plug only when above 0.
        /// </summary>
        private void displaySystemSettings()
        {
            try
            {
                _logWriter.log("Display System Settings");

                txtSTR.Text = FormSysSet.strType[inSettings.STRType];
                _logWriter.log(string.Format("STR Type: {0}", txtSTR.Text));

                txtFreq.Text = inSettings.Frequency.ToString();
                _logWriter.log(string.Format("Frequency: {0}", txtFreq.Text));

                txtCT.Text = inSettings.CTRating.ToString();
                _logWriter.log(string.Format("CT Rating: {0}", txtCT.Text));

                txtBrkType.Text = (inSettings.STRType >= 3 ? FormSysSet.brkrType[inSettings.BrkrType] : "");
                _logWriter.log(string.Format("Brkr Type: {0}", txtBrkType.Text));

                txtVRP.Text = (inSettings.VirtPlug > 0 ? inSettings.VirtPlug.ToString() : "");
                _logWriter.log(string.Format("Rating Plug: {0}", txtVRP.Text));
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Selections are found by matching the stored value's text against the current list items,
        /// so the lists must already be populated for these inSettings. A value that is not listed
        /// gives index -1.
        /// </summary>
        private void displaySettings()
        {
            try
            {
                _logWriter.log("Display Settings Begin");

                int i;
                int mtype = inSettings.STRType;

                displaySystemSettings();

                i = cBoxLTpickup.FindStringExact(inSettings.LTPickup.ToString());
                // Each seven-entry array is indexed by STRType, and -1 forces no selection for the
                // types that lack the setting. LT settings apply to types 1 to 6, and ST and GF
                // settings to types 3 to 6. An STRType above 6 throws and is reported through
                // internalError.
                cBoxLTpickup.SelectedIndex = new int[7] { -1, i, i, i, i, i, i }[mtype];
                _logWriter.log(string.Format("Display LT Pickup: {0}", cBoxLTpickup.SelectedItem));

                i = cBoxLTdelay.FindStringExact(inSettings.LTDelay.ToString());
                cBoxLTdelay.SelectedIndex = new int[7] { -1, i, i, i, i, i, i }[mtype];
                _logWriter.log(string.Format("Display LT Delay: {0}", cBoxLTdelay.SelectedItem));

                // For newer firmware the type index is applied directly, and the stored neutral
                // pickup is applied only for a type other than index 0; otherwise the input keeps
                // its current value.
                ckBxNeutralOL.Checked = inSettings.NeutralProtection != 0;
                if (_firmwareRevision >= FormSysSet.REL_3_VERSION)
                {
                    cBoxNPType.SelectedIndex = inSettings.NeutralProtection;
                    numUpDownNPP.Value = (cBoxNPType.SelectedIndex > 0) ? Convert.ToDecimal(inSettings.NPPickup) : numUpDownNPP.Value;
                    SetNumUpDown(numUpDownNPP);
                    _logWriter.log(string.Format("Neutral Protection: {0}", numUpDownNPP.Value));
                }

                // HS-86, Instantaneous applicable only for Mag breakers
                ckBxInst.Enabled = (inSettings.BrkrType == 1);
                ckBxInst.Checked = (inSettings.InstantEnabled != 0);
                _logWriter.log(string.Format("Display Inst Enabled: {0}", ckBxInst.Checked));

                cBoxInstpickup.SelectedIndex = !ckBxInst.Checked ? -1 :
                    cBoxInstpickup.FindStringExact(inSettings.InstantPickup.ToString());
                _logWriter.log(string.Format("Display Inst Pickup: {0}", cBoxInstpickup.SelectedItem));

                cBoxQTinstpickup.SelectedIndex = cBoxQTinstpickup.FindStringExact(inSettings.QTInstPickup.ToString());
                _logWriter.log(string.Format("Display QT Inst Pickup: {0}", cBoxQTinstpickup.SelectedItem));

                ckBxSTI2T.Checked = (inSettings.STI2T != 0);

                i = cBoxSTpickup.FindStringExact(inSettings.STPickup.ToString());
                cBoxSTpickup.SelectedIndex = new int[7] { -1, -1, -1, i, i, i, i }[mtype];
                _logWriter.log(string.Format("Display ST Pickup: {0}", cBoxSTpickup.SelectedItem));

                // The stored delay is in tenths and is divided back to match the list text: 5
                // becomes 0.5.
                i = cBoxSTdelay.FindStringExact((Convert.ToDecimal(inSettings.STDelay) / 10).ToString());
                cBoxSTdelay.SelectedIndex = new int[7] { -1, -1, -1, i, i, i, i }[mtype];
                _logWriter.log(string.Format("Display ST Delay: {0}", cBoxSTdelay.SelectedItem));

                i = cBoxGFpickup.FindStringExact(inSettings.GFPickup.ToString());
                int k = new int[7] { -1, -1, -1, i, i, i, i }[mtype];
                // The GF type is cleared when its box is disabled, or when a non-zero type's
                // stored pickup is not in the list.
                cBoxGFType.SelectedIndex = ((!cBoxGFType.Enabled) || ((k == -1) && (inSettings.GFType != 0))) ? -1 : inSettings.GFType;
                _logWriter.log(string.Format("Display GF Type: {0}", cBoxGFType.SelectedItem));

                cBoxGFpickup.SelectedIndex = cBoxGFpickup.Enabled ? k : -1;
                _logWriter.log(string.Format("Display GF Pickup: {0}", cBoxGFpickup.SelectedItem));

                ckBxGFI2T.Checked = ckBxGFI2T.Enabled ? inSettings.GFI2T != 0 : false;

                i = cBoxGFdelay.FindStringExact((Convert.ToDecimal(inSettings.GFDelay) / 10).ToString());
                cBoxGFdelay.SelectedIndex = cBoxGFdelay.Enabled ? new int[7] { -1, -1, -1, i, i, i, i }[mtype] : -1;
                _logWriter.log(string.Format("Display GF Delay: {0}", cBoxGFdelay.SelectedItem));

                i = cBoxQTGFpickup.FindStringExact(inSettings.GFQTPickup.ToString());
                int k2 = new int[7] { -1, -1, -1, i, i, i, i }[mtype];
                // The QT type is found by its GF_TYPE text because the quick-trip list is
                // filtered; it is cleared when its pickup is missing and the type is not index 0.
                cBoxQTGFType.SelectedIndex = cBoxQTGFType.Enabled && ((k2 != -1) || (inSettings.GFQTType == 0)) ?
                    cBoxQTGFType.FindStringExact(GF_TYPE[inSettings.GFQTType]) : -1;
                _logWriter.log(string.Format("Display QT GF Type: {0}", cBoxQTGFType.SelectedItem));

                cBoxQTGFpickup.SelectedIndex = cBoxQTGFpickup.Enabled ? k2 : -1;
                _logWriter.log(string.Format("Display QT GF Pickup: {0}", cBoxQTGFpickup.SelectedItem));

                showNPValues();

                // A trip-relay box is ticked only when it is enabled and its bit is set in
                // FVTripRelay.
                ckBxFVLT.Checked = ckBxFVLT.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.LT) != 0);
                ckBxFVST.Checked = ckBxFVST.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.ST) != 0);
                ckBxFVI.Checked = ckBxFVI.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.I) != 0);
                ckBxFVGF.Checked = ckBxFVGF.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.GF) != 0);
                ckBxQTI.Checked = ckBxQTI.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.QTI) != 0);
                ckBxFVQTGF.Checked = ckBxFVQTGF.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.QTGF) != 0);
                ckbxFVOT.Checked = ckbxFVOT.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.OT) != 0);
                ckbxFVSB.Checked = ckbxFVSB.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.SB) != 0);
                ckBxFVNOL.Checked = ckBxFVNOL.Enabled && ((inSettings.FVTripRelay & (ushort)TRIP_RELAY_TYPE.NOL) != 0);

                ckBxIC1.Checked = ckBxIC1.Enabled ? inSettings.IC1Enabled != 0 : false;
                // The IC pickup is left unselected when the stored pickup is 0 or the enable box
                // is unticked.
                cBoxIC1pickup.SelectedIndex = ((inSettings.IC1Pickup == 0) || !ckBxIC1.Checked) ?
                    -1 :
                    cBoxIC1pickup.FindStringExact(inSettings.IC1Pickup.ToString());
                _logWriter.log(string.Format("Display IC1 Pickup: {0}", cBoxIC1pickup.SelectedItem));

                ckBxIC2.Checked = ckBxIC2.Enabled ? inSettings.IC2Enabled != 0 : false;
                cBoxIC2pickup.SelectedIndex = ((inSettings.IC2Pickup == 0) || !ckBxIC2.Checked) ?
                    -1 :
                    cBoxIC2pickup.FindStringExact(inSettings.IC2Pickup.ToString());
                _logWriter.log(string.Format("Display IC2 Pickup: {0}", cBoxIC2pickup.SelectedItem));

                showConnectionStatus();
                // Called last, after every control has been assigned.
                indicateSettingsChanged(false);
            }

            catch (Exception ex)
            {
                internalError(ex.Message);
            }

            _logWriter.log("Display Settings End");
        }
    }
}
