using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    partial class FormMainTab
    {
        private const string ISSUE_SETTINGS = "EzOrder: settings, tools and the programs it starts";

        private void radioButtonLoginType1_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 0;
            vSetLoginRadioButtonBackColor(1);
        }

        private void radioButtonLoginType2_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 1;
            vSetLoginRadioButtonBackColor(2);
        }

        private void radioButtonLoginType3_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 2;
            vSetLoginRadioButtonBackColor(3);
        }

        private void radioButtonLoginType4_Click(object sender, EventArgs e)
        {
            m_PreSetOrderType = 3;
            vSetLoginRadioButtonBackColor(4);
        }

        /// <summary>
        /// Highlights the order-type button iButton (1 to 4) of the login screen; 0 clears them.
        /// </summary>
        private void vSetLoginRadioButtonBackColor(int iButton)
        {
            RadioButton[] buttons = { radioButtonLoginType1, radioButtonLoginType2, radioButtonLoginType3, radioButtonLoginType4 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackColor = (i + 1 == iButton) ? Color.LightGreen : SystemColors.Control;
                if (iButton == 0)
                    buttons[i].Checked = false;
            }
        }

        private void vUpdateSystemSetting()
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void comboBoxRunMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void checkBoxPromptionOn_CheckedChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void buttonMoreSetting_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void buttonHelper_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void CallEzOrderTool(string strOption)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private bool bIsCalbeNixRunning(bool bKill)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void CallRemoteViewer()
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private bool bDoAppExit()
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void buttonAppExit_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void buttonUploadForMobileService_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void labelIP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private bool bCheckCouponNumExisting(string strCouponNum)
        {
            throw new NotImplementedException(ISSUE_SETTINGS);
        }

        private void buttonRunTimeCard_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(System.IO.Path.Combine(m_AppPath, "TimeCard.exe"));
        }
    }
}
