/*
 * Reruns the lookup on every change to txtWord and binds the resulting table to the grid, whose
 * layout comes from Template4. The trimmed text is passed as a parameter of Firebird's STARTING
 * WITH against the database behind conString2. For example, typing pe lists pen, pencil and
 * similar words, ordered by TANGO.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using GrapeCity.Win.MultiRow;

namespace Bing
{
    /// <summary>
    /// Word check: lists the dictionary rows (EngTable) whose TANGO starts with the typed text.
    /// </summary>
    public class FormSuggest : Form
    {
        private IContainer components;
        public TextBox txtWord;
        public GcMultiRow gcMultiRowSuggest;

        public FormSuggest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blank or whitespace-only input clears the grid without querying. On a query error the
        /// message is shown and the grid keeps its previous rows.
        /// </summary>
        private void txtWord_TextChanged(object sender, EventArgs e)
        {
            if (txtWord.Text.Trim() == "")
            {
                gcMultiRowSuggest.DataSource = null;
                return;
            }
            try
            {
                using (var con = new FbConnection(AppGlobals.conString2))
                using (var adapter = new FbDataAdapter("select TANGO, YAKU from EngTable where TANGO starting with @tango order by TANGO", con))
                {
                    adapter.SelectCommand.Parameters.Add("@tango", FbDbType.VarChar).Value = txtWord.Text.Trim();
                    var table = new System.Data.DataTable();
                    adapter.Fill(table);
                    gcMultiRowSuggest.DataSource = table;
                }
            }
            catch (Exception ex)
            {
                zalbenex.Message(ex.ToString(), MessageIcon.Stop);
            }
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
            txtWord = new TextBox();
            gcMultiRowSuggest = new GcMultiRow();
            SuspendLayout();
            // 
            // txtWord
            // 
            txtWord.Dock = DockStyle.Top;
            txtWord.Name = "txtWord";
            txtWord.TextChanged += txtWord_TextChanged;
            // 
            // gcMultiRowSuggest
            // 
            gcMultiRowSuggest.Dock = DockStyle.Fill;
            gcMultiRowSuggest.Name = "gcMultiRowSuggest";
            gcMultiRowSuggest.Template = new Template4();
            // 
            // FormSuggest
            // 
            ClientSize = new Size(400, 420);
            Controls.Add(gcMultiRowSuggest);
            Controls.Add(txtWord);
            Name = "FormSuggest";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "単語確認";
            ResumeLayout(false);
        }
    }
}
