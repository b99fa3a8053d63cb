/*
 * Builds the form's controls when it is created and closes the form when its cancel button is
 * clicked; the string fields start empty.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CalbeNix
{
    public partial class Form1 : Form
    {
        // 設定値
        private string m_AppPath = "";
        private string m_connStrCustDB = "";

        // DB接続情報
        private string m_DBconnStr = "";
        private string m_SQLstmt = "";

        public Form1()
        {
            // Runs first so the form's controls exist before any handler uses them.
            InitializeComponent();
        }

        // キャンセルボタン クリック時の処理
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
