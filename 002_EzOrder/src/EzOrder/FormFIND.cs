/*
 * Lets a user pick an item name with an on-screen keyboard and returns it through m_Result. Letter
 * keys build a short string in textBoxMatch. Find replays that string as keystrokes into
 * comboBox1, whose TextChanged handler copies the combo text into labelResult and m_Result. The
 * combo's candidate list is loaded once on Load from m_ptMainTab and kept in listOfString, so
 * pressing Enter with the drop-down open can rebuild the list as a case-insensitive substring
 * filter. Close accepts the dialog only when m_Result is non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace EzOrder
{
    public class FormFind : Form
    {
        
        private string[] data = { "", "Absecon", "Abstracta", "Abundantia", "Academia", "Acadiau", "Acamas",
               "Ackerman", "Ackley", "Ackworth", "Acomita", "Aconcagua", "Acton",
               "Acushnet", "Acworth", "Ada", "Ada", "Adair", "Adairs", "Adair", "Adak",
               "Adalberta", "Adamkrafft", "Adams", "Brown", "Boy", "Baby", "Cat", "Cross" };
        
        /// <summary>
        /// Full, unfiltered copy of the names loaded on Load. The Enter filter clears
        /// comboBox1.Items, so this list is the only source the matches are re-added from.
        /// </summary>
        private List<string> listOfString = new List<string>();
        
        /// <summary>
        /// Must be assigned before the form is shown, because Form1_Load calls into it and would
        /// throw on a null reference.
        /// </summary>
        public FormMainTab m_ptMainTab;
        /// <summary>
        /// 탐색 키워드를 문자열로 리턴.  
        /// </summary>
        public string m_Result = "";

        private IContainer components = null;
        private GroupBox groupBox2;
        private Button NumPadButtonReset;
        private Button buttonClose;
        private Button buttonZ;
        private Button buttonY;
        private Button buttonX;
        private Button buttonW;
        private Button buttonV;
        private Button buttonDash;
        private Button buttonU;
        private Button buttonT;
        private Button buttonS;
        private Button buttonR;
        private Button buttonQ;
        private Button buttonP;
        private Button buttonO;
        private Button buttonN;
        private Button buttonM;
        private Button buttonL;
        private Button buttonK;
        private Button buttonJ;
        private Button buttonI;
        private Button buttonH;
        private Button buttonBackspace;
        private Button buttonG;
        private Button buttonF;
        private Button buttonE;
        private Button buttonD;
        private Button buttonC;
        private Button buttonB;
        private Button buttonA;
        private Button OK;
        private Button buttonSpace;
        private Button ButtonComma;
        private Button ButtonDot;
        private ComboBox comboBox1;
        private TextBox textBoxMatch;
        private Button buttonFind;
        private Label labelResult;
        private Label label1;

        public FormFind()
        {
            // Must run first because it creates comboBox1, which the following lines configure.
            InitializeComponent();
            // our comboBox properties, we want it to suggest and append.
            comboBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            // we need this event to capture every text change so that we can update the result
            comboBox1.TextChanged += new EventHandler(UpdateAutoCompleteComboBox);
            comboBox1.KeyDown += (AutoCompleteComboBoxKeyPress);
        }

        /// <summary>
        /// 폼 로드시 하이라이트 탭과 클래스에서 모든 리스트를 긁어온다. 
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Items are replaced, but listOfString is only appended to. Each entry is stored
            // through ToString, so non-string entries from the hash list are kept as their text
            // form.
            comboBox1.Items.Clear();
            ArrayList arr = new ArrayList();
            arr = m_ptMainTab.GetAllItemsListFromHash();
            comboBox1.Items.AddRange(arr.ToArray());
            foreach (object str in arr.ToArray()) {
                listOfString.Add(str.ToString());
            }     
        }

        /// <summary>
        /// 검색어 조합시 자동으로 출력값을 업데이트 시킨다. 
        /// </summary>
        private void UpdateAutoCompleteComboBox(object sender, EventArgs e) {
            ComboBox obj = sender as ComboBox;

            if (obj == null) {
                return;
            }

            // Runs for typed keys, keys replayed by Find and autocomplete appends alike. m_Result
            // therefore always holds the combo's current text, which may be partial or not in the
            // list at all.
            string text = obj.Text;
            labelResult.Text = text;
            m_Result = text;
        }

        /// <summary>
        /// AutoComplete 키 조합이 입력 되었을시 이벤트 처리 
        /// </summary>
        private void AutoCompleteComboBoxKeyPress(object sender, KeyEventArgs e) {
            ComboBox obj = sender as ComboBox;

            if (obj != null) {
                // Keys are acted on only while the drop-down is open, and Back is matched only so
                // that it is left alone.
                if (obj.DroppedDown) {
                    switch (e.KeyCode) {
                        case Keys.Back:
                            break;
                        case Keys.Enter:
                            // The filter is a case-insensitive substring match. With text "ad",
                            // "Bread" and "Adams" are kept and "Cat" is dropped. An empty text
                            // matches every entry, which restores the full list.
                            comboBox1.Items.Clear();

                            foreach (string str in listOfString) {       //검색어를 포함하는 문자열을 출력한다. 
                                if (str.ToLower().Contains(comboBox1.Text.ToLower())) {
                                    comboBox1.Items.Add(str);
                                }
                            }
                            break;
                    }
                }
            }
        }

        private void buttonQ_Click(object sender, EventArgs e)
        {
            // Letter keys append lowercase characters. textBoxMatch only stages input, and nothing
            // reaches the combo until Find is pressed.
            textBoxMatch.Text = textBoxMatch.Text + "q";
        }

        private void buttonW_Click(object sender, EventArgs e)
        {
            textBoxMatch.Text = textBoxMatch.Text + "w";
        }

        private void buttonE_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "e";;
        }

        private void buttonR_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "r"; ;
        }

        private void buttonT_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "t";;
        }

        private void buttonU_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "u";;
        }

        private void buttonY_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "y";;
        }

        private void buttonI_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "i";;
        }

        private void buttonP_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "p";;
        }

        private void buttonO_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "o";;
        }

        private void buttonA_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "a";;
        }

        private void buttonS_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "s";;
        }

        private void buttonD_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "d";;
        }

        private void buttonF_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "f";;
        }

        private void buttonG_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "g";;
        }

        private void buttonH_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "h";;
        }

        private void buttonJ_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "j";;
        }

        private void buttonK_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "k";;
        }

        private void buttonL_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "l";;
        }

        private void buttonZ_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "z";;
        }

        private void buttonX_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "x";;
        }

        private void buttonC_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "c";;
        }

        private void buttonV_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "v";;
        }

        private void buttonB_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "b";;
        }

        private void buttonN_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "n";;
        }

        private void buttonM_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + "m";;
        }

        private void buttonBackspace_Click(object sender, EventArgs e)
        {
            int pos = textBoxMatch.Text.Length;
            // The guard is needed because Substring(0, -1) on an empty string throws
            // ArgumentOutOfRangeException. For "abc" the length is 3, so Substring(0, 2) leaves
            // "ab".
            if (pos > 0) {
                textBoxMatch.Text = textBoxMatch.Text.Substring(0, (pos - 1));
            }
        }

        private void buttonSpace_Click(object sender, EventArgs e)
        {
             textBoxMatch.Text = textBoxMatch.Text + " ";
        }

        private void ButtonComma_Click(object sender, EventArgs e)
        {
            textBoxMatch.Text = textBoxMatch.Text + ",";
        }

        private void ButtonDot_Click(object sender, EventArgs e)
        {
            textBoxMatch.Text = textBoxMatch.Text + ".";
        }

        private void buttonDash_Click(object sender, EventArgs e)
        {
            textBoxMatch.Text = textBoxMatch.Text + "-";
        }

        private void NumPadButtonReset_Click(object sender, EventArgs e)
        {
            // Clears only the staged text; the combo text and m_Result keep their values.
            textBoxMatch.Text = "";
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // The typed keys are appended to whatever the combo already holds rather than
            // replacing it. Each keystroke raises TextChanged, which updates m_Result and labelResult.
            comboBox1.Focus();
            // SendKeys goes to the control that has focus, so the Focus call must come first. The
            // zero-length selection at the end places the caret after the existing text.
            // textBoxMatch is not cleared, so pressing Find twice sends its text twice.
            comboBox1.Select(comboBox1.Text.Length, 0);
            SendKeys.SendWait(textBoxMatch.Text);
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            // Closing is refused while m_Result is empty, which also covers a combo edited back to
            // "". Closing from the title bar skips this check.
            if (String.IsNullOrEmpty(m_Result)) {
                MessageBox.Show("Please find your item.");
                return;
            }
            // Setting DialogResult to OK lets a caller using ShowDialog tell an accepted pick from
            // a cancelled one.
            DialogResult = DialogResult.OK; 
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The hidden OK button still carries DialogResult.OK. ButtonDot sits on the form itself
        /// rather than inside groupBox2. This method also wires Load to Form1_Load, which is what
        /// fills the combo.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFind));
            this.groupBox2 = new GroupBox();
            this.ButtonComma = new Button();
            this.NumPadButtonReset = new Button();
            this.buttonClose = new Button();
            this.buttonZ = new Button();
            this.buttonY = new Button();
            this.buttonX = new Button();
            this.buttonW = new Button();
            this.buttonV = new Button();
            this.buttonDash = new Button();
            this.buttonU = new Button();
            this.buttonT = new Button();
            this.buttonS = new Button();
            this.buttonR = new Button();
            this.buttonQ = new Button();
            this.buttonP = new Button();
            this.buttonO = new Button();
            this.buttonN = new Button();
            this.buttonM = new Button();
            this.buttonL = new Button();
            this.buttonK = new Button();
            this.buttonJ = new Button();
            this.buttonI = new Button();
            this.buttonH = new Button();
            this.buttonBackspace = new Button();
            this.buttonG = new Button();
            this.buttonF = new Button();
            this.buttonE = new Button();
            this.buttonD = new Button();
            this.buttonC = new Button();
            this.buttonB = new Button();
            this.buttonA = new Button();
            this.OK = new Button();
            this.buttonSpace = new Button();
            this.ButtonDot = new Button();
            this.comboBox1 = new ComboBox();
            this.textBoxMatch = new TextBox();
            this.buttonFind = new Button();
            this.labelResult = new Label();
            this.label1 = new Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ButtonComma);
            this.groupBox2.Controls.Add(this.NumPadButtonReset);
            this.groupBox2.Controls.Add(this.buttonClose);
            this.groupBox2.Controls.Add(this.buttonZ);
            this.groupBox2.Controls.Add(this.buttonY);
            this.groupBox2.Controls.Add(this.buttonX);
            this.groupBox2.Controls.Add(this.buttonW);
            this.groupBox2.Controls.Add(this.buttonV);
            this.groupBox2.Controls.Add(this.buttonDash);
            this.groupBox2.Controls.Add(this.buttonU);
            this.groupBox2.Controls.Add(this.buttonT);
            this.groupBox2.Controls.Add(this.buttonS);
            this.groupBox2.Controls.Add(this.buttonR);
            this.groupBox2.Controls.Add(this.buttonQ);
            this.groupBox2.Controls.Add(this.buttonP);
            this.groupBox2.Controls.Add(this.buttonO);
            this.groupBox2.Controls.Add(this.buttonN);
            this.groupBox2.Controls.Add(this.buttonM);
            this.groupBox2.Controls.Add(this.buttonL);
            this.groupBox2.Controls.Add(this.buttonK);
            this.groupBox2.Controls.Add(this.buttonJ);
            this.groupBox2.Controls.Add(this.buttonI);
            this.groupBox2.Controls.Add(this.buttonH);
            this.groupBox2.Controls.Add(this.buttonBackspace);
            this.groupBox2.Controls.Add(this.buttonG);
            this.groupBox2.Controls.Add(this.buttonF);
            this.groupBox2.Controls.Add(this.buttonE);
            this.groupBox2.Controls.Add(this.buttonD);
            this.groupBox2.Controls.Add(this.buttonC);
            this.groupBox2.Controls.Add(this.buttonB);
            this.groupBox2.Controls.Add(this.buttonA);
            this.groupBox2.Controls.Add(this.OK);
            this.groupBox2.Controls.Add(this.buttonSpace);
            this.groupBox2.Location = new Point(46, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(670, 233);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            // 
            // ButtonComma
            // 
            this.ButtonComma.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ButtonComma.Location = new Point(315, 174);
            this.ButtonComma.Name = "ButtonComma";
            this.ButtonComma.Size = new Size(67, 48);
            this.ButtonComma.TabIndex = 54;
            this.ButtonComma.Text = ",";
            this.ButtonComma.Click += new EventHandler(this.ButtonComma_Click);
            // 
            // NumPadButtonReset
            // 
            this.NumPadButtonReset.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.NumPadButtonReset.ForeColor = SystemColors.Desktop;
            this.NumPadButtonReset.Location = new Point(70, 174);
            this.NumPadButtonReset.Name = "NumPadButtonReset";
            this.NumPadButtonReset.Size = new Size(133, 48);
            this.NumPadButtonReset.TabIndex = 22;
            this.NumPadButtonReset.Text = "Reset";
            this.NumPadButtonReset.Click += new EventHandler(this.NumPadButtonReset_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold);
            this.buttonClose.ForeColor = Color.Blue;
            this.buttonClose.Location = new Point(526, 172);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(99, 49);
            this.buttonClose.TabIndex = 53;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonZ
            // 
            this.buttonZ.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonZ.Location = new Point(70, 121);
            this.buttonZ.Name = "buttonZ";
            this.buttonZ.Size = new Size(67, 49);
            this.buttonZ.TabIndex = 51;
            this.buttonZ.Text = "Z";
            this.buttonZ.Click += new EventHandler(this.buttonZ_Click);
            // 
            // buttonY
            // 
            this.buttonY.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonY.Location = new Point(334, 17);
            this.buttonY.Name = "buttonY";
            this.buttonY.Size = new Size(67, 49);
            this.buttonY.TabIndex = 50;
            this.buttonY.Text = "Y";
            this.buttonY.Click += new EventHandler(this.buttonY_Click);
            // 
            // buttonX
            // 
            this.buttonX.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonX.Location = new Point(136, 121);
            this.buttonX.Name = "buttonX";
            this.buttonX.Size = new Size(66, 49);
            this.buttonX.TabIndex = 49;
            this.buttonX.Text = "X";
            this.buttonX.Click += new EventHandler(this.buttonX_Click);
            // 
            // buttonW
            // 
            this.buttonW.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonW.Location = new Point(68, 17);
            this.buttonW.Name = "buttonW";
            this.buttonW.Size = new Size(67, 49);
            this.buttonW.TabIndex = 48;
            this.buttonW.Text = "W";
            this.buttonW.Click += new EventHandler(this.buttonW_Click);
            // 
            // buttonV
            // 
            this.buttonV.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonV.Location = new Point(266, 121);
            this.buttonV.Name = "buttonV";
            this.buttonV.Size = new Size(67, 49);
            this.buttonV.TabIndex = 47;
            this.buttonV.Text = "V";
            this.buttonV.Click += new EventHandler(this.buttonV_Click);
            // 
            // buttonDash
            // 
            this.buttonDash.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonDash.Location = new Point(455, 174);
            this.buttonDash.Name = "buttonDash";
            this.buttonDash.Size = new Size(67, 48);
            this.buttonDash.TabIndex = 46;
            this.buttonDash.Text = "-";
            this.buttonDash.Click += new EventHandler(this.buttonDash_Click);
            // 
            // buttonU
            // 
            this.buttonU.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonU.Location = new Point(400, 18);
            this.buttonU.Name = "buttonU";
            this.buttonU.Size = new Size(67, 48);
            this.buttonU.TabIndex = 45;
            this.buttonU.Text = "U";
            this.buttonU.Click += new EventHandler(this.buttonU_Click);
            // 
            // buttonT
            // 
            this.buttonT.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonT.Location = new Point(268, 18);
            this.buttonT.Name = "buttonT";
            this.buttonT.Size = new Size(66, 48);
            this.buttonT.TabIndex = 44;
            this.buttonT.Text = "T";
            this.buttonT.Click += new EventHandler(this.buttonT_Click);
            // 
            // buttonS
            // 
            this.buttonS.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonS.Location = new Point(95, 70);
            this.buttonS.Name = "buttonS";
            this.buttonS.Size = new Size(67, 48);
            this.buttonS.TabIndex = 43;
            this.buttonS.Text = "S";
            this.buttonS.Click += new EventHandler(this.buttonS_Click);
            // 
            // buttonR
            // 
            this.buttonR.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonR.Location = new Point(201, 18);
            this.buttonR.Name = "buttonR";
            this.buttonR.Size = new Size(67, 48);
            this.buttonR.TabIndex = 42;
            this.buttonR.Text = "R";
            this.buttonR.Click += new EventHandler(this.buttonR_Click);
            // 
            // buttonQ
            // 
            this.buttonQ.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonQ.Location = new Point(3, 17);
            this.buttonQ.Name = "buttonQ";
            this.buttonQ.Size = new Size(66, 48);
            this.buttonQ.TabIndex = 41;
            this.buttonQ.Text = "Q";
            this.buttonQ.Click += new EventHandler(this.buttonQ_Click);
            // 
            // buttonP
            // 
            this.buttonP.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonP.Location = new Point(601, 18);
            this.buttonP.Name = "buttonP";
            this.buttonP.Size = new Size(67, 48);
            this.buttonP.TabIndex = 40;
            this.buttonP.Text = "P";
            this.buttonP.Click += new EventHandler(this.buttonP_Click);
            // 
            // buttonO
            // 
            this.buttonO.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonO.Location = new Point(535, 18);
            this.buttonO.Name = "buttonO";
            this.buttonO.Size = new Size(67, 48);
            this.buttonO.TabIndex = 39;
            this.buttonO.Text = "O";
            this.buttonO.Click += new EventHandler(this.buttonO_Click);
            // 
            // buttonN
            // 
            this.buttonN.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonN.Location = new Point(399, 120);
            this.buttonN.Name = "buttonN";
            this.buttonN.Size = new Size(67, 49);
            this.buttonN.TabIndex = 37;
            this.buttonN.Text = "N";
            this.buttonN.Click += new EventHandler(this.buttonN_Click);
            // 
            // buttonM
            // 
            this.buttonM.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonM.Location = new Point(466, 120);
            this.buttonM.Name = "buttonM";
            this.buttonM.Size = new Size(66, 49);
            this.buttonM.TabIndex = 36;
            this.buttonM.Text = "M";
            this.buttonM.Click += new EventHandler(this.buttonM_Click);
            // 
            // buttonL
            // 
            this.buttonL.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonL.Location = new Point(567, 70);
            this.buttonL.Name = "buttonL";
            this.buttonL.Size = new Size(67, 49);
            this.buttonL.TabIndex = 35;
            this.buttonL.Text = "L";
            this.buttonL.Click += new EventHandler(this.buttonL_Click);
            // 
            // buttonK
            // 
            this.buttonK.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonK.Location = new Point(500, 70);
            this.buttonK.Name = "buttonK";
            this.buttonK.Size = new Size(67, 49);
            this.buttonK.TabIndex = 34;
            this.buttonK.Text = "K";
            this.buttonK.Click += new EventHandler(this.buttonK_Click);
            // 
            // buttonJ
            // 
            this.buttonJ.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonJ.Location = new Point(433, 70);
            this.buttonJ.Name = "buttonJ";
            this.buttonJ.Size = new Size(66, 49);
            this.buttonJ.TabIndex = 33;
            this.buttonJ.Text = "J";
            this.buttonJ.Click += new EventHandler(this.buttonJ_Click);
            // 
            // buttonI
            // 
            this.buttonI.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonI.Location = new Point(468, 18);
            this.buttonI.Name = "buttonI";
            this.buttonI.Size = new Size(67, 49);
            this.buttonI.TabIndex = 32;
            this.buttonI.Text = "I";
            this.buttonI.Click += new EventHandler(this.buttonI_Click);
            // 
            // buttonH
            // 
            this.buttonH.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonH.Location = new Point(365, 69);
            this.buttonH.Name = "buttonH";
            this.buttonH.Size = new Size(67, 49);
            this.buttonH.TabIndex = 31;
            this.buttonH.Text = "H";
            this.buttonH.Click += new EventHandler(this.buttonH_Click);
            // 
            // buttonBackspace
            // 
            this.buttonBackspace.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBackspace.Location = new Point(532, 121);
            this.buttonBackspace.Name = "buttonBackspace";
            this.buttonBackspace.Size = new Size(94, 48);
            this.buttonBackspace.TabIndex = 30;
            this.buttonBackspace.Text = "<=";
            this.buttonBackspace.Click += new EventHandler(this.buttonBackspace_Click);
            // 
            // buttonG
            // 
            this.buttonG.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonG.Location = new Point(297, 70);
            this.buttonG.Name = "buttonG";
            this.buttonG.Size = new Size(67, 48);
            this.buttonG.TabIndex = 29;
            this.buttonG.Text = "G";
            this.buttonG.Click += new EventHandler(this.buttonG_Click);
            // 
            // buttonF
            // 
            this.buttonF.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonF.Location = new Point(230, 70);
            this.buttonF.Name = "buttonF";
            this.buttonF.Size = new Size(66, 48);
            this.buttonF.TabIndex = 28;
            this.buttonF.Text = "F";
            this.buttonF.Click += new EventHandler(this.buttonF_Click);
            // 
            // buttonE
            // 
            this.buttonE.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonE.Location = new Point(134, 18);
            this.buttonE.Name = "buttonE";
            this.buttonE.Size = new Size(67, 48);
            this.buttonE.TabIndex = 27;
            this.buttonE.Text = "E";
            this.buttonE.Click += new EventHandler(this.buttonE_Click);
            // 
            // buttonD
            // 
            this.buttonD.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonD.Location = new Point(162, 70);
            this.buttonD.Name = "buttonD";
            this.buttonD.Size = new Size(67, 48);
            this.buttonD.TabIndex = 26;
            this.buttonD.Text = "D";
            this.buttonD.Click += new EventHandler(this.buttonD_Click);
            // 
            // buttonC
            // 
            this.buttonC.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonC.Location = new Point(201, 122);
            this.buttonC.Name = "buttonC";
            this.buttonC.Size = new Size(66, 48);
            this.buttonC.TabIndex = 25;
            this.buttonC.Text = "C";
            this.buttonC.Click += new EventHandler(this.buttonC_Click);
            // 
            // buttonB
            // 
            this.buttonB.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonB.Location = new Point(332, 121);
            this.buttonB.Name = "buttonB";
            this.buttonB.Size = new Size(67, 48);
            this.buttonB.TabIndex = 24;
            this.buttonB.Text = "B";
            this.buttonB.Click += new EventHandler(this.buttonB_Click);
            // 
            // buttonA
            // 
            this.buttonA.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonA.Location = new Point(28, 70);
            this.buttonA.Name = "buttonA";
            this.buttonA.Size = new Size(67, 48);
            this.buttonA.TabIndex = 23;
            this.buttonA.Text = "A";
            this.buttonA.Click += new EventHandler(this.buttonA_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = DialogResult.OK;
            this.OK.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold);
            this.OK.ForeColor = SystemColors.Desktop;
            this.OK.Location = new Point(8, 173);
            this.OK.Name = "OK";
            this.OK.Size = new Size(84, 49);
            this.OK.TabIndex = 17;
            this.OK.Text = "Enter";
            this.OK.Visible = false;
            // 
            // buttonSpace
            // 
            this.buttonSpace.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSpace.Location = new Point(209, 173);
            this.buttonSpace.Name = "buttonSpace";
            this.buttonSpace.Size = new Size(105, 49);
            this.buttonSpace.TabIndex = 38;
            this.buttonSpace.Text = "Space";
            this.buttonSpace.Click += new EventHandler(this.buttonSpace_Click);
            // 
            // ButtonDot
            // 
            this.ButtonDot.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ButtonDot.Location = new Point(431, 258);
            this.ButtonDot.Name = "ButtonDot";
            this.ButtonDot.Size = new Size(67, 48);
            this.ButtonDot.TabIndex = 47;
            this.ButtonDot.Text = ".";
            this.ButtonDot.Click += new EventHandler(this.ButtonDot_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(32, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(459, 33);
            this.comboBox1.TabIndex = 48;
            // 
            // textBoxMatch
            // 
            this.textBoxMatch.Font = new Font("Microsoft Sans Serif", 15.75F);
            this.textBoxMatch.Location = new Point(567, 15);
            this.textBoxMatch.Name = "textBoxMatch";
            this.textBoxMatch.Size = new Size(75, 31);
            this.textBoxMatch.TabIndex = 49;
            // 
            // buttonFind
            // 
            this.buttonFind.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold);
            this.buttonFind.Location = new Point(644, 12);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new Size(80, 44);
            this.buttonFind.TabIndex = 50;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new Point(35, 56);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new Size(18, 25);
            this.labelResult.TabIndex = 51;
            this.labelResult.Text = " ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(497, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 25);
            this.label1.TabIndex = 52;
            this.label1.Text = "match";
            // 
            // FormFind
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(759, 350);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textBoxMatch);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.ButtonDot);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFind";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
