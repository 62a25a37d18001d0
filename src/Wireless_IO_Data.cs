/*
 * Holds one snapshot of I/O channel data in fixed-size arrays: four analog inputs with their
 * scaling and adjustment values, analog output and failsafe values, two digital inputs with
 * counters, debounce and frequency figures, and two relays with failsafe flags. Every array is
 * allocated once in the constructor and is only reached through paired set/get methods that take a
 * zero-based channel index. Setters ignore an index at or above the channel count, and getters
 * return 0 or an empty string for it. The analog mode bitmask decides, per channel, whether
 * is4_20mAmode, is1_5Vmode and getAnalog_Units treat that channel as current or voltage. Relay
 * failsafe state is kept as one flag byte per relay and converted to and from the packed
 * RELAY1_FAILSAFE/RELAY2_FAILSAFE mask.
 */
using System;

namespace SyreMex
{
    public class Wireless_IO_Data
    {
        /// <summary>
        /// Starts false and nothing in this class sets it, so a caller must mark the snapshot valid
        /// through IsValid.
        /// </summary>
        bool isValid;

        // ADC channel counts:
        public const int NUM_AI = 4;	// Analog Input count
        /// <summary>
        /// The analog output arrays are sized and bounds-checked with NUM_AI, not this constant;
        /// both are 4, so changing only this value resizes nothing.
        /// </summary>
        public const int NUM_AO = 4;	// Analog Output count
        public const int NUM_DI = 2;	// Digital Input count
        public const int NUM_RLY = 2;	// Relay count

        // "Analog Sensor Response" failsafe mode for RELAYS.
        // Each bit represents the fail-safe mode of its respective
        // channel output. E.g RLY1 (Bit 0), RLY2 (Bit 2)
        public const byte RELAY1_FAILSAFE = 0x01;   // failsafe mask for Relay 1: 0000 0001
        /// <summary>
        /// The two relay bits are not adjacent: relay 1 is bit 0 and relay 2 is bit 2, so a mask
        /// with both relays enabled is 0x05.
        /// </summary>
        public const byte RELAY2_FAILSAFE = 0x04;   // failsafe mask for Relay 2: 0000 0100  

        /// <summary>
        /// Bit n belongs to channel n; with mask 0x05, channels 0 and 2 are in 4-20 mA mode and
        /// channels 1 and 3 are in 1-5 V mode.
        /// </summary>
        byte analog_mode_mask;  // Bitmask for analog channel mode (1-5V=0,  4-20mA=1)
        // Analog Turnkey Channels 
        ushort[] analog_inputs_uA;      // 4-20 mA analog channel readings (uA)
		ushort[] analog_inputs_mV;      // 1-5V analog channel readings (mV)
		float[] analog_scaled_inputs;     // Scaled Units equivalent of analog input readings.
        short[] scale_low;              // 1-5V scale adjustment for 0.0V (-32000..32000)
        short[] scale_high;             // 1-5V scale adjustment for 5.0V (-32000..32000)
        float[] scale_low_f;
        float[] scale_high_f;
        float[] scale_adjust_f;         // 4-20mA Adjustment value (-32 mA .. +32 mA)

        // turnkey output channel values (mA)
        ushort[] analog_outputs_uA;     // analog output (4-20 mA) output settings
        ushort[] analog_outputs_fail;   // failsafe output value

        // Digital input/output
        ushort[] digital_inputs;        // digital input states/frequency
        uint[] counters;                // turnkey input counters
        ushort[] debounce;              // debounce limits for digital input detection

        ushort[] avgfreq;               // turnkey average input frequency
        ushort[] instfreq;              // turnkey instantaneous input frequency
        ushort[] cpm;                   // turnkey counts per minute frequency

        // Programmable relay outputs
        ushort[] relay_outputs;         // real-time programmable relay output value
        /// <summary>
        /// One flag per relay, kept at exactly 0x00 or 0x01 by both setters; get_RLY_failmask packs
        /// these flags into the RELAY*_FAILSAFE bit positions.
        /// </summary>
        byte[] rly_failsafe_enabled;

        /// <summary>
        /// Every reading, scale and setting starts at zero, and the zero mode mask puts every
        /// analog channel in 1-5 V mode until the mask is set.
        /// </summary>
        public Wireless_IO_Data()
        {
            isValid = false;

            analog_mode_mask = 0x00;
            analog_inputs_uA = new UInt16[NUM_AI];
            analog_inputs_mV = new UInt16[NUM_AI];
            analog_scaled_inputs = new Single[NUM_AI];
            scale_low = new Int16[NUM_AI];
            scale_high = new Int16[NUM_AI];
            scale_low_f = new Single[NUM_AI];
            scale_high_f = new Single[NUM_AI];
            scale_adjust_f = new Single[NUM_AI];

            analog_outputs_uA = new UInt16[NUM_AI];
            analog_outputs_fail = new UInt16[NUM_AI];

            digital_inputs = new UInt16[NUM_DI];
            counters = new UInt32[NUM_DI];
            debounce = new UInt16[NUM_DI];
            
            avgfreq = new UInt16[NUM_DI];
            instfreq = new UInt16[NUM_DI];
            cpm = new UInt16[NUM_DI];

            relay_outputs = new UInt16[NUM_RLY];
            rly_failsafe_enabled = new byte[NUM_RLY];
        }

        // Valid bit
        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }
        // Analog Inputs:
        public byte Analog_Mode_Mask
        {
            get { return analog_mode_mask; }
            set { analog_mode_mask = value; }
        }
        /// <summary>
        /// Setters in this class check only the upper bound: an index at or past the channel count
        /// is silently dropped, while a negative index reaches the array and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void setAnalog_Reading_uA(int index, UInt16 value)
        {
            if (index < NUM_AI)
                analog_inputs_uA[index] = value;
        }
        /// <summary>
        /// Getters return 0 for an index at or past the channel count, and a caller cannot tell
        /// that result apart from a real zero reading.
        /// </summary>
        public UInt16 getAnalog_Reading_uA(int index)
        {
            if (index < NUM_AI)
                return analog_inputs_uA[index];
            return 0;
        }
        public void setAnalog_Reading_mV(int index, UInt16 value)
        {
            if (index < NUM_AI)
                analog_inputs_mV[index] = value;
        }
        public UInt16 getAnalog_Reading_mV(int index)
        {
            if (index < NUM_AI)
                return analog_inputs_mV[index];
            return 0;
        }
        public void setAnalog_Scaled_Reading(int index, float value)
        {
            if (index < NUM_AI)
                analog_scaled_inputs[index] = value;
        }
        public float getAnalog_Scaled_Reading(int index)
        {
            if (index < NUM_AI)
                return analog_scaled_inputs[index];
            return 0;
        }

		public void setAnalog_Output_uA(int index, UInt16 value)
        {
            if (index < NUM_AI)
                analog_outputs_uA[index] = value;
        }
        public UInt16 getAnalog_Output_uA(int index)
        {
            if (index < NUM_AI)
                return analog_outputs_uA[index];
            return 0;
        }

		public void setAnalog_Output_Fail(int index, UInt16 value)
        {
            if (index < NUM_AI)
                analog_outputs_fail[index] = value;
        }
        public UInt16 getAnalog_Output_Fail(int index)
        {
            if (index < NUM_AI)
                return analog_outputs_fail[index];
            return 0;
        }

        public void setAnalog_Scale_Low(int index, Int16 value)
        {
            if (index < NUM_AI)
                scale_low[index] = value;
        }
        public Int16 getAnalog_Scale_Low(int index)
        {
            if (index < NUM_AI)
                return scale_low[index];
            return 0;
        }
        public void setAnalog_Scale_High(int index, Int16 value)
        {
            if (index < NUM_AI)
                scale_high[index] = value;
        }
        public Int16 getAnalog_Scale_High(int index)
        {
            if (index < NUM_AI)
                return scale_high[index];
            return 0;
        }


        public void setAnalog_Scale_Low_Float(int index, float value)
        {
            if (index < NUM_AI)
                scale_low_f[index] = value;
        }
        public float getAnalog_Scale_Low_Float(int index)
        {
            if (index < NUM_AI)
                return scale_low_f[index];

            return 0;
        }

        public void setAnalog_Scale_High_Float(int index, float value)
        {
            if (index < NUM_AI)
                scale_high_f[index] = value;
        }
        public float getAnalog_Scale_High_Float(int index)
        {
            if (index < NUM_AI)
                return scale_high_f[index];

            return 0;
        }

        public void setAnalog_Adjust_Float(int index, float value)
        {
            if (index < NUM_AI)
                scale_adjust_f[index] = value;
        }
        public float getAnalog_Adjust_Float(int index)
        {
            if (index < NUM_AI)
                return scale_adjust_f[index];

            return 0;
        }

        /// <summary>
        /// The units follow the channel's mode bit: with mask 0x04, channel 2 yields "uA", and with
        /// mask 0x00 it yields "mV". An out-of-range index yields an empty string rather than a
        /// unit.
        /// </summary>
        public string getAnalog_Units(int index)
        {
            if (index < NUM_AI)
            {
                if (true == is4_20mAmode(index))
                {
                    return "uA";
                }
                else
                {
                    return "mV";
                }
            }
            return "";
        }

        /// <summary>
        /// Tests bit index of the mask, and is1_5Vmode is its exact complement, so each channel is
        /// in one mode or the other. There is no range check here: indexes 4-7 test the byte's
        /// upper bits, and from 8 to 31 the shifted bit lies outside the byte, so the result is
        /// false.
        /// </summary>
        public bool is4_20mAmode(int index)
        {
            return ((analog_mode_mask & (1 << index)) > 0);
        }
        public bool is1_5Vmode(int index)
        {
            return ((analog_mode_mask & (1 << index)) == 0);
        }

        public void setDigitalInput(int index, UInt16 value)
        {
            if (index < NUM_DI)
                digital_inputs[index] = value;
        }
        public UInt16 getDigitalInput(int index)
        {
            if (index < NUM_DI)
                return digital_inputs[index];
            return 0;
        }

        public void setCounter(int index, UInt32 value)
        {
            if (index < NUM_DI)
                counters[index] = value;
        }
        public UInt32 getCounter(int index)
        {
            if (index < NUM_DI)
                return counters[index];
            return 0;
        }

        public void setRelayOutput(int index, UInt16 value)
        {
            if (index < NUM_RLY)
                relay_outputs[index] = value;
        }
        public UInt16 getRelayOutput(int index)
        {
            if (index < NUM_RLY)
                return relay_outputs[index];
            return 0;
        }

        public void setDebounce(int index, UInt16 value)
        {
            if (index < NUM_DI)
                debounce[index] = value;
        }
        public UInt16 getDebounce(int index)
        {
            if (index < NUM_DI)
                return debounce[index];
            return 0;
        }

        public void setAvgFreq(int index, UInt16 value)
        {
            if (index < NUM_DI)
                avgfreq[index] = value;
        }
		/// <summary>
		/// getAvgFreq, getInstFreq and getCPM follow the same rule: an index below NUM_DI returns
		/// the stored value, and any other index returns 0.
		/// </summary>
		public UInt16 getAvgFreq(int index)
		{
			if (index < NUM_DI)
				return avgfreq[index];
				return 0;
		}

        public void setInstFreq(int index, UInt16 value)
        {
            if (index < NUM_DI)
                instfreq[index] = value;
        }
		public UInt16 getInstFreq(int index)
		{
			if (index < NUM_DI)
				return instfreq[index];
				return 0;
		}

        public void setCPM(int index, UInt16 value)
        {
            if (index < NUM_DI)
                cpm[index] = value;
        }
		public UInt16 getCPM(int index)
		{
			if (index < NUM_DI)
				return cpm[index];
				return 0;
		}

        /// <summary>
        /// Normalises any positive value to 0x01 and zero or a negative value to 0x00. Passing 4
        /// (RELAY2_FAILSAFE) therefore enables the relay at index exactly as 1 does.
        /// </summary>
        public void set_RLY_failsafe_enabled(int index, int value)
        {
            if (index < NUM_RLY)
            {
                if (value > 0)                   //check to see if "enable" was passed in.
                {
                    rly_failsafe_enabled[index] = 0x01;
                }
                else
                {
                    rly_failsafe_enabled[index] = 0x00;
                }
            }
        }     //end set_RLY_failsafe_enabled

        /// <summary>
        /// Returns the stored flag as 0 or 1, never the relay's mask bit; use get_RLY_failmask for
        /// the packed form.
        /// </summary>
        public int get_RLY_failsafe_enabled(int index)
        {
            if (index < NUM_RLY)
            {
                return rly_failsafe_enabled[index];
            }
            return 0;
        }

        /// <summary>
        /// Decodes a packed mask into both relay flags at once, and bits absent from mask clear
        /// that relay. For mask 0x04, index 0 becomes 0x00 and index 1 becomes 0x01; other bits
        /// such as 0x02 are ignored.
        /// </summary>
        public void set_RLY_failmask(int mask)
        {
            // enable the appropriate bits 
            if (0 != (mask & RELAY1_FAILSAFE))
            {
                // set the bits for Relay 1
                rly_failsafe_enabled[0] = 0x01;
            }
            else
            {
                // clear the bits for relay 1
                rly_failsafe_enabled[0] = 0x00;
            }

            if (0 != (mask & RELAY2_FAILSAFE))
            {
                // set the bits for Relay 2
                rly_failsafe_enabled[1] = 0x01;
            }
            else
            {
                // clear the bits for Relay 2
                rly_failsafe_enabled[1] = 0x00;
            }
        }     //end set_RLY_failmask()

        /// <summary>
        /// The inverse of set_RLY_failmask: with both flags set it returns 0x01 | 0x04 = 0x05. Only
        /// bits 0 and 2 can ever be set, so a round trip through set_RLY_failmask drops any other
        /// mask bits.
        /// </summary>
        public byte get_RLY_failmask()
        {
            byte failMask = 0x00;
            //Check Relay 1
            if ((rly_failsafe_enabled[0] > 0x00))
            {
                failMask |= Wireless_IO_Data.RELAY1_FAILSAFE;
            }
            // Check Relay 2
            if ((rly_failsafe_enabled[1] > 0x00))
            {
                failMask |= Wireless_IO_Data.RELAY2_FAILSAFE;
            }
            return failMask;
        }     //end get_RLY_failmask()
    }
}
