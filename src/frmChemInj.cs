/*
 * Configures a device that has two chemical injection controllers, over a serial port, from a
 * form. It sends text commands, waits for each one to finish, and shows the results in list views
 * and labels. Every command goes through mbcommand, which stores the expected command in
 * curCommand, sends the text, and pumps the UI message loop until curCommand becomes NONE or ABORT
 * or time runs out. Each public read or set method disables controls with lockButtons once its
 * input checks pass, runs its commands in a fixed order, writes progress to mbstatuslabel, and
 * calls unlockButtons on every later exit. cic_data, curController and curType are shared state
 * that the fill methods and unlockButtons read to redraw the per-controller view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.Threading;

namespace SyreMex
{
    public partial class frmChemInj : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_ChemInj
    {

        /// <summary>
        /// Switches the form between oil and gas views. The redraw part runs only when the type
        /// really changes. The mode label and menu check marks below are set on every call, so
        /// calling it with the current type just refreshes them.
        /// </summary>
        private void switchType(Chem_Inj_Data.CIC_TYPE newType)
        {
            if (curType != newType)
            {
                switch (newType)
                {
                    // Rows 3 and 4 hold production rate and dosing amount, and only their label
                    // column (subitem 1) changes. Oil uses fixed units, while gas asks the current
                    // controller for its dosing units.
                    case Chem_Inj_Data.CIC_TYPE.OIL:
                        reportlist.Items[3].SubItems[1].Text = "Production Rate (bbl/hr)";
                        reportlist.Items[4].SubItems[1].Text = "Dosing Amount (ppm)";
                        // Only one parameter panel is visible at a time. BringToFront and
                        // SendToBack also reorder the pair so the visible panel is on top.
                        cicparams_o.Visible = true;
                        cicparams_o.BringToFront();
                        cicparams_g.Visible = false;
                        cicparams_g.SendToBack();
                        break;
                    case Chem_Inj_Data.CIC_TYPE.GAS:
                        reportlist.Items[3].SubItems[1].Text = "Production Rate (MCF/day)";
                        reportlist.Items[4].SubItems[1].Text = "Dosing Amount (" + cic_data[curController].getDosingUnits() + ")";
                        cicparams_g.Visible = true;
                        cicparams_g.BringToFront();
                        cicparams_o.Visible = false;
                        cicparams_o.SendToBack();
                        break;
                }
                // The list is redrawn, so it shows "Unknown" until the controllers are read again.
                foreach(Chem_Inj_Data cic in cic_data)
                {
                    cic.isValid = false;
                }
                // This call runs before curType is updated below. That is harmless: with isValid
                // cleared, fillCICData writes Unknown and never reaches its curType check.
                fillCICData(curController);
            }

            curType = newType;

            // Row 0 of mbconfiglist shows the device type. The two menu items are kept as a pair,
            // with exactly one of them checked.
            switch (curType)
            {
                case Chem_Inj_Data.CIC_TYPE.OIL:
                    mbconfiglist.Items[0].SubItems[1].Text = "CIC/Liquid Phase";
                    oilModeToolStripMenuItem.Checked = true;
                    gasModeToolStripMenuItem.Checked = false;
                    break;
                case Chem_Inj_Data.CIC_TYPE.GAS:
                    mbconfiglist.Items[0].SubItems[1].Text = "CIC/Gas Phase";
                    oilModeToolStripMenuItem.Checked = false;
                    gasModeToolStripMenuItem.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Fills reportlist for the cic_data entry at index. Column 0 gets register numbers. Column
        /// 2 gets the stored values, or Unknown in every row when that entry is not valid.
        /// </summary>
        private void fillCICData(int index)
        {
            // The label is one-based, so index 0 is shown as Controller 1.
            this.cicreglabel.Text = "Chemical Injection Controller " + (index + 1);
            // Register numbers are 1100 + 100 * index plus a per-row offset. For example, index 1
            // shows 1200 to 1212 in rows 0 to 12.
            this.reportlist.Items[0].SubItems[0].Text = (1100 + (100 * index)).ToString();
            this.reportlist.Items[1].SubItems[0].Text = (1101 + (100 * index)).ToString();
            this.reportlist.Items[2].SubItems[0].Text = (1102 + (100 * index)).ToString();
            this.reportlist.Items[3].SubItems[0].Text = (1103 + (100 * index)).ToString();
            this.reportlist.Items[4].SubItems[0].Text = (1104 + (100 * index)).ToString();
            this.reportlist.Items[5].SubItems[0].Text = (1105 + (100 * index)).ToString();
            this.reportlist.Items[6].SubItems[0].Text = (1106 + (100 * index)).ToString();
            this.reportlist.Items[7].SubItems[0].Text = (1107 + (100 * index)).ToString();
            this.reportlist.Items[8].SubItems[0].Text = (1108 + (100 * index)).ToString();
            this.reportlist.Items[9].SubItems[0].Text = (1109 + (100 * index)).ToString();
            this.reportlist.Items[10].SubItems[0].Text = (1110 + (100 * index)).ToString();
            this.reportlist.Items[11].SubItems[0].Text = (1111 + (100 * index)).ToString();
            this.reportlist.Items[12].SubItems[0].Text = (1112 + (100 * index)).ToString();
            // From row 13 the offset steps by 2 instead of 1. For index 0, rows 13 to 16 show
            // 1114, 1116, 1118 and 1120, skipping 1113, 1115, 1117 and 1119.
            this.reportlist.Items[13].SubItems[0].Text = (1114 + (100 * index)).ToString();
            this.reportlist.Items[14].SubItems[0].Text = (1116 + (100 * index)).ToString();
            this.reportlist.Items[15].SubItems[0].Text = (1118 + (100 * index)).ToString();
            this.reportlist.Items[16].SubItems[0].Text = (1120 + (100 * index)).ToString();

            if (cic_data[index].isValid)
            {
                this.reportlist.Items[0].SubItems[2].Text = cic_data[index].mode.ToString();
                this.reportlist.Items[1].SubItems[2].Text = cic_data[index].POT.ToString();
                this.reportlist.Items[2].SubItems[2].Text = cic_data[index].POI.ToString();
                this.reportlist.Items[3].SubItems[2].Text = cic_data[index].ProdRate.ToString();
                // In gas mode the dosing label is rewritten for each controller, because the units
                // come from that controller's getDosingUnits. Oil mode keeps the fixed ppm label
                // set in switchType.
                if (curType == Chem_Inj_Data.CIC_TYPE.GAS)
                {
                    this.reportlist.Items[4].SubItems[1].Text = "Dosing Amount (" + cic_data[index].getDosingUnits() + ")";
                }
                this.reportlist.Items[4].SubItems[2].Text = cic_data[index].DosingAmount.ToString();
                this.reportlist.Items[5].SubItems[2].Text = cic_data[index].ErrorStatus.ToString();
                this.reportlist.Items[6].SubItems[2].Text = cic_data[index].calcPOT.ToString();
                this.reportlist.Items[7].SubItems[2].Text = cic_data[index].calcPOI.ToString();
                this.reportlist.Items[8].SubItems[2].Text = cic_data[index].hoursSinceCal.ToString();
                this.reportlist.Items[9].SubItems[2].Text = cic_data[index].internalTemp.ToString();
                this.reportlist.Items[10].SubItems[2].Text = cic_data[index].analog_uA.ToString();
                this.reportlist.Items[11].SubItems[2].Text = cic_data[index].analog_mV.ToString();
                this.reportlist.Items[12].SubItems[2].Text = cic_data[index].tankLevel.ToString();
                this.reportlist.Items[13].SubItems[2].Text = cic_data[index].analog_scaled.ToString();
                this.reportlist.Items[14].SubItems[2].Text = cic_data[index].tankVol.ToString();
                this.reportlist.Items[15].SubItems[2].Text = cic_data[index].volPumpedThisPeriod.ToString();
                this.reportlist.Items[16].SubItems[2].Text = cic_data[index].volPumpedLastPeriod.ToString();
            }
            else
            {
                // The loop uses Items.Count rather than a fixed 17, so every row in the list gets
                // Unknown, not only the rows filled above.
                for (int i = 0; i < this.reportlist.Items.Count; i++)
                {
                    this.reportlist.Items[i].SubItems[2].Text = "Unknown";
                }
            }
        }

        /// <summary>
        /// Shows one controller's relay and calibration flags. Each colour is chosen by comparing
        /// the text just written, so ON, CLOSED and ACTIVE show green and the other states black.
        /// Stop Calibration is enabled exactly when calActive is set, the same rule unlockButtons
        /// uses outside manual mode.
        /// </summary>
        private void fillCICRelayStatus(int index)
        {
            this.pumpStatus.Text = cic_data[index].pumpOn ? "ON" : "OFF";
            this.pumpStatus.ForeColor = this.pumpStatus.Text == "ON" ? Color.Green : Color.Black;
            this.valveStatus.Text = cic_data[index].valveClosed ? "CLOSED" : "OPEN";
            this.valveStatus.ForeColor = this.valveStatus.Text == "CLOSED" ? Color.Green : Color.Black;
            this.auxStatus.Text = cic_data[index].auxOn ? "ON" : "OFF";
            this.auxStatus.ForeColor = this.auxStatus.Text == "ON" ? Color.Green : Color.Black;
            this.pumpCalStatus.Text = cic_data[index].calActive ? "ACTIVE" : "IDLE";
            this.pumpCalStatus.ForeColor = this.pumpCalStatus.Text == "ACTIVE" ? Color.Green : Color.Black;
            if (cic_data[index].calActive)
            {
                this.stopCalibration.Enabled = true;
            }
            else
            {
                this.stopCalibration.Enabled = false;
            }
        }

        /// <summary>
        /// ErrorStatus is a bit field. Bits 5 to 9 (mask 992 = 32+64+128+256+512) are operating
        /// errors. Bits 1 to 4 (mask 30) are calibration errors. Each group is listed in its own
        /// label, and several messages can be joined in one label.
        /// </summary>
        private void fillCICErrorStatus(int index)
        {
            // A zero status puts No Errors in both labels without testing any mask. A non-zero
            // status with no bits in either mask, such as 1 or 1024, also ends with No Errors in
            // both labels through the two else branches.
            if (cic_data[index].ErrorStatus == 0)
            {
                this.errorBits.Text = "No Errors";
                this.calerrorBits.Text = "No Errors";
            }
            else
            {
                this.errorBits.Text = "";
                // Worked example: ErrorStatus 34 = 32 + 2 gives "Low Tank Level. " in errorBits
                // and the sight tube message in calerrorBits. 480 = 32 + 64 + 128 + 256 lists four
                // operating messages in bit order, each ending with a period and a space.
                if ((cic_data[index].ErrorStatus & 992) != 0)
                {
                    if ((cic_data[index].ErrorStatus & 32) != 0)
                    {
                        this.errorBits.Text += "Low Tank Level. ";
                    }
                    if ((cic_data[index].ErrorStatus & 64) != 0)
                    {
                        this.errorBits.Text += "Over-Dosing. ";
                    }
                    if ((cic_data[index].ErrorStatus & 128) != 0)
                    {
                        this.errorBits.Text += "Under-Dosing. ";
                    }
                    if ((cic_data[index].ErrorStatus & 256) != 0)
                    {
                        this.errorBits.Text += "Invalid Parameter. ";
                    }
                    if ((cic_data[index].ErrorStatus & 512) != 0)
                    {
                        this.errorBits.Text += "Pump Not Calibrated. ";
                    }
                }
                else
                {
                    // errorBits was just set to an empty string, so appending here gives the same
                    // text as assigning it.
                    this.errorBits.Text += "No Errors";
                }

                this.calerrorBits.Text = "";
                if ((cic_data[index].ErrorStatus & 30) != 0)
                {
                    if ((cic_data[index].ErrorStatus & 2) != 0)
                    {
                        this.calerrorBits.Text += "Fluid in sight tube dropped below 2\" during calibration. ";
                    }
                    if ((cic_data[index].ErrorStatus & 4) != 0)
                    {
                        this.calerrorBits.Text += "Failed to move >2\" of fluid in sight tube during calibration. ";
                    }
                    if ((cic_data[index].ErrorStatus & 8) != 0)
                    {
                        this.calerrorBits.Text += "Calibration configuration error, sight tube or calibration run time invalid. ";
                    }
                    if ((cic_data[index].ErrorStatus & 16) != 0)
                    {
                        this.calerrorBits.Text += "User aborted calibration. ";
                    }
                }
                else
                {
                    this.calerrorBits.Text = "No Errors";
                }
            }
        }

        /// <summary>
        /// Sends one command and blocks the caller until it finishes, is aborted or times out.
        /// timeout is in seconds. Because the wait calls Application.DoEvents, UI events are
        /// handled during it, and success depends on some of that work setting curCommand to NONE.
        /// ABORT ends the wait with false.
        /// </summary>
        public bool mbcommand(CICommand cmd, string cmdstring, int timeout)
        {
            if (serialPort.IsOpen)
            {
                // The timeout is doubled at 2400 baud, so a 5 second timeout waits 10 seconds and
                // a 10 second one waits 20.
                if (serialPort.BaudRate == 2400) { timeout *= 2; }

                DateTime endTime = DateTime.Now.AddSeconds(timeout);
                // After a timeout, curCommand keeps cmd; after an abort it keeps ABORT. The next
                // mbcommand overwrites it, and the callers here set NONE on their failure paths.
                curCommand = cmd;

                SendString(cmdstring);

                while (curCommand != CICommand.NONE && curCommand != CICommand.ABORT)
                {
                    Application.DoEvents();
                    if (DateTime.Now >= endTime) { break; }
                }

                // The deadline is tested again after the loop. A command that completes only as
                // the deadline passes is therefore still reported as false.
                if (DateTime.Now >= endTime || curCommand == CICommand.ABORT)
                {
                    return false;
                }
                return true;
            }
            // A closed port returns false at once, without sending anything or touching
            // curCommand.
            return false;
        }

        /// <summary>
        /// Disables the command and input controls, so clicks handled during the DoEvents wait
        /// cannot start another command from them. The error labels are greyed too. forceCal_o is
        /// not changed here.
        /// </summary>
        public void lockButtons()
        {
            mbcloseButton.Enabled = false;
            mbconnect.Enabled = false;
            setradionetwork.Enabled = radionetworkbox.Enabled = false;
            setradiogroup.Enabled = radiogroupbox.Enabled = false;
            setradiorange.Enabled = radiorangebox.Enabled = false;
            setcheckininterval.Enabled = checkinbox.Enabled = false;
            setnodename.Enabled = nodenamebox.Enabled = false;
            setmodbus.Enabled = modbusidbox.Enabled = false;
            baudbox.Enabled = setbaud.Enabled = false;
            uartbox.Enabled = setuart.Enabled = false;
            controller0.Enabled = controller1.Enabled = false;
            cicparams_o.Enabled = cicparams_g.Enabled = false;

            pumpOn.Enabled = pumpOff.Enabled =
                auxOn.Enabled = auxOff.Enabled = valveOpen.Enabled = valveClose.Enabled =
                stopCalibration.Enabled = clockBox.Enabled = updateButton.Enabled = false;
            errorlabel.Enabled = calerrorlabel.Enabled = errorBits.Enabled = calerrorBits.Enabled = false;
        }

        /// <summary>
        /// Re-enables controls according to offlineButton and the current controller's state. When
        /// offlineButton is enabled, only the input boxes, parameter panels and controller
        /// selectors come back; the Set buttons keep their current state and forceCal_o is turned
        /// off. Otherwise the online set is enabled.
        /// </summary>
        public void unlockButtons()
        {
            if (offlineButton.Enabled == true)
            {
                radionetworkbox.Enabled = true;
                radiogroupbox.Enabled = true;
                radiorangebox.Enabled = true;
                checkinbox.Enabled = true;
                nodenamebox.Enabled = true;
                modbusidbox.Enabled = true;
                baudbox.Enabled = true;
                uartbox.Enabled = true;
                cicparams_o.Enabled = cicparams_g.Enabled = true;
                controller0.Enabled = controller1.Enabled = true;
                forceCal_o.Enabled = false;
            }
            else
            {
                mbcloseButton.Enabled = true;
                mbconnect.Enabled = true;
                // Radio controls are enabled only when radio_detected is true. Otherwise they are
                // left unchanged, so after lockButtons they stay disabled.
                if (radio_detected)
                {
                    setradionetwork.Enabled = radionetworkbox.Enabled = true;
                    setradiogroup.Enabled = radiogroupbox.Enabled = true;
                    setradiorange.Enabled = radiorangebox.Enabled = true;
                }
                setcheckininterval.Enabled = checkinbox.Enabled = true;
                setnodename.Enabled = nodenamebox.Enabled = true;
                setmodbus.Enabled = modbusidbox.Enabled = true;
                baudbox.Enabled = setbaud.Enabled = true;
                uartbox.Enabled = setuart.Enabled = true;
                cicparams_o.Enabled = cicparams_g.Enabled = true;
                controller0.Enabled = controller1.Enabled = true;
                clockBox.Enabled = true;
                updateButton.Enabled = true;
                errorlabel.Enabled = calerrorlabel.Enabled = errorBits.Enabled = calerrorBits.Enabled = true;
                auxOff.Enabled = auxOn.Enabled = true;

                // Pump and valve buttons are enabled only in MANUAL mode, where Stop Calibration
                // is always off. In the other modes Stop Calibration follows calActive.
                if (cic_data[curController].mode == Chem_Inj_Data.CIC_OP_MODE.MANUAL)
                {
                    pumpOn.Enabled = pumpOff.Enabled = valveOpen.Enabled = valveClose.Enabled = true;
                    stopCalibration.Enabled = false;
                }
                else
                {
                    pumpOn.Enabled = pumpOff.Enabled = valveOpen.Enabled = valveClose.Enabled = false;

                    if (cic_data[curController].calActive)
                    {
                        stopCalibration.Enabled = true;
                    }
                    else
                    {
                        stopCalibration.Enabled = false;
                    }
                }

                // Forced calibration is offered only in modes other than OFF and MANUAL.
                if (cic_data[curController].mode == Chem_Inj_Data.CIC_OP_MODE.OFF || cic_data[curController].mode == Chem_Inj_Data.CIC_OP_MODE.MANUAL)
                {
                    forceCal_o.Enabled = false;
                }
                else
                {
                    forceCal_o.Enabled = true;
                }
            }
        }

        private void mbconnect_Click(object sender, EventArgs e)
        {
            ConnectUpdate();
        }

        /// <summary>
        /// Reads the device settings in a fixed order: info, program list, program devname, radio
        /// show when a radio is present, program checkin, clock, cic 0 show, cic 1 show, then radio
        /// and optionally radio cal. A failure at any step stops the sequence, writes the reason to
        /// mbstatuslabel, unlocks the controls and returns false. A closed port returns false
        /// without locking.
        /// </summary>
        public bool ConnectUpdate()
        {
            if (serialPort.IsOpen)
            {
                lockButtons();

                // Every config row is reset to Unknown first, so a value left from an earlier read
                // is not shown as current.
                for (int i = 0; i < this.mbconfiglist.Items.Count; i++)
                {
                    this.mbconfiglist.Items[i].SubItems[1].Text = "Unknown";
                }

                // Send empty string to terminate any incomplete commands before reading settings
                SendString("");
                // DoEvents followed by a 500 ms sleep leaves time after the empty string before
                // info is sent. The sleep blocks the UI thread for that half second.
                Application.DoEvents();
                Thread.Sleep(500);

                // The capability flags get their defaults here, before info is sent.
                // radio_corpID_supported is tested just below, and range_mode_supported gates
                // setRadioRange.
                radio_bootload_supported = true;
                radio_corpID_supported = false;
                range_mode_supported = false;

                mbstatuslabel.Text = "Getting version numbers...";
                if (mbcommand(CICommand.INFO, "info", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    // Only this first step tells an abort apart from a timeout. The later steps
                    // that stop on failure show their timeout message for an abort as well.
                    if (curCommand == CICommand.ABORT)
                    {
                        mbstatuslabel.Text = "Process was aborted";
                    }
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting version numbers";
                    }
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                // older firmware does not respond to corpID command, set status accordingly
                if (radio_detected)
                {
                    // Row 7 of mbconfiglist reads "not supported" when a radio is present and
                    // radio_corpID_supported is still false after info.
                    if (!radio_corpID_supported)
                    {
                        this.mbconfiglist.Items[7].SubItems[1].Text = "not supported";
                    }
                }

                mbstatuslabel.Text = "Getting node ID...";
                if (mbcommand(CICommand.PROGRAM_LIST, "program list", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting node ID";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting node name...";
                if (mbcommand(CICommand.DEVNAME, "program devname", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting node name";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                if (radio_detected)
                {
                    mbstatuslabel.Text = "Getting radio settings...";
                    if (mbcommand(CICommand.RADIO_SHOW, "radio show", 5))
                    {
                        mbstatuslabel.Text = "Success";
                    }
                    else
                    {
                        mbstatuslabel.Text = "Timed out getting radio settings";
                        curCommand = CICommand.NONE;
                        unlockButtons();
                        return false;
                    }
                }
                else
                {
                    // Without a radio, rows 3 and 6 to 11 show N/A instead of Unknown, and the
                    // radio show step is skipped.
                    this.mbconfiglist.Items[3].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[6].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[7].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[8].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[9].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[10].SubItems[1].Text = "N/A";
                    this.mbconfiglist.Items[11].SubItems[1].Text = "N/A";
                }

                mbstatuslabel.Text = "Getting checkin interval...";
                if (mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting checkin interval";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Reading controller clock...";
                // For clock and both cic show steps an abort is not a failure. The else-if skips
                // the return, and the sequence moves on to the next command.
                if (mbcommand(CICommand.CLOCK, "clock", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else if (curCommand != CICommand.ABORT)
                {
                    mbstatuslabel.Text = "Timed out reading controller clock";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Reading controller parameters...";
                // The controllers are read one at a time, index 0 then index 1, each with its own
                // 5 second timeout.
                if (mbcommand(CICommand.CIC_SHOW, "cic 0 show", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else if (curCommand != CICommand.ABORT)
                {
                    mbstatuslabel.Text = "Timed out reading controller parameters";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }
                if (mbcommand(CICommand.CIC_SHOW, "cic 1 show", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else if (curCommand != CICommand.ABORT)
                {
                    mbstatuslabel.Text = "Timed out reading controller parameters";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                if (radio_detected)
                {
                    mbstatuslabel.Text = "Checking Radio Connection...";
                    if (mbcommand(CICommand.RADIO, "radio", 5))
                    {
                        mbstatuslabel.Text = "Success";
                    }
                    else
                    {
                        mbstatuslabel.Text = "Timed out checking radio connection";
                        curCommand = CICommand.NONE;
                        unlockButtons();
                        return false;
                    }
                    // radio cal is sent only when the application's unlock setting is on. Without
                    // that setting, the radio check ends after the radio command.
                    if (Properties.Settings.Default.unlockedFenleTec)
                    {
                        if (mbcommand(CICommand.RADIO_CAL, "radio cal", 5))
                        {
                            mbstatuslabel.Text = "Success";
                        }
                        else
                        {
                            mbstatuslabel.Text = "Timed out checking radio calibration";
                            curCommand = CICommand.NONE;
                            unlockButtons();
                            return false;
                        }
                    }
                }
                else
                {
                    this.mbconfiglist.Items[3].SubItems[1].Text = "N/A";
                }

                // Unlocking last lets unlockButtons set the pump, valve and calibration buttons
                // from cic_data after both controllers have been queried.
                unlockButtons();
                return true;
            }

            return false;
        }

        private void setradiorange_Click(object sender, EventArgs e)
        {
            setRadioRange();
        }

        /// <summary>
        /// Sets the radio range mode with one of two power commands, then re-reads the radio
        /// settings. It fails without locking when the port is closed or range_mode_supported is
        /// false.
        /// </summary>
        public bool setRadioRange()
        {
            if (serialPort.IsOpen)
            {
                if (!this.range_mode_supported)
                {
                    mbstatuslabel.Text = "Range Mode is not supported. Update to radio firmware 2.48 or later";
                    return false;
                }
                
                // Any selection outside 0 and 1, including no selection (-1), is forced to 0
                // before use.
                if (this.radiorangebox.SelectedIndex < 0 || this.radiorangebox.SelectedIndex > 1)
                {
                    this.radiorangebox.SelectedIndex = 0;
                }

                lockButtons();

                bool success = false;
                mbstatuslabel.Text = "Setting radio range mode...";
                // Index 0 sends "radio power 5" and index 1 sends "radio power -20". Both use a 10
                // second timeout, or 20 at 2400 baud.
                if (this.radiorangebox.SelectedIndex == 0)
                    success = mbcommand(CICommand.RADIO_POWER, "radio power 5", 10);
                else
                    success = mbcommand(CICommand.RADIO_POWER, "radio power -20", 10);

                if (success)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting radio range mode";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                // The follow-up radio show re-reads the radio settings after the change. If it
                // fails, the method returns false even though the power command succeeded.
                mbstatuslabel.Text = "Getting radio settings...";
                success = mbcommand(CICommand.RADIO_SHOW, "radio show", 5);
                if (success)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setcheckin_Click(object sender, EventArgs e)
        {
            setCheckin();
        }

        /// <summary>
        /// Sends the check-in interval in seconds. List entries 0 to 8 map to fixed values. Any
        /// other selection, including typed text with no list match (SelectedIndex -1), is parsed
        /// as a number of seconds.
        /// </summary>
        public bool setCheckin()
        {
            if (serialPort.IsOpen)
            {
                // Empty text fails before lockButtons, so nothing needs unlocking on this path.
                if (this.checkinbox.Text == "")
                {
                    mbstatuslabel.Text = "No checkin interval selected";
                    return false;
                }

                lockButtons();

                bool success = false;
                mbstatuslabel.Text = "Setting checkin inteval...";
                // The presets are not in ascending order: entry 6 sends 3600, then entries 7 and 8
                // send 5 and 15.
                switch (this.checkinbox.SelectedIndex)
                {
                    case 0:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 60", 5);
                        break;
                    case 1:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 120", 5);
                        break;
                    case 2:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 270", 5);
                        break;
                    case 3:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 600", 5);
                        break;
                    case 4:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 900", 5);
                        break;
                    case 5:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 1800", 5);
                        break;
                    case 6:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 3600", 5);
                        break;
                    case 7:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 5", 5);
                        break;
                    case 8:
                        success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin 15", 5);
                        break;
                    default:
                        ushort checkin;
                        // ushort.TryParse rejects negatives, fractions and values above 65535, and
                        // the range test then keeps 5 to 7200. For example, 300 sends "program
                        // checkin 300", while 4 or 7201 clears the box and shows the range hint.
                        if (ushort.TryParse(this.checkinbox.Text, out checkin) && checkin >= 5 && checkin <= 7200)
                        {
                            success = mbcommand(CICommand.CHECKIN_INTERVAL, "program checkin " + checkin.ToString(), 5);
                        }
                        else
                        {
                            this.checkinbox.Text = "";
                            mbstatuslabel.Text = "Enter checkin interval in seconds (5sec - 7200sec)";
                            unlockButtons();
                            return false;
                        }
                        break;
                }
                if (success)
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting checkin interval";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setradionetwork_Click(object sender, EventArgs e)
        {
            setRadioNetwork();
        }

        /// <summary>
        /// Takes the network from the list position, not the text, and sends it with an offset of
        /// 16. Position 0 sends "radio network 16" and position 7 sends "radio network 23". No
        /// selection or a position above 7 fails before locking.
        /// </summary>
        public bool setRadioNetwork()
        {
            if (serialPort.IsOpen)
            {
                int net = this.radionetworkbox.SelectedIndex;
                if (net < 0 || net > 7)
                {
                    mbstatuslabel.Text = "Invalid radio network: Networks are numbered 0 to 7";
                    return false;
                }

                lockButtons();

                mbstatuslabel.Text = "Setting radio network...";
                if (mbcommand(CICommand.RADIO_NETWORK, "radio network " + (net + 16).ToString(), 10))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting radio network";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }
                mbstatuslabel.Text = "Getting radio settings...";
                if (mbcommand(CICommand.RADIO_SHOW, "radio show", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setradiogroup_Click(object sender, EventArgs e)
        {
            setRadioGroup();
        }

        /// <summary>
        /// Unlike the network, the group is parsed from the box text and sent unchanged, so text 5
        /// sends "radio group 5". Non-numeric text or a value outside 0 to 7 fails before locking.
        /// Success also requires the radio show read-back.
        /// </summary>
        public bool setRadioGroup()
        {
            if (serialPort.IsOpen)
            {
                int grp;
                if (!int.TryParse(this.radiogroupbox.Text, out grp))
                {
                    mbstatuslabel.Text = "Invalid radio group";
                    return false;
                }

                if (grp < 0 || grp > 7)
                {
                    mbstatuslabel.Text = "Invalid radio group: Groups are numbered 0 to 7";
                    return false;
                }

                lockButtons();

                mbstatuslabel.Text = "Setting radio group...";
                if (mbcommand(CICommand.RADIO_GROUP, "radio group " + grp.ToString(), 10))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting radio group";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting radio settings...";
                if (mbcommand(CICommand.RADIO_SHOW, "radio show", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting radio settings";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setnodename_Click(object sender, EventArgs e)
        {
            setNodeName();
        }

        /// <summary>
        /// Sends the trimmed node name, or clears it when the box is empty or only whitespace.
        /// Unlike the Modbus ID and radio setters, it has no read-back step.
        /// </summary>
        public bool setNodeName()
        {
            string name = "";

            if (serialPort.IsOpen)
            {
                if (this.nodenamebox.Text.Trim() == "")
                {
                    lockButtons();

                    mbstatuslabel.Text = "Clearing node name...";
                    // The clear command ends with two spaces, so the device gets program devname
                    // followed by spaces instead of a name.
                    if (mbcommand(CICommand.DEVNAME, "program devname  ", 5))
                    {
                        mbstatuslabel.Text = "Success";
                    }
                    else
                    {
                        mbstatuslabel.Text = "Timed out clearing node name";
                        curCommand = CICommand.NONE;
                        unlockButtons();
                        return false;
                    }

                    unlockButtons();
                    return true;
                }
                else
                {
                    name = this.nodenamebox.Text.Trim();
                    // The check runs after trimming, so leading and trailing spaces are dropped
                    // but an inner space, as in "a b", is rejected. With the empty case handled
                    // above, the accepted length is 1 to 10 characters.
                    if (name.Contains(" ") || name.Length > 10)
                    {
                        mbstatuslabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                        return false;
                    }

                    lockButtons();

                    mbstatuslabel.Text = "Setting node name...";
                    if (mbcommand(CICommand.DEVNAME, "program devname " + name, 5))
                    {
                        mbstatuslabel.Text = "Success";
                    }
                    else
                    {
                        mbstatuslabel.Text = "Timed out setting node name";
                        curCommand = CICommand.NONE;
                        unlockButtons();
                        return false;
                    }

                    unlockButtons();
                    return true;
                }
            }

            return false;
        }

        private void setmodbusid_Click(object sender, EventArgs e)
        {
            setModbusID();
        }

        /// <summary>
        /// Accepts IDs 1 to 240 from the box text and sends program id. It then reads back with
        /// program list, the same query ConnectUpdate uses for the node ID.
        /// </summary>
        public bool setModbusID()
        {
            if (serialPort.IsOpen)
            {
                int id;
                if (!int.TryParse(this.modbusidbox.Text, out id))
                {
                    mbstatuslabel.Text = "Invalid Modbus ID";
                    return false;
                }

                if (id < 1 || id > 240)
                {
                    mbstatuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                    return false;
                }

                lockButtons();

                mbstatuslabel.Text = "Setting Modbus ID...";
                if (mbcommand(CICommand.PROGRAM_ID, "program id " + id.ToString(), 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting Modbus ID";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                mbstatuslabel.Text = "Getting Modbus ID...";
                if (mbcommand(CICommand.PROGRAM_LIST, "program list", 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out getting Modbus ID";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setbaud_Click(object sender, EventArgs e)
        {
            setBaud();
        }

        /// <summary>
        /// Sends the baud rate chosen in baudbox to the device. This method does not change
        /// serialPort.BaudRate, so mbcommand's 2400 baud doubling still follows the port's current
        /// rate.
        /// </summary>
        public bool setBaud()
        {
            if (serialPort.IsOpen)
            {
                lockButtons();

                mbstatuslabel.Text = "Setting baud rate...";
                // get_baudbox runs after lockButtons, and it may move an invalid selection to 9600
                // while the box is disabled.
                if (mbcommand(CICommand.PROGRAM_BAUD, "program baud " + get_baudbox().ToString(), 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting baud rate";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        private void setuart_Click(object sender, EventArgs e)
        {
            setUART();
        }

        public bool setUART()
        {
            if (serialPort.IsOpen)
            {
                lockButtons();

                mbstatuslabel.Text = "Setting UART mode...";
                // The value from get_uartbox is sent as two upper-case hex digits: 8 becomes 08,
                // 192 becomes C0 and 200 becomes C8.
                if (mbcommand(CICommand.PROGRAM_UART, "program uart " + get_uartbox().ToString("X2"), 5))
                {
                    mbstatuslabel.Text = "Success";
                }
                else
                {
                    mbstatuslabel.Text = "Timed out setting UART mode";
                    curCommand = CICommand.NONE;
                    unlockButtons();
                    return false;
                }

                unlockButtons();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the baudbox position to a rate, with positions 0 to 6 giving 1200 to 57600. Any
        /// other position, including no selection, also moves the box to position 3 as a side
        /// effect and returns 9600.
        /// </summary>
        private int get_baudbox()
        {
            switch (this.baudbox.SelectedIndex)
            {
                case 0:
                    return 1200;
                case 1:
                    return 2400;
                case 2:
                    return 4800;
                case 3:
                    return 9600;
                case 4:
                    return 19200;
                case 5:
                    return 38400;
                case 6:
                    return 57600;
                default:
                    this.baudbox.SelectedIndex = 3;
                    return 9600;
            }
        }

        /// <summary>
        /// Inverse of get_baudbox: selects the position for a known rate. Any other value falls
        /// back to position 3, so an unexpected rate is shown as 9600.
        /// </summary>
        private void set_baudbox(int baud)
        {
            switch (baud)
            {
                case 1200:
                    this.baudbox.SelectedIndex = 0;
                    break;
                case 2400:
                    this.baudbox.SelectedIndex = 1;
                    break;
                case 4800:
                    this.baudbox.SelectedIndex = 2;
                    break;
                case 9600:
                    this.baudbox.SelectedIndex = 3;
                    break;
                case 19200:
                    this.baudbox.SelectedIndex = 4;
                    break;
                case 38400:
                    this.baudbox.SelectedIndex = 5;
                    break;
                case 57600:
                    this.baudbox.SelectedIndex = 6;
                    break;
                default:
                    this.baudbox.SelectedIndex = 3;
                    break;
            }
        }

        /// <summary>
        /// Maps uartbox positions 0 to 5 to the codes 0, 192, 128, 8, 200 and 136. Any other
        /// position resets the box to 0 and returns 0. The table must match set_uartbox so that a
        /// code maps back to the same entry.
        /// </summary>
        private int get_uartbox()
        {
            switch (this.uartbox.SelectedIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 192;
                case 2:
                    return 128;
                case 3:
                    return 8;
                case 4:
                    return 200;
                case 5:
                    return 136;
                default:
                    this.uartbox.SelectedIndex = 0;
                    return 0;
            }
        }

        /// <summary>
        /// Inverse of get_uartbox. A code not in the table selects position 0, the same as code 0,
        /// so it cannot be told apart in the box.
        /// </summary>
        private void set_uartbox(int uart)
        {
            switch (uart)
            {
                case 0:
                    this.uartbox.SelectedIndex = 0;
                    break;
                case 192:
                    this.uartbox.SelectedIndex = 1;
                    break;
                case 128:
                    this.uartbox.SelectedIndex = 2;
                    break;
                case 8:
                    this.uartbox.SelectedIndex = 3;
                    break;
                case 200:
                    this.uartbox.SelectedIndex = 4;
                    break;
                case 136:
                    this.uartbox.SelectedIndex = 5;
                    break;
                default:
                    this.uartbox.SelectedIndex = 0;
                    break;
            }
        }
    }
}
