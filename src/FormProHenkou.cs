/*
 * The constructor fills the editor with the current prompt and keeps the inpData key. Pressing the
 * button writes the text back with a parameterized UPDATE. On success the main list is reloaded
 * through btnDsp_Click and the window closes. On a database error the message is shown and the
 * window stays open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Bing
{
    /// <summary>
    /// Edits the prompt (chatGPT.question) of one list row; the row is found by its inpData.
    /// </summary>
    public class FormProHenkou : Form
    {
        private IContainer components;
        public RichTextBox richPrompt;
        public Button btnHenkou;
        int index;
        string inpData;

        public FormProHenkou(string prompt, int index, string inpData)
        {
            InitializeComponent();
            richPrompt.Text = prompt;
            this.index = index;
            this.inpData = inpData;
        }

        /// <summary>
        /// Every row whose inpData equals the kept key receives the new text. If no row matches,
        /// nothing changes and no error is raised. The connection is opened only for this one
        /// command.
        /// </summary>
        private void btnHenkou_Click(object sender, EventArgs e)
        {
            try
            {
                using (var con = new FbConnection(AppGlobals.conString))
                using (var cmd = new FbCommand("UPDATE chatGPT SET question = @question WHERE inpData = @inpData", con))
                {
                    cmd.Parameters.Add("@question", FbDbType.VarChar).Value = richPrompt.Text;
                    cmd.Parameters.Add("@inpData", FbDbType.VarChar).Value = inpData;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
                return;
            }
            AppGlobals.formMain.btnDsp_Click(null, null);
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
            richPrompt = new RichTextBox();
            btnHenkou = new Button();
            SuspendLayout();
            // 
            // richPrompt
            // 
            richPrompt.Dock = DockStyle.Fill;
            richPrompt.Name = "richPrompt";
            // 
            // btnHenkou
            // 
            btnHenkou.Dock = DockStyle.Bottom;
            btnHenkou.Name = "btnHenkou";
            btnHenkou.Size = new Size(500, 32);
            btnHenkou.Text = "変更";
            btnHenkou.Click += btnHenkou_Click;
            // 
            // FormProHenkou
            // 
            ClientSize = new Size(500, 360);
            Controls.Add(richPrompt);
            Controls.Add(btnHenkou);
            Name = "FormProHenkou";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "プロンプト変更";
            ResumeLayout(false);
        }
    }
}
