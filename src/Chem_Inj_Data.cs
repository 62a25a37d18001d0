using System;

namespace SyreMex
{
    /// <summary>
    /// Holds one chemical injection controller's latest values as "cic N show" reports them.
    /// Every value starts at 0 (mode MANUAL, relays off) and isValid starts false, so the window
    /// shows "Unknown" until the controller has been read.
    /// </summary>
    public class Chem_Inj_Data
    {
        #region Enums

        /// <summary>
        /// Oil (liquid phase) or gas phase injection; the whole device runs in one of them.
        /// </summary>
        public enum CIC_TYPE
        {
            OIL = 0,
            GAS
        }

        /// <summary>
        /// The controller's operating mode as the number the controller reports.
        /// </summary>
        public enum CIC_OP_MODE
        {
            MANUAL = 0,
            OFF
        }

        #endregion

        #region Members

        // Set once a complete "cic N show" reply has been read, cleared when the mode changes.
        public bool isValid = false;

        public CIC_OP_MODE mode;

        // 16-bit registers
        public ushort POT;                  // pump on time
        public ushort POI;                  // pump operating interval
        public ushort ProdRate;             // production rate (bbl/hr oil, MCF/day gas)
        public ushort DosingAmount;         // dosing amount (ppm oil, getDosingUnits() gas)
        public ushort ErrorStatus;          // bits 1-4 calibration errors, bits 5-9 operating errors
        public ushort calcPOT;
        public ushort calcPOI;
        public ushort hoursSinceCal;
        public short internalTemp;
        public ushort analog_uA;
        public ushort analog_mV;
        public ushort tankLevel;

        // 32-bit registers
        public float analog_scaled;
        public float tankVol;
        public float volPumpedThisPeriod;
        public float volPumpedLastPeriod;

        // Relay and calibration state
        public bool pumpOn;
        public bool valveClosed;
        public bool auxOn;
        public bool calActive;

        // Gas dosing unit text as the controller prints it.
        public string dosingUnits = "";

        #endregion

        #region Methods

        /// <summary>
        /// The unit of DosingAmount in gas mode.
        /// </summary>
        public string getDosingUnits()
        {
            return dosingUnits;
        }

        #endregion
    }
}
