/*
 * Builds a JSON update manifest from a chosen folder and saves it as Update.txt inside that
 * folder. Each file directly in the folder, and each file in its immediate subfolders, becomes an
 * `UpdateFile` pairing a source URL (prefix box plus relative name) with a destination path
 * (destination box plus name). Subfolder names can encode another destination through
 * `bGetReplaceFolder`. The expected order is to pick the folder, build the JSON, then save it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using EzOrder;

namespace ZendeTo
{
    public class FormUpdate : Form
    {
        public FormUpdate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing if the path box does not name an existing folder. Files nested deeper than
        /// one subfolder are not listed.
        /// </summary>
        private void buttonUpdateJson_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(this.textBoxPath.Text))
            {
                UpdatePackageResult updatePackageResult = new UpdatePackageResult();
                updatePackageResult.FolderName = this.textBoxPath.Text;
                updatePackageResult.ProgramFiles = new List<UpdateFile>();
                string[] files = Directory.GetFiles(this.textBoxPath.Text);
                for (int i = 0; i < files.Length; i++)
                {
                    string strFile = files[i];
                    // The file name is the text after the last directory separator, which is the
                    // same result as `Path.GetFileName`.
                    int iSlash = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                    string strFileName = strFile.Substring(iSlash + 1);
                    UpdateFile item = new UpdateFile
                    {
                        SoruceFile = this.textBox1.Text + strFileName,
                        DestinationPath = this.textBox2.Text + strFileName
                    };
                    updatePackageResult.ProgramFiles.Add(item);
                }
                string[] directories = Directory.GetDirectories(this.textBoxPath.Text);
                for (int i = 0; i < directories.Length; i++)
                {
                    string strFolder = directories[i];
                    string[] folderFiles = Directory.GetFiles(strFolder);
                    for (int j = 0; j < folderFiles.Length; j++)
                    {
                        string strFile = folderFiles[j];
                        int iSlash = strFile.LastIndexOf(Path.DirectorySeparatorChar);
                        string strFileName = strFile.Substring(iSlash + 1);
                        UpdateFile updateFile = new UpdateFile();
                        int iFolderSlash = strFolder.LastIndexOf(Path.DirectorySeparatorChar);
                        string strFolderName = strFolder.Substring(iFolderSlash + 1);
                        // Source URLs join parts with '/' while destinations use '\', matching a
                        // web prefix and a Windows install path.
                        updateFile.SoruceFile = this.textBox1.Text + strFolderName + "/" + strFileName;
                        string strDestFolder = strFolderName;
                        // `bGetReplaceFolder` changes `strDestFolder` only when it returns true;
                        // otherwise the subfolder name is used as it stands.
                        if (this.bGetReplaceFolder(ref strDestFolder))
                        {
                            // A colon means the rewritten name is an absolute drive path. For
                            // example, "D+Data-Logs" becomes "D:\Data\Logs\name" and ignores the
                            // destination box, while "bin-x64" becomes destination box +
                            // "bin\x64\name".
                            updateFile.DestinationPath = (strDestFolder.Contains(":") ? strDestFolder : this.textBox2.Text + strDestFolder) + "\\" + strFileName;
                        }
                        else
                        {
                            updateFile.DestinationPath = this.textBox2.Text + strFolderName + "\\" + strFileName;
                        }
                        updatePackageResult.ProgramFiles.Add(updateFile);
                    }
                }
                this.textBoxJson.Text = JsonConvert.SerializeObject(updatePackageResult);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                {
                    this.textBoxPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private string GetSourceFileURL()
        {
            return "";
        }

        /// <summary>
        /// Rewrites a folder name into a path. '+' becomes ":\" and each '-' becomes '\'. Returns
        /// true if either rule applied.
        /// </summary>
        private bool bGetReplaceFolder(ref string dir)
        {
            bool result = false;
            if (dir.Contains("+"))
            {
                int iPlus = dir.IndexOf("+");
                // Keeps the one character before the first '+' as the drive letter and drops
                // anything earlier, so "abcD+x" becomes "D+x" and then "D:\x".
                dir = dir.Substring(iPlus - 1);
                dir = dir.Replace("+", ":\\");
                result = true;
            }
            if (dir.Contains("-"))
            {
                dir = dir.Replace("-", "\\");
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Writes whatever is in the JSON box, overwriting any existing Update.txt. The existence
        /// check only decides whether to show the confirmation.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string strUpdateFile = this.textBoxPath.Text + "/Update.txt";
            File.WriteAllText(strUpdateFile, this.textBoxJson.Text);
            if (File.Exists(strUpdateFile))
            {
                MessageBox.Show("Check file in " + strUpdateFile);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonBrowse = new Button();
            this.textBoxPath = new TextBox();
            this.buttonUpdateJson = new Button();
            this.textBoxJson = new TextBox();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.buttonSave = new Button();
            base.SuspendLayout();
            this.buttonBrowse.Location = new System.Drawing.Point(8, 12);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(75, 23);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += this.buttonBrowse_Click;
            this.textBoxPath.Location = new System.Drawing.Point(95, 14);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(228, 20);
            this.textBoxPath.TabIndex = 1;
            this.buttonUpdateJson.Location = new System.Drawing.Point(327, 13);
            this.buttonUpdateJson.Name = "buttonUpdateJson";
            this.buttonUpdateJson.Size = new Size(75, 23);
            this.buttonUpdateJson.TabIndex = 2;
            this.buttonUpdateJson.Text = "Update Json";
            this.buttonUpdateJson.UseVisualStyleBackColor = true;
            this.buttonUpdateJson.Click += this.buttonUpdateJson_Click;
            this.textBoxJson.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.textBoxJson.Location = new System.Drawing.Point(8, 131);
            this.textBoxJson.Multiline = true;
            this.textBoxJson.Name = "textBoxJson";
            this.textBoxJson.Size = new Size(448, 196);
            this.textBoxJson.TabIndex = 3;
            this.textBox1.Location = new System.Drawing.Point(109, 53);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(347, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "http://www.vendor.example/download/DTRecorder/";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 56);
            this.label1.Name = "label1";
            this.label1.Size = new Size(95, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Source URL Prefix";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Destination Folder";
            this.textBox2.Location = new System.Drawing.Point(109, 84);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(347, 20);
            this.textBox2.TabIndex = 7;
            this.textBox2.Text = "C:\\Program Files (x86)\\NorteFen\\DTRecorder\\";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 113);
            this.label3.Name = "label3";
            this.label3.Size = new Size(197, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Char Replacement For Destination Rule:";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(211, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(101, 18);
            this.label4.TabIndex = 9;
            this.label4.Text = "+ to :\\  | - to \\  ";
            this.buttonSave.Location = new System.Drawing.Point(408, 13);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(48, 23);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += this.buttonSave_Click;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(468, 344);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.textBoxJson);
            base.Controls.Add(this.buttonUpdateJson);
            base.Controls.Add(this.textBoxPath);
            base.Controls.Add(this.buttonBrowse);
            base.Name = "FormUpdate";
            this.Text = "FormUpdate";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;

        private Button buttonBrowse;

        private TextBox textBoxPath;

        private Button buttonUpdateJson;

        private TextBox textBoxJson;

        private TextBox textBox1;

        private Label label1;

        private Label label2;

        private TextBox textBox2;

        private Label label3;

        private Label label4;

        private Button buttonSave;
    }
}
