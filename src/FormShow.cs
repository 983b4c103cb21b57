/*
 * Shows text in a read-only rich text box that fills the form. Its font size comes from
 * SetConfig.fontShow, read once when the form is built.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bing
{
    /// <summary>
    /// Read-only view of a text: the Q&amp;A view gives one string, the pairing view a list shown
    /// one item after another.
    /// </summary>
    public class FormShow : Form
    {
        private IContainer components;
        public RichTextBox richShow;

        public FormShow(string text)
        {
            InitializeComponent();
            richShow.Text = text;
        }

        /// <summary>
        /// Items are joined with no separator, so each string must carry its own line breaks. An
        /// empty list gives an empty box.
        /// </summary>
        public FormShow(List<string> lines)
        {
            InitializeComponent();
            richShow.Text = string.Join("", lines);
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
            richShow = new RichTextBox();
            SuspendLayout();
            // 
            // richShow
            // 
            richShow.Dock = DockStyle.Fill;
            richShow.Font = new Font("MS UI Gothic", SetConfig.fontShow, FontStyle.Regular, GraphicsUnit.Point, 128);
            richShow.Name = "richShow";
            richShow.ReadOnly = true;
            // 
            // FormShow
            // 
            ClientSize = new Size(600, 480);
            Controls.Add(richShow);
            Name = "FormShow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "表示";
            ResumeLayout(false);
        }
    }
}
