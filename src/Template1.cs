/*
 * Defines the single-line row layout of a MultiRow grid. Ten data cells are bound by DataField to
 * INPDATA, TITLE, QUESTION, ANSWER, REMARKS, POSTKIND, IMGFAILENAME, IMGBODY, JAPANESE and ID.
 * They sit left to right after a 40-pixel row header. One column header section above the row
 * holds a header cell for each data cell.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.MultiRow;

namespace Bing
{
    /// <summary>
    /// The data list (gcMultiRowKamoku) over the chatGPT table. The first five row cells are read by
    /// index in the Excel exports: input date, title, question, answer, remarks.
    /// </summary>
    [ToolboxItem(true)]
    public sealed class Template1 : Template
    {
        private IContainer components;
        /// <summary>
        /// The only header section: its 21-pixel height plus the 21-pixel row gives the template
        /// height of 42.
        /// </summary>
        private ColumnHeaderSection columnHeaderSection1 = new ColumnHeaderSection();
        private CornerHeaderCell cornerHeaderCell1 = new CornerHeaderCell();
        private RowHeaderCell rowHeaderCell1 = new RowHeaderCell();
        private ColumnHeaderCell columnHeaderCell1 = new ColumnHeaderCell();
        private TextBoxCell textINPDATA = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell2 = new ColumnHeaderCell();
        private TextBoxCell texTITLE = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell3 = new ColumnHeaderCell();
        private TextBoxCell textQUESTION = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell4 = new ColumnHeaderCell();
        private TextBoxCell textANSWER = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell5 = new ColumnHeaderCell();
        private TextBoxCell textREMARKS = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell6 = new ColumnHeaderCell();
        private TextBoxCell texKind = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell7 = new ColumnHeaderCell();
        private TextBoxCell IMGFAILENAME = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell8 = new ColumnHeaderCell();
        /// <summary>
        /// Shows the IMGBODY column as an image squeezed into a 60 by 21 cell.
        /// </summary>
        private ImageCell imageCell1 = new ImageCell();
        private ColumnHeaderCell columnHeaderCell9 = new ColumnHeaderCell();
        private TextBoxCell textBoxCell1 = new TextBoxCell();
        private ColumnHeaderCell columnHeaderCell10 = new ColumnHeaderCell();
        private TextBoxCell textBoxCell2 = new TextBoxCell();

        public Template1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Add order fixes cell indexes, with textINPDATA at 0 through textREMARKS at 4. The
        /// Excel exports read those indexes, so inserting a cell ahead of them shifts what they
        /// get. Each header cell shares its data cell's X position and width, so the columns line
        /// up. Positions accumulate widths from the 40-pixel header: 40 plus 130 gives 170 for
        /// TITLE, and the last cell at 1280 plus 50 gives the 1330 total width.
        /// </summary>
        private void InitializeComponent()
        {
            this.Row.Cells.Add(this.textINPDATA);
            this.Row.Cells.Add(this.texTITLE);
            this.Row.Cells.Add(this.textQUESTION);
            this.Row.Cells.Add(this.textANSWER);
            this.Row.Cells.Add(this.textREMARKS);
            this.Row.Cells.Add(this.texKind);
            this.Row.Cells.Add(this.IMGFAILENAME);
            this.Row.Cells.Add(this.imageCell1);
            this.Row.Cells.Add(this.textBoxCell1);
            this.Row.Cells.Add(this.textBoxCell2);
            this.Row.Cells.Add(this.rowHeaderCell1);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell1);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell2);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell3);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell4);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell5);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell6);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell7);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell8);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell9);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell10);
            this.columnHeaderSection1.Cells.Add(this.cornerHeaderCell1);
            this.columnHeaderCell1.Location = new Point(40, 0);
            this.columnHeaderCell1.Name = "columnHeaderCell1";
            this.columnHeaderCell1.Size = new Size(130, 21);
            this.columnHeaderCell1.Value = "入力日";
            this.textINPDATA.DataField = "INPDATA";
            this.textINPDATA.Location = new Point(40, 0);
            this.textINPDATA.Name = "textINPDATA";
            this.textINPDATA.Size = new Size(130, 21);
            this.columnHeaderCell2.Location = new Point(170, 0);
            this.columnHeaderCell2.Name = "columnHeaderCell2";
            this.columnHeaderCell2.Size = new Size(120, 21);
            this.columnHeaderCell2.Value = "題名";
            this.texTITLE.DataField = "TITLE";
            this.texTITLE.Location = new Point(170, 0);
            this.texTITLE.Name = "texTITLE";
            this.texTITLE.Size = new Size(120, 21);
            this.columnHeaderCell3.Location = new Point(290, 0);
            this.columnHeaderCell3.Name = "columnHeaderCell3";
            this.columnHeaderCell3.Size = new Size(220, 21);
            this.columnHeaderCell3.Value = "プロンプト";
            this.textQUESTION.DataField = "QUESTION";
            this.textQUESTION.Location = new Point(290, 0);
            this.textQUESTION.Name = "textQUESTION";
            this.textQUESTION.Size = new Size(220, 21);
            this.columnHeaderCell4.Location = new Point(510, 0);
            this.columnHeaderCell4.Name = "columnHeaderCell4";
            this.columnHeaderCell4.Size = new Size(260, 21);
            this.columnHeaderCell4.Value = "回答";
            this.textANSWER.DataField = "ANSWER";
            this.textANSWER.Location = new Point(510, 0);
            this.textANSWER.Name = "textANSWER";
            this.textANSWER.Size = new Size(260, 21);
            this.columnHeaderCell5.Location = new Point(770, 0);
            this.columnHeaderCell5.Name = "columnHeaderCell5";
            this.columnHeaderCell5.Size = new Size(200, 21);
            this.columnHeaderCell5.Value = "日本語";
            this.textREMARKS.DataField = "REMARKS";
            this.textREMARKS.Location = new Point(770, 0);
            this.textREMARKS.Name = "textREMARKS";
            this.textREMARKS.Size = new Size(200, 21);
            this.columnHeaderCell6.Location = new Point(970, 0);
            this.columnHeaderCell6.Name = "columnHeaderCell6";
            this.columnHeaderCell6.Size = new Size(40, 21);
            this.columnHeaderCell6.Value = "種類";
            this.texKind.DataField = "POSTKIND";
            this.texKind.Location = new Point(970, 0);
            this.texKind.Name = "texKind";
            this.texKind.Size = new Size(40, 21);
            this.columnHeaderCell7.Location = new Point(1010, 0);
            this.columnHeaderCell7.Name = "columnHeaderCell7";
            this.columnHeaderCell7.Size = new Size(90, 21);
            this.columnHeaderCell7.Value = "画像名";
            this.IMGFAILENAME.DataField = "IMGFAILENAME";
            this.IMGFAILENAME.Location = new Point(1010, 0);
            this.IMGFAILENAME.Name = "IMGFAILENAME";
            this.IMGFAILENAME.Size = new Size(90, 21);
            this.columnHeaderCell8.Location = new Point(1100, 0);
            this.columnHeaderCell8.Name = "columnHeaderCell8";
            this.columnHeaderCell8.Size = new Size(60, 21);
            this.columnHeaderCell8.Value = "画像";
            this.imageCell1.DataField = "IMGBODY";
            this.imageCell1.Location = new Point(1100, 0);
            this.imageCell1.Name = "imageCell1";
            this.imageCell1.Size = new Size(60, 21);
            this.columnHeaderCell9.Location = new Point(1160, 0);
            this.columnHeaderCell9.Name = "columnHeaderCell9";
            this.columnHeaderCell9.Size = new Size(120, 21);
            this.columnHeaderCell9.Value = "備考";
            this.textBoxCell1.DataField = "JAPANESE";
            this.textBoxCell1.Location = new Point(1160, 0);
            this.textBoxCell1.Name = "textBoxCell1";
            this.textBoxCell1.Size = new Size(120, 21);
            this.columnHeaderCell10.Location = new Point(1280, 0);
            this.columnHeaderCell10.Name = "columnHeaderCell10";
            this.columnHeaderCell10.Size = new Size(50, 21);
            this.columnHeaderCell10.Value = "番号";
            this.textBoxCell2.DataField = "ID";
            this.textBoxCell2.Location = new Point(1280, 0);
            this.textBoxCell2.Name = "textBoxCell2";
            this.textBoxCell2.Size = new Size(50, 21);
            this.cornerHeaderCell1.Location = new Point(0, 0);
            this.cornerHeaderCell1.Name = "cornerHeaderCell1";
            this.cornerHeaderCell1.Size = new Size(40, 21);
            this.rowHeaderCell1.Location = new Point(0, 0);
            this.rowHeaderCell1.Name = "rowHeaderCell1";
            this.rowHeaderCell1.Size = new Size(40, 21);
            this.rowHeaderCell1.ValueFormat = "%1%";
            this.columnHeaderSection1.Height = 21;
            this.columnHeaderSection1.Name = "columnHeaderSection1";
            this.columnHeaderSection1.Width = 1330;
            this.ColumnHeaders.AddRange(new ColumnHeaderSection[] { this.columnHeaderSection1 });
            this.Row.Height = 21;
            this.Row.Width = 1330;
            this.Height = 42;
            this.Width = 1330;
        }
    }
}
