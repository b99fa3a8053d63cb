/*
 * Part of the main tab form that adds an empty group box Enter handler.
 */
namespace EzOrder
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class FormMainTab : Form
    {
        private void groupBox4_Enter(object sender, EventArgs e)
        {
        }
    }
}
