/*
 * Builds a two-tab dialog and fills each tab from its own data-access object when constructed:
 * InsDa supplies the two paths and the count index, and ProDa supplies the single program path.
 * Each tab's save handler checks any non-blank path against the disk, upserts one record, reports
 * the outcome in a toast and reloads the fields from the store. Each restore-defaults link only
 * refills its own tab's fields. Both tabs use Sel as their file picker, and pressing Escape closes
 * and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DwrUi.Forms;
using DwrUtility;
using LiteDB;
using Tool.Common;
using Tool.DataAccess;
using Tool.MainForm.Entity;
using Tool.Models;

namespace Tool.MainForm
{
    /// <summary>
    /// Settings dialog for what runs after a download finishes: tab one holds two keyword text
    /// files and an insert count, tab two holds one program path. Each tab saves and restores its
    /// own record on its own.
    /// </summary>
    internal class Run : BaseForm
    {
        /// <summary>
        /// These are static, so every Run instance shares the same two data-access objects; Da
        /// serves tab one and DaPro serves tab two.
        /// </summary>
        private readonly static InsDa Da = new InsDa();
        private readonly static ProDa DaPro = new ProDa();

        private IContainer components;
        private Label label1;
        private Button btnSave;
        private LinkLabel llbSetDefault;
        private Label label8;
        private Button btnFoeld1;
        private TextBox txtPath1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label3;
        private Button btnFoeld2;
        private Label label4;
        private TextBox txtPath2;
        private ComboBox cbxNum;
        private Label label5;
        private TabPage tabPage2;
        private Button btnProg;
        private Label label2;
        private TextBox tbxProg;
        private LinkLabel lblProg;
        private Button btnProgSave;
        private Label label6;

        public Run()
        {
            InitializeComponent();
            InitIns();
            InitPro();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN, so Escape closes the dialog
            // whether or not Alt is held. Returning false still passes every key on to normal
            // handling.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                if (keyData == Keys.Escape)
                {
                    // Dispose follows Close so the form's controls are released at once; the
                    // instance cannot be shown again after Escape.
                    Close();
                    Dispose();
                    //退出
                }
            }
            return false;
        }
        /// <summary>
        /// Shared picker for all three path boxes; the box text is replaced only when the user
        /// confirms with OK, so cancelling keeps the old path.
        /// </summary>
        private void Sel(TextBox tbx, string title, string filter)
        {
            // The dialog starts in the chosen file's folder; an empty box, or a path to no folder or
            // file (invalid characters included), falls back to FileDialogs.StartFolder.
            string str = (string.IsNullOrWhiteSpace(tbx.Text.Trim()) ? FileDialogs.StartFolder : tbx.Text.Trim());
            if (!Directory.Exists(str)) str = File.Exists(str) ? Path.GetDirectoryName(Path.GetFullPath(str)) : FileDialogs.StartFolder;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = title;
                // GetFullPath resolves a relative path against the current directory; for example,
                // a box holding a.txt that exists there opens the dialog in that directory.
                openFileDialog.InitialDirectory = Path.GetFullPath(str);
                openFileDialog.Filter = filter;
                openFileDialog.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so later relative paths still resolve against the same folder.
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    tbx.Text = openFileDialog.FileName;
                }
            }
        }

        private void InitIns()
        {
            // The combo items must be filled before InitData sets SelectedIndex, or the stored
            // index would be out of range and throw.
            ComboBoxes.SetNum(cbxNum);
            InitData(Da.Get());
        }

        /// <summary>
        /// Overload for tab one; setting Text discards any unsaved edits in the two boxes.
        /// </summary>
        private void InitData(Inm m)
        {
            txtPath1.Text = m.A;
            txtPath2.Text = m.B;
            // C is stored as an item index and is restored by position, not by value.
            cbxNum.SelectedIndex = m.C;
        }
        /// <summary>
        /// Checks run in the order file 1, file 2, count, and the first failure stops the save and
        /// focuses that control; for example, a blank file 1 with a missing file 2 shows
        /// Txt2Missing and stores nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string ph1 = txtPath1.Text.Trim();
            // A blank path is allowed and saved as empty; only a non-blank path must point to an
            // existing file.
            if (!ObjectExt.IsWhiteSpace(ph1))
            {
                if (!File.Exists(ph1))
                {
                    Toast.MakeText(this, Prompts.Txt1Missing, 500).ShowDialog();
                    txtPath1.Focus();
                    return;
                }
            }
            string ph2 = txtPath2.Text.Trim();
            if (!ObjectExt.IsWhiteSpace(ph2))
            {
                if (!File.Exists(ph2))
                {
                    Toast.MakeText(this, Prompts.Txt2Missing, 500).ShowDialog();
                    txtPath2.Focus();
                    return;
                }
            }
            // SelectedValue is null when no item is selected, so ToString throws here instead of
            // showing the toast.
            if (!int.TryParse(cbxNum.SelectedValue.ToString().Trim(), out int num))
            {
                Toast.MakeText(this, Prompts.ChooseCount, 500).ShowDialog();
                cbxNum.Focus();
                return;
            }
            Inm m = new Inm()
            {
                A = ph1,
                B = ph2,
                C = num
            };
            // Only a positive result from Upsert counts as saved; zero or less shows the failure
            // toast.
            if (Da.Upsert(m) > 0)
            {
                Toast.MakeText(this, SuccessPrompts.Saved, 500).ShowDialog();
            }
            else
            {
                Toast.MakeText(this, Prompts.SaveFailed, 500).ShowDialog();
            }
            // The form reloads from the store so the fields show what was actually persisted, not
            // what was typed.
            InitData(Da.Get());
        }
        private void llbSetDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Restoring defaults only refills the fields; Save must still be pressed to store them.
            InitData(Da.GetDefault());
            Toast.MakeText(this, Prompts.DefaultsRestored, 500).ShowDialog();
        }
        private void btnFoeld1_Click(object sender, EventArgs e)
        {
            Sel(txtPath1, Prompts.ChooseTxt, Prompts.TxtFilter);
        }
        private void btnFoeld2_Click(object sender, EventArgs e)
        {
            Sel(txtPath2, Prompts.ChooseTxt, Prompts.TxtFilter);
        }

        /// <summary>
        /// Tab two's counterpart of InitIns; it has no combo box to fill first.
        /// </summary>
        private void InitPro()
        {
            InitData(DaPro.Get());
        }

        private void InitData(Pro m)
        {
            tbxProg.Text = m.A;
        }
        private void btnProg_Click(object sender, EventArgs e)
        {
            Sel(tbxProg, Prompts.ChooseProgram, Prompts.ProgramFilter);
        }
        /// <summary>
        /// Mirrors btnSave_Click for the single program path: a blank path is saved as empty, a
        /// non-blank one must exist, and there is no count to parse.
        /// </summary>
        private void btnProgSave_Click(object sender, EventArgs e)
        {
            string ph1 = tbxProg.Text.Trim();
            if (!ObjectExt.IsWhiteSpace(ph1))
            {
                if (!File.Exists(ph1))
                {
                    Toast.MakeText(this, Prompts.ProgramMissing, 500).ShowDialog();
                    tbxProg.Focus();
                    return;
                }
            }
            
            Pro m = new Pro()
            {
                A = ph1,
            };
            if (DaPro.Upsert(m) > 0)
            {
                Toast.MakeText(this, SuccessPrompts.Saved, 500).ShowDialog();
            }
            else
            {
                Toast.MakeText(this, Prompts.SaveFailed, 500).ShowDialog();
            }
            // Reloading shows the stored program path, as the first tab does after its save.
            InitData(DaPro.Get());
        }
        private void lblProg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Refills only tbxProg; nothing is stored until btnProgSave is clicked.
            InitData(DaPro.GetDefault());
            Toast.MakeText(this, Prompts.DefaultsRestored, 500).ShowDialog();
        }

        /// <summary>
        /// components is disposed only when disposing is true, which is the case for an explicit
        /// Dispose call such as the one in the Escape handler; the base form then releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, puts the path, count and save controls on tabPage1 and the
        /// program controls on tabPage2, and wires each button and link to its handler; layout
        /// stays suspended until all properties are set, so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Run));
            btnFoeld1 = new Button();
            txtPath1 = new TextBox();
            llbSetDefault = new LinkLabel();
            btnSave = new Button();
            label1 = new Label();
            label8 = new Label();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            cbxNum = new ComboBox();
            label5 = new Label();
            label3 = new Label();
            btnFoeld2 = new Button();
            label4 = new Label();
            txtPath2 = new TextBox();
            tabPage2 = new TabPage();
            label6 = new Label();
            lblProg = new LinkLabel();
            btnProgSave = new Button();
            btnProg = new Button();
            label2 = new Label();
            tbxProg = new TextBox();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // btnFoeld1
            btnFoeld1.Font = new Font("宋体", 9F);
            btnFoeld1.Location = new Point(353, 39);
            btnFoeld1.Name = "btnFoeld1";
            btnFoeld1.Size = new Size(87, 25);
            btnFoeld1.TabIndex = 22;
            btnFoeld1.Text = "选择txt文件";
            btnFoeld1.UseVisualStyleBackColor = true;
            btnFoeld1.Click += btnFoeld1_Click;
            // txtPath1
            txtPath1.Location = new Point(20, 41);
            txtPath1.Name = "txtPath1";
            txtPath1.Size = new Size(327, 23);
            txtPath1.TabIndex = 21;
            // llbSetDefault
            llbSetDefault.AutoSize = true;
            llbSetDefault.Location = new Point(17, 172);
            llbSetDefault.Name = "llbSetDefault";
            llbSetDefault.Size = new Size(56, 17);
            llbSetDefault.TabIndex = 7;
            llbSetDefault.TabStop = true;
            llbSetDefault.Text = "恢复默认";
            llbSetDefault.LinkClicked += llbSetDefault_LinkClicked;
            // btnSave
            btnSave.Location = new Point(79, 165);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(361, 30);
            btnSave.TabIndex = 2;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(17, 21);
            label1.Name = "label1";
            label1.Size = new Size(53, 17);
            label1.TabIndex = 0;
            label1.Text = "txt文件1";
            // label8
            label8.AutoSize = true;
            label8.ForeColor = Color.FromArgb(255, 128, 128);
            label8.Location = new Point(13, 289);
            label8.Name = "label8";
            label8.Size = new Size(104, 17);
            label8.TabIndex = 102;
            label8.Text = "只有专业版才生效";
            // tabControl1
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.HotTrack = true;
            tabControl1.Location = new Point(12, 44);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(472, 242);
            tabControl1.TabIndex = 24;
            // tabPage1
            tabPage1.BackColor = Color.White;
            tabPage1.Controls.Add(cbxNum);
            tabPage1.Controls.Add(label5);
            tabPage1.Controls.Add(label3);
            tabPage1.Controls.Add(btnFoeld2);
            tabPage1.Controls.Add(label4);
            tabPage1.Controls.Add(txtPath2);
            tabPage1.Controls.Add(llbSetDefault);
            tabPage1.Controls.Add(btnFoeld1);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(txtPath1);
            tabPage1.Controls.Add(btnSave);
            tabPage1.Location = new Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(464, 212);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "查找插入";
            // cbxNum
            cbxNum.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxNum.FormattingEnabled = true;
            cbxNum.Location = new Point(305, 120);
            cbxNum.Name = "cbxNum";
            cbxNum.Size = new Size(79, 25);
            cbxNum.TabIndex = 29;
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(18, 123);
            label5.Name = "label5";
            label5.Size = new Size(286, 17);
            label5.TabIndex = 28;
            label5.Text = "查找文件1关键词，在关键词前插入文件2随机关键词";
            // label3
            label3.AutoSize = true;
            label3.ForeColor = Color.LightGray;
            label3.Location = new Point(187, 3);
            label3.Name = "label3";
            label3.Size = new Size(253, 17);
            label3.TabIndex = 27;
            label3.Text = "（txt文本内容每个一行，文件采用utf-8编码）";
            // btnFoeld2
            btnFoeld2.Font = new Font("宋体", 9F);
            btnFoeld2.Location = new Point(353, 89);
            btnFoeld2.Name = "btnFoeld2";
            btnFoeld2.Size = new Size(87, 25);
            btnFoeld2.TabIndex = 26;
            btnFoeld2.Text = "选择txt文件";
            btnFoeld2.UseVisualStyleBackColor = true;
            btnFoeld2.Click += btnFoeld2_Click;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(17, 71);
            label4.Name = "label4";
            label4.Size = new Size(53, 17);
            label4.TabIndex = 24;
            label4.Text = "txt文件2";
            // txtPath2
            txtPath2.Location = new Point(20, 91);
            txtPath2.Name = "txtPath2";
            txtPath2.Size = new Size(327, 23);
            txtPath2.TabIndex = 25;
            // tabPage2
            tabPage2.Controls.Add(label6);
            tabPage2.Controls.Add(lblProg);
            tabPage2.Controls.Add(btnProgSave);
            tabPage2.Controls.Add(btnProg);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(tbxProg);
            tabPage2.Location = new Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(464, 212);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "运行程序";
            tabPage2.UseVisualStyleBackColor = true;
            // label6
            label6.AutoSize = true;
            label6.ForeColor = Color.LightGray;
            label6.Location = new Point(117, 23);
            label6.Name = "label6";
            label6.Size = new Size(100, 17);
            label6.TabIndex = 28;
            label6.Text = "（exe/bat程序）";
            // lblProg
            lblProg.AutoSize = true;
            lblProg.Location = new Point(19, 92);
            lblProg.Name = "lblProg";
            lblProg.Size = new Size(56, 17);
            lblProg.TabIndex = 27;
            lblProg.TabStop = true;
            lblProg.Text = "恢复默认";
            lblProg.LinkClicked += lblProg_LinkClicked;
            // btnProgSave
            btnProgSave.Location = new Point(81, 85);
            btnProgSave.Name = "btnProgSave";
            btnProgSave.Size = new Size(361, 30);
            btnProgSave.TabIndex = 26;
            btnProgSave.Text = "保存";
            btnProgSave.UseVisualStyleBackColor = true;
            btnProgSave.Click += btnProgSave_Click;
            // btnProg
            btnProg.Font = new Font("宋体", 9F);
            btnProg.Location = new Point(355, 41);
            btnProg.Name = "btnProg";
            btnProg.Size = new Size(87, 25);
            btnProg.TabIndex = 25;
            btnProg.Text = "选择运行程序";
            btnProg.UseVisualStyleBackColor = true;
            btnProg.Click += btnProg_Click;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(19, 23);
            label2.Name = "label2";
            label2.Size = new Size(92, 17);
            label2.TabIndex = 23;
            label2.Text = "选择运行的程序";
            // tbxProg
            tbxProg.Location = new Point(22, 43);
            tbxProg.Name = "tbxProg";
            tbxProg.Size = new Size(327, 23);
            tbxProg.TabIndex = 24;
            // Run
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(496, 311);
            Controls.Add(tabControl1);
            Controls.Add(label8);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Run";
            Opacity = 0.99D;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "下载完成执行";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
