/*
 * Edits three SetConfig values. The constructor copies auth_key, URL_Deepl and txtTag into text
 * boxes. The save button writes them back, calls SetConfig.Save and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bing
{
    /// <summary>
    /// DeepL settings (auth_key, URL) and the tags added to posts; saved with SetConfig.Save.
    /// </summary>
    public class FormSet : Form
    {
        private IContainer components;
        public TextBox txtAuthKey;
        public TextBox txtUrlDeepl;
        public TextBox txtTag;
        public Button btnSave;
        private Label label1;
        private Label label2;
        private Label label3;

        public FormSet()
        {
            InitializeComponent();
            txtAuthKey.Text = SetConfig.auth_key;
            txtUrlDeepl.Text = SetConfig.URL_Deepl;
            txtTag.Text = SetConfig.txtTag;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The key and URL are trimmed of surrounding whitespace, but the tag text is stored as
            // typed, so leading or trailing spaces in the tags are kept.
            SetConfig.auth_key = txtAuthKey.Text.Trim();
            SetConfig.URL_Deepl = txtUrlDeepl.Text.Trim();
            SetConfig.txtTag = txtTag.Text;
            // If Save throws, Close is not reached and the SetConfig fields already hold the new
            // values.
            SetConfig.Save();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            txtAuthKey = new TextBox();
            txtUrlDeepl = new TextBox();
            txtTag = new TextBox();
            btnSave = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "auth_key";
            label2.AutoSize = true;
            label2.Location = new Point(12, 47);
            label2.Text = "DeepL URL";
            label3.AutoSize = true;
            label3.Location = new Point(12, 79);
            label3.Text = "タグ";
            txtAuthKey.Location = new Point(100, 12);
            txtAuthKey.Name = "txtAuthKey";
            txtAuthKey.Size = new Size(380, 23);
            txtUrlDeepl.Location = new Point(100, 44);
            txtUrlDeepl.Name = "txtUrlDeepl";
            txtUrlDeepl.Size = new Size(380, 23);
            txtTag.Location = new Point(100, 76);
            txtTag.Name = "txtTag";
            txtTag.Size = new Size(380, 23);
            btnSave.Location = new Point(380, 110);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 28);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            ClientSize = new Size(496, 150);
            Controls.AddRange(new Control[] { label1, label2, label3, txtAuthKey, txtUrlDeepl, txtTag, btnSave });
            Name = "FormSet";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "設定";
            ResumeLayout(false);
        }
    }
}
