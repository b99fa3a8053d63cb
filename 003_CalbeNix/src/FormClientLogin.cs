using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using EzOrder;

namespace CalbeNix
{
    /// <summary>
    /// Signs the client in at the licence host. OK only when the host accepts the user; the user
    /// name and password stay readable whatever the result.
    /// </summary>
    public partial class FormClientLogin : Form
    {
        public string _UserName = "";
        public string _Password = "";

        public FormClientLogin()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _UserName = textBoxUserName.Text;
            _Password = textBoxPassword.Text;

            // The host answers with the client's account (JSON); no answer is a refusal.
            LicenseKeyServicec licenseService = new LicenseKeyServicec();
            string strReply = licenseService.CheckUserLoginUseByPost(_UserName, _Password);
            ClientLoginResultInfo loginInfo = null;
            try
            {
                loginInfo = JsonConvert.DeserializeObject<ClientLoginResultInfo>(strReply);
            }
            catch (JsonException)
            {
            }

            if (loginInfo != null && loginInfo.bHasValidLicense)
            {
                Form1.m_clientLoginInfo = loginInfo;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _UserName = textBoxUserName.Text;
            _Password = textBoxPassword.Text;
            DialogResult = DialogResult.Cancel;
        }
    }
}
