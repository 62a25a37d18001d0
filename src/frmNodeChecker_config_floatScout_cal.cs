using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Float Scout calibration of a node reached through the node checker: the level the
    /// operator reads (feet and inches) zeroes the float's level, and the product and interface
    /// level cutoffs are set. The configuration window's reply parser shows the level offset
    /// and the uncalibrated reading, and the cutoffs it reads. Closing only hides it.
    /// </summary>
    public partial class frmNodeChecker_config_floatScout_cal : Form, IToolkitForm
    {
        private frmNodeChecker_config configWindow;

        public CheckBox encryptionCheckBox => null;
        public ToolStripMenuItem websiteMenuStrip => null;

        public frmNodeChecker_config_floatScout_cal(frmNodeChecker_config config)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            configWindow = config;
        }

        /// <summary>
        /// Sends the zero request of channel A with the level in inches (a float); the node
        /// answers with the level offset.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            float ft, inch;
            bool b1 = float.TryParse(zeroval_ft.Text, out ft);
            bool b2 = float.TryParse(zeroval_in.Text, out inch);
            if (!(b1 || b2) || (b1 && ft < 0) || (b2 && inch < 0))
            {
                calstatus.Text = "Invalid level: enter feet and inches";
                return;
            }
            float level = (b1 ? ft * 12 : 0) + (b2 ? inch : 0);
            byte[] payload = new byte[6];
            payload[0] = (byte)sfConfig.NCconfigChannel.CH_A;
            payload[1] = (byte)sfConfig.NCConfigMode.CURRENT_4_20_MA;
            BitConverter.GetBytes(level).CopyTo(payload, 2);
            calstatus.Text = "Calibrating...";
            if (!configWindow.sendConfigFrame((byte)sfConfig.preable.ZERO_CMD, sfConfig.NCConfigCommand.ZERO, payload))
            {
                calstatus.Text = "Failed calibrating the level";
                return;
            }
            configWindow.logChange("Calibrated Float Scout level to " + level.ToString() + " in");
        }

        private void btnReadOffset_Click(object sender, EventArgs e)
        {
            byte[] payload = new byte[6];
            payload[0] = (byte)sfConfig.NCconfigChannel.CH_A;
            payload[1] = (byte)sfConfig.NCConfigMode.READ_CURRENT_4_20_MA;
            calstatus.Text = "Reading level offset...";
            if (!configWindow.sendConfigFrame((byte)sfConfig.preable.ZERO_CMD, sfConfig.NCConfigCommand.ZERO, payload))
            {
                calstatus.Text = "Failed reading the level offset";
            }
        }

        /// <summary>
        /// The product level cutoff is the node's scale C low value and the interface level
        /// cutoff its scale C high value, both floats.
        /// </summary>
        private void btnSetCutoffs_Click(object sender, EventArgs e)
        {
            float prod, intf;
            if (!float.TryParse(prodLvlCutoff.Text, out prod) || !float.TryParse(intLvlCutoff.Text, out intf))
            {
                calstatus.Text = "Invalid level cutoffs";
                return;
            }
            byte[] payload = new byte[10];
            payload[0] = (byte)sfConfig.NCConfigTag.SCALE_LOW_C;
            BitConverter.GetBytes(prod).CopyTo(payload, 1);
            payload[5] = (byte)sfConfig.NCConfigTag.SCALE_HIGH_C;
            BitConverter.GetBytes(intf).CopyTo(payload, 6);
            calstatus.Text = "Setting level cutoffs...";
            if (!configWindow.sendConfigFrame(sfConfig.ACTION_SET_PARAM, sfConfig.NCConfigCommand.SET_PARAM, payload))
            {
                calstatus.Text = "Failed setting the level cutoffs";
                return;
            }
            calstatus.Text = "Success";
            configWindow.logChange("Set Product Level Cutoff to " + prod.ToString() + ", Interface Level Cutoff to " + intf.ToString());
        }

        private void frmNodeChecker_config_floatScout_cal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
