/*
 * Shows a fixed dialog that seeds the feature checkboxes and network pin serial number from the
 * constructor, shows the serial and port fields only while the network pin option is checked, and
 * closes with OK once both password boxes match.
 */
using System;
using System.Windows.Forms;

namespace LcdSecureItService
{
    public partial class ConfigurationInstallerPrompt : Form
    {
        

        public ConfigurationInstallerPrompt(bool autoretract, bool height, bool locking, bool netpin, string serialnum )
        {
            InitializeComponent();
            chkAutoRetract.Checked = autoretract;
            chkHeightAdjustable.Checked = height;
            chkLockingInstalled.Checked = locking;
            chkNetPin.Checked = netpin;

            // Setting Checked to false raises no CheckedChanged event, because false is already
            // the designer value, so these lines are what hide the fields in that case.
            lblSerialNum.Visible = netpin;
            txtSerialNum.Visible = netpin;

            lblPinRemoting.Visible = netpin;
            txtPinRemoting.Visible = netpin;
            
            txtSerialNum.Text = serialnum;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive comparison, so two empty boxes also count as
            // matching.
            if (txtConfig.Text == txtConfirm.Text)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBox.Show("Passwords do not match");
            txtConfig.Clear();
            txtConfirm.Clear();
        }

        private void grpFeatures_Enter(object sender, EventArgs e)
        {

        }

        private void chkNetPin_CheckedChanged(object sender, EventArgs e)
        {
            txtSerialNum.Visible = chkNetPin.Checked;
            lblSerialNum.Visible = chkNetPin.Checked;

            lblPinRemoting.Visible = chkNetPin.Checked;
            txtPinRemoting.Visible = chkNetPin.Checked;
        }

        private void ConfigurationInstallerPrompt_Load(object sender, EventArgs e)
        {
            // Activate is called on Load to bring the dialog to the foreground when it opens.
            this.Activate();
        }
    }
}
