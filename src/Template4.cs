/*
 * Defines a GrapeCity MultiRow template with a row header and two text cells bound to data fields
 * TANGO and YAKU, under a matching column header section, styled through three named cell styles.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.MultiRow;

namespace Bing
{
    [ToolboxItem(true)]
    public sealed class Template4 : Template
    {
        private IContainer components;
        private ColumnHeaderSection columnHeaderSection1 = new ColumnHeaderSection();
        private ColumnHeaderCell columnHeaderCell1 = new ColumnHeaderCell();
        private ColumnHeaderCell columnHeaderCell2 = new ColumnHeaderCell();
        private CornerHeaderCell cornerHeaderCell1 = new CornerHeaderCell();
        private TextBoxCell TANGO = new TextBoxCell();
        private TextBoxCell YAKU = new TextBoxCell();
        private RowHeaderCell rowHeaderCell1 = new RowHeaderCell();

        public Template4()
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
        /// Cells sit edge to edge, so 40 + 144 + 181 = 365 pixels gives the row and template width,
        /// and the template height of 42 is the 21-pixel header plus one 21-pixel row.
        /// </summary>
        private void InitializeComponent()
        {
            CellStyle cellStyle2 = new CellStyle();
            Border border1 = new Border();
            CellStyle namedCellStyleHeaderCellStyle1 = new CellStyle();
            Border border2 = new Border();
            CellStyle namedCellStyleRowsDefaultCellStyle1 = new CellStyle();
            Border border3 = new Border();
            CellStyle namedCellStyleAlternatingRowsDefaultCellStyle1 = new CellStyle();
            Border border4 = new Border();

            this.Row.BackColor = Color.FromArgb(244, 244, 255);
            this.Row.Cells.Add(this.TANGO);
            this.Row.Cells.Add(this.YAKU);
            this.Row.Cells.Add(this.rowHeaderCell1);
            this.Row.Height = 21;
            this.Row.Width = 365;

            this.columnHeaderSection1.BackColor = Color.FromArgb(244, 244, 255);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell1);
            this.columnHeaderSection1.Cells.Add(this.columnHeaderCell2);
            this.columnHeaderSection1.Cells.Add(this.cornerHeaderCell1);
            this.columnHeaderSection1.Height = 21;
            this.columnHeaderSection1.Name = "columnHeaderSection1";
            this.columnHeaderSection1.Width = 365;
            this.columnHeaderCell1.FlatStyle = FlatStyle.Flat;
            this.columnHeaderCell1.Location = new Point(40, 0);
            this.columnHeaderCell1.Name = "columnHeaderCell1";
            this.columnHeaderCell1.Size = new Size(144, 21);
            this.columnHeaderCell1.Style = new NamedCellStyle("HeaderCellStyle1");
            this.columnHeaderCell1.TabIndex = 0;
            this.columnHeaderCell1.Value = "単語";
            this.columnHeaderCell2.FlatStyle = FlatStyle.Flat;
            this.columnHeaderCell2.Location = new Point(184, 0);
            this.columnHeaderCell2.Name = "columnHeaderCell2";
            this.columnHeaderCell2.Size = new Size(181, 21);
            this.columnHeaderCell2.Style = new NamedCellStyle("HeaderCellStyle1");
            this.columnHeaderCell2.TabIndex = 1;
            this.columnHeaderCell2.Value = "意味";
            this.cornerHeaderCell1.FlatStyle = FlatStyle.Flat;
            this.cornerHeaderCell1.Location = new Point(0, 0);
            this.cornerHeaderCell1.Name = "cornerHeaderCell1";
            this.cornerHeaderCell1.Size = new Size(40, 21);
            this.cornerHeaderCell1.Style = new NamedCellStyle("HeaderCellStyle1");
            this.cornerHeaderCell1.TabIndex = 2;
            this.cornerHeaderCell1.Value = "番号";
            this.TANGO.DataField = "TANGO";
            this.TANGO.Location = new Point(40, 0);
            this.TANGO.Name = "TANGO";
            this.TANGO.Size = new Size(144, 21);
            this.TANGO.TabIndex = 0;
            this.YAKU.DataField = "YAKU";
            this.YAKU.Location = new Point(184, 0);
            this.YAKU.Name = "YAKU";
            this.YAKU.Size = new Size(181, 21);
            this.YAKU.TabIndex = 1;
            this.rowHeaderCell1.FlatStyle = FlatStyle.Flat;
            this.rowHeaderCell1.Location = new Point(0, 0);
            this.rowHeaderCell1.Name = "rowHeaderCell1";
            this.rowHeaderCell1.Size = new Size(40, 21);
            this.rowHeaderCell1.Style = new NamedCellStyle("HeaderCellStyle1");
            this.rowHeaderCell1.TabIndex = 2;
            this.rowHeaderCell1.ValueFormat = "%1%";
            this.AlternatingRowsDefaultCellStyle = new NamedCellStyle("AlternatingRowsDefaultCellStyle1");
            this.ColumnHeaders.AddRange(new ColumnHeaderSection[] { this.columnHeaderSection1 });

            cellStyle2.BackColor = SystemColors.Control;
            cellStyle2.BackgroundGradientEffect = new GradientEffect(null, GradientStyle.None, GradientDirection.Center);
            cellStyle2.Border = border1;
            cellStyle2.DisabledBackColor = SystemColors.Control;
            cellStyle2.DisabledForeColor = SystemColors.GrayText;
            cellStyle2.DisabledGradientEffect = new GradientEffect(null, GradientStyle.None, GradientDirection.Center);
            cellStyle2.ForeColor = SystemColors.WindowText;
            cellStyle2.Format = "";
            cellStyle2.GradientDirection = GradientDirection.Center;
            cellStyle2.GradientStyle = GradientStyle.None;
            cellStyle2.ImageAlign = MultiRowContentAlignment.MiddleCenter;
            cellStyle2.ImeMode = ImeMode.NoControl;
            cellStyle2.ImeSentenceMode = ImeSentenceMode.Normal;
            cellStyle2.InputScope = GrapeCity.Win.MultiRow.InputScopeNameValue.Default;
            cellStyle2.LineAdjustment = LineAdjustment.None;
            cellStyle2.Margin = new Padding(0, 0, 0, 0);
            cellStyle2.MouseOverGradientEffect = new GradientEffect(null, GradientStyle.None, GradientDirection.Center);
            cellStyle2.Multiline = MultiRowTriState.True;
            cellStyle2.Padding = new Padding(0, 0, 0, 0);
            cellStyle2.PatternColor = SystemColors.WindowText;
            cellStyle2.PatternStyle = GrapeCity.Win.MultiRow.MultiRowHatchStyle.None;
            cellStyle2.SelectionBackColor = SystemColors.Highlight;
            cellStyle2.SelectionForeColor = SystemColors.HighlightText;
            cellStyle2.SelectionGradientEffect = new GradientEffect(null, GradientStyle.None, GradientDirection.Center);
            cellStyle2.TextAdjustment = GrapeCity.Win.MultiRow.TextAdjustment.None;
            cellStyle2.TextAlign = MultiRowContentAlignment.MiddleCenter;
            cellStyle2.TextAngle = 0F;
            cellStyle2.TextEffect = TextEffect.Flat;
            cellStyle2.TextImageRelation = MultiRowTextImageRelation.NotSet;
            cellStyle2.TextIndent = 0;
            cellStyle2.TextVertical = MultiRowTriState.False;
            cellStyle2.UseCompatibleTextRendering = MultiRowTriState.False;
            cellStyle2.WordWrap = MultiRowTriState.True;
            this.ColumnHeadersDefaultHeaderCellStyle = cellStyle2;
            this.Height = 42;
            namedCellStyleHeaderCellStyle1.BackgroundGradientEffect = new GradientEffect(
                new System.Drawing.Color[] {
                        System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(255))))),
                        System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))))},
                GradientStyle.Horizontal, GradientDirection.Forward);
            border2.Outline = new Line(LineStyle.Thin, System.Drawing.Color.LightGray);
            namedCellStyleHeaderCellStyle1.Border = border2;
            namedCellStyleHeaderCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(61)))), ((int)(((byte)(87)))));
            namedCellStyleHeaderCellStyle1.GradientDirection = GradientDirection.Forward;
            namedCellStyleHeaderCellStyle1.GradientStyle = GradientStyle.Horizontal;
            namedCellStyleRowsDefaultCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            border3.Outline = new Line(LineStyle.Thin, System.Drawing.Color.LightGray);
            namedCellStyleRowsDefaultCellStyle1.Border = border3;
            namedCellStyleRowsDefaultCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            namedCellStyleAlternatingRowsDefaultCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            border4.Outline = new Line(LineStyle.Thin, System.Drawing.Color.LightGray);
            namedCellStyleAlternatingRowsDefaultCellStyle1.Border = border4;
            namedCellStyleAlternatingRowsDefaultCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NamedCellStyles.AddRange(new NamedCellStyleDictionaryEntry[] {
                new NamedCellStyleDictionaryEntry("HeaderCellStyle1", namedCellStyleHeaderCellStyle1),
                new NamedCellStyleDictionaryEntry("RowsDefaultCellStyle1", namedCellStyleRowsDefaultCellStyle1),
                new NamedCellStyleDictionaryEntry("AlternatingRowsDefaultCellStyle1", namedCellStyleAlternatingRowsDefaultCellStyle1)});
            this.RowsDefaultCellStyle = new NamedCellStyle("RowsDefaultCellStyle1");
            this.Width = 365;
        }
    }
}
