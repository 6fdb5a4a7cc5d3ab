using System;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// The STR type decides which protections exist: LT for every type but B (0), ST, GF and
        /// QT GF from E (3) on, IC1 and IC2 for the types whose LT pickup rebuilds their lists (5,
        /// 6). QT Inst, over temperature and sluggish breaker are there for every type; Inst
        /// follows the breaker type (BrkrTypeChanged, displaySettings). Every list that depends on
        /// the type is rebuilt.
        /// </summary>
        private void STRTypeChanged()
        {
            try
            {
                _logWriter.log(String.Format("STR Type Changed: {0}", inSettings.STRType));

                bool lt = (inSettings.STRType != 0);
                bool st = (inSettings.STRType >= (byte)STR_TYPE.STR3);
                bool ic = (inSettings.STRType == (byte)STR_TYPE.STR_MP_II_2014 || inSettings.STRType == (byte)STR_TYPE.ATS14);

                cBoxLTpickup.Enabled = cBoxLTdelay.Enabled = ckBxFVLT.Enabled = lt;
                cBoxSTpickup.Enabled = cBoxSTdelay.Enabled = ckBxSTI2T.Enabled = ckBxFVST.Enabled = st;
                cBoxGFType.Enabled = cBoxQTGFType.Enabled = st;
                ckBxIC1.Enabled = ckBxIC2.Enabled = ic;
                cBoxQTinstpickup.Enabled = ckBxQTI.Enabled = ckbxFVOT.Enabled = ckbxFVSB.Enabled = true;
                // GF starts disabled below; the GF type handlers enable these with a GF type.
                ckBxFVGF.Enabled = ckBxFVQTGF.Enabled = false;

                // collectSettings reads these checkboxes whether they are enabled or not, so the
                // disabled ones are cleared.
                foreach (CheckBox ckBx in new CheckBox[] { ckBxSTI2T, ckBxIC1, ckBxIC2, ckBxFVLT, ckBxFVST, ckBxFVGF, ckBxFVQTGF })
                    ckBx.Checked = ckBx.Enabled && ckBx.Checked;

                populateLTdelay();
                populateSTdelay();
                populateGroundFault();
                populateGFdelay();
                // GF type "Disabled": its handler sets GF pickup, delay and I2T, fills the QT GF
                // list and the N/P enables to match. It must have a selection before
                // populateQuickTripGroundFault, populateGFpickup and populateQTGFpickup run.
                cBoxGFType.SelectedIndex = 0;

                // The first settings store the CT rating after this handler, and CTratingChanged
                // builds the CT-rated lists then. Without a CT rating the NP pickup minimum of a
                // plug type would divide by zero.
                if (inSettings.CTRating != 0)
                {
                    CTratingChanged();
                }
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// HS-86: Instantaneous only for magnetic breakers (1). The Inst list of the M class
        /// depends on the breaker type.
        /// </summary>
        private void BrkrTypeChanged()
        {
            try
            {
                _logWriter.log(String.Format("Breaker Type Changed: {0}", inSettings.BrkrType));
                ckBxInst.Enabled = (inSettings.BrkrType == 1);
                ckBxInst.Checked = ckBxInst.Enabled && ckBxInst.Checked;
                populateInstPickup();
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the lists scaled by the CT rating. Selecting the first LT pickup raises
        /// cBoxLTpickup_SelectedIndexChanged, which rebuilds Inst, QT Inst, ST, IC1, IC2 and the
        /// NP pickup from it; type 0 has no LT pickup, so Inst, QT Inst and the NP pickup are also
        /// built here.
        /// </summary>
        private void CTratingChanged()
        {
            try
            {
                _logWriter.log(String.Format("CT Rating Changed: {0}", inSettings.CTRating));
                populateLTpickup();
                populateInstPickup();
                populateQTInstPickup();
                populateNPpickup();
                populateGFpickup();
                populateQTGFpickup();
            }
            catch (Exception ex)
            {
                internalError(ex.Message);
            }
        }

        /// <summary>
        /// Brings the value back inside Minimum..Maximum after either has changed.
        /// </summary>
        private void SetNumUpDown(NumericUpDown control)
        {
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, control.Value));
        }

        /// <summary>
        /// Asks for the trip unit password and has the unit verify it. Cancel returns false.
        /// </summary>
        private bool checkPIN()
        {
            using (FormTextBox tripUnitPwd = new FormTextBox("Enter Trip Unit Password", "", true))
            {
                if (tripUnitPwd.ShowDialog() == DialogResult.OK)
                {
                    MsgTripUnitPwd message = new MsgTripUnitPwd(new MsgHdr((byte)MsgDescr.TRIP_UNIT_USER_PW, 0), tripUnitPwd.getText());
                    SendMsg(message);
                    bool accepted = CheckACK2((ushort)(_msgSeq - 1), (byte)MsgDescr.TRIP_UNIT_USER_PW);
                    _logWriter.log(String.Format("Trip Unit Password Accepted: {0}", accepted));
                    return accepted;
                }
            }

            return false;
        }
    }
}
