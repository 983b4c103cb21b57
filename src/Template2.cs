/*
 * Defines a MultiRow template whose row shows a multiline text box bound to the SELL_DATA field,
 * beside a row header, under a corner header and a column header. InitializeComponent builds the
 * cells, places them in the row and header sections, and registers three named cell styles that
 * the header, row and alternating-row styles look up by name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.MultiRow;

namespace Bing
{
    /// <summary>템플릿 2 </summary>
    [ToolboxItem(true)]
    public sealed class Template2 : GrapeCity.Win.MultiRow.Template
    {
        public Template2()
        {
            // The row, header section and named styles exist only after this call.
            InitializeComponent();
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null here unless designer code
            // adds one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Header strip: the 40-wide corner cell sits at x=0 and the 556-wide column header starts
		/// at x=40.
		/// </summary>
		private GrapeCity.Win.MultiRow.ColumnHeaderSection columnHeaderSection1;
        private GrapeCity.Win.MultiRow.ColumnHeaderCell columnHeaderCell1;
        private GrapeCity.Win.MultiRow.CornerHeaderCell cornerHeaderCell1;
        private GrapeCity.Win.MultiRow.TextBoxCell textBoxCell1;
        private GrapeCity.Win.MultiRow.RowHeaderCell rowHeaderCell1;

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
		{
			GrapeCity.Win.MultiRow.CellStyle cellStyle2 = new GrapeCity.Win.MultiRow.CellStyle();
			GrapeCity.Win.MultiRow.CellStyle cellStyle10 = new GrapeCity.Win.MultiRow.CellStyle();
			GrapeCity.Win.MultiRow.Border border7 = new GrapeCity.Win.MultiRow.Border();
			GrapeCity.Win.MultiRow.CellStyle cellStyle13 = new GrapeCity.Win.MultiRow.CellStyle();
			GrapeCity.Win.MultiRow.Border border8 = new GrapeCity.Win.MultiRow.Border();
			GrapeCity.Win.MultiRow.CellStyle cellStyle16 = new GrapeCity.Win.MultiRow.CellStyle();
			GrapeCity.Win.MultiRow.Border border9 = new GrapeCity.Win.MultiRow.Border();
			GrapeCity.Win.MultiRow.CellStyle cellStyle17 = new GrapeCity.Win.MultiRow.CellStyle();
			GrapeCity.Win.MultiRow.Border border10 = new GrapeCity.Win.MultiRow.Border();
			this.columnHeaderSection1 = new GrapeCity.Win.MultiRow.ColumnHeaderSection();
			this.columnHeaderCell1 = new GrapeCity.Win.MultiRow.ColumnHeaderCell();
			this.cornerHeaderCell1 = new GrapeCity.Win.MultiRow.CornerHeaderCell();
			this.textBoxCell1 = new GrapeCity.Win.MultiRow.TextBoxCell();
			this.rowHeaderCell1 = new GrapeCity.Win.MultiRow.RowHeaderCell();
			((GrapeCity.Win.MultiRow.Section)this.Row).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			((GrapeCity.Win.MultiRow.Section)this.Row).Cells.Add(this.textBoxCell1);
			((GrapeCity.Win.MultiRow.Section)this.Row).Cells.Add(this.rowHeaderCell1);
			this.Row.Height = 108;
			((GrapeCity.Win.MultiRow.Section)this.Row).Width = 588;
			((GrapeCity.Win.MultiRow.Section)this.columnHeaderSection1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			((GrapeCity.Win.MultiRow.Section)this.columnHeaderSection1).Cells.Add(this.columnHeaderCell1);
			((GrapeCity.Win.MultiRow.Section)this.columnHeaderSection1).Cells.Add(this.cornerHeaderCell1);
			((GrapeCity.Win.MultiRow.Section)this.columnHeaderSection1).Height = 21;
			this.columnHeaderSection1.Name = "columnHeaderSection1";
			((GrapeCity.Win.MultiRow.Section)this.columnHeaderSection1).Width = 588;
			this.columnHeaderCell1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			((GrapeCity.Win.MultiRow.Cell)(this.columnHeaderCell1)).Location = new System.Drawing.Point(40, 0);
			((GrapeCity.Win.MultiRow.Cell)(this.columnHeaderCell1)).Name = "columnHeaderCell1";
			((GrapeCity.Win.MultiRow.Cell)(this.columnHeaderCell1)).Size = new System.Drawing.Size(556, 21);
			((GrapeCity.Win.MultiRow.Cell)(this.columnHeaderCell1)).Style = new GrapeCity.Win.MultiRow.NamedCellStyle("HeaderCellStyle1");
			((GrapeCity.Win.MultiRow.Cell)(this.columnHeaderCell1)).TabIndex = 0;
			this.cornerHeaderCell1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			((GrapeCity.Win.MultiRow.Cell)(this.cornerHeaderCell1)).Location = new System.Drawing.Point(0, 0);
			((GrapeCity.Win.MultiRow.Cell)(this.cornerHeaderCell1)).Name = "cornerHeaderCell1";
			((GrapeCity.Win.MultiRow.Cell)(this.cornerHeaderCell1)).Size = new System.Drawing.Size(40, 21);
			((GrapeCity.Win.MultiRow.Cell)(this.cornerHeaderCell1)).Style = new GrapeCity.Win.MultiRow.NamedCellStyle("HeaderCellStyle1");
			((GrapeCity.Win.MultiRow.Cell)(this.cornerHeaderCell1)).TabIndex = 2;
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).DataField = "SELL_DATA";
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).Location = new System.Drawing.Point(40, -32);
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).Name = "textBoxCell1";
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).Size = new System.Drawing.Size(556, 140);
			cellStyle2.Multiline = GrapeCity.Win.MultiRow.MultiRowTriState.True;
			cellStyle2.TextAlign = GrapeCity.Win.MultiRow.MultiRowContentAlignment.BottomLeft;
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).Style = cellStyle2;
			((GrapeCity.Win.MultiRow.Cell)(this.textBoxCell1)).TabIndex = 0;
			this.rowHeaderCell1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			((GrapeCity.Win.MultiRow.Cell)(this.rowHeaderCell1)).Location = new System.Drawing.Point(0, 0);
			((GrapeCity.Win.MultiRow.Cell)(this.rowHeaderCell1)).Name = "rowHeaderCell1";
			((GrapeCity.Win.MultiRow.Cell)(this.rowHeaderCell1)).Size = new System.Drawing.Size(40, 108);
			((GrapeCity.Win.MultiRow.Cell)(this.rowHeaderCell1)).Style = new GrapeCity.Win.MultiRow.NamedCellStyle("HeaderCellStyle1");
			((GrapeCity.Win.MultiRow.Cell)(this.rowHeaderCell1)).TabIndex = 2;
			this.AlternatingRowsDefaultCellStyle = new GrapeCity.Win.MultiRow.NamedCellStyle("AlternatingRowsDefaultCellStyle1");
			this.ColumnHeaders.AddRange(new GrapeCity.Win.MultiRow.ColumnHeaderSection[] {
            this.columnHeaderSection1});
			cellStyle10.BackColor = System.Drawing.SystemColors.Control;
			cellStyle10.BackgroundGradientEffect = new GrapeCity.Win.MultiRow.GradientEffect(((System.Drawing.Color[])(null)), GrapeCity.Win.MultiRow.GradientStyle.Vertical, GrapeCity.Win.MultiRow.GradientDirection.TopBottom);
			cellStyle10.Border = border7;
			cellStyle10.DisabledBackColor = System.Drawing.SystemColors.Control;
			cellStyle10.DisabledForeColor = System.Drawing.SystemColors.GrayText;
			cellStyle10.DisabledGradientEffect = new GrapeCity.Win.MultiRow.GradientEffect(((System.Drawing.Color[])(null)), GrapeCity.Win.MultiRow.GradientStyle.Vertical, GrapeCity.Win.MultiRow.GradientDirection.TopBottom);
			cellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			cellStyle10.Format = "";
			cellStyle10.GradientDirection = GrapeCity.Win.MultiRow.GradientDirection.TopBottom;
			cellStyle10.GradientStyle = GrapeCity.Win.MultiRow.GradientStyle.Vertical;
			cellStyle10.ImageAlign = GrapeCity.Win.MultiRow.MultiRowContentAlignment.MiddleCenter;
			cellStyle10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			cellStyle10.ImeSentenceMode = GrapeCity.Win.MultiRow.ImeSentenceMode.NoControl;
			cellStyle10.InputScope = GrapeCity.Win.MultiRow.InputScopeNameValue.Default;
			cellStyle10.LineAdjustment = GrapeCity.Win.MultiRow.LineAdjustment.MajorDimension;
			cellStyle10.Margin = new System.Windows.Forms.Padding(0);
			cellStyle10.MouseOverGradientEffect = new GrapeCity.Win.MultiRow.GradientEffect(((System.Drawing.Color[])(null)), GrapeCity.Win.MultiRow.GradientStyle.Vertical, GrapeCity.Win.MultiRow.GradientDirection.TopBottom);
			cellStyle10.Multiline = GrapeCity.Win.MultiRow.MultiRowTriState.True;
			cellStyle10.Padding = new System.Windows.Forms.Padding(0);
			cellStyle10.PatternColor = System.Drawing.SystemColors.WindowText;
			cellStyle10.PatternStyle = GrapeCity.Win.MultiRow.MultiRowHatchStyle.None;
			cellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellStyle10.SelectionGradientEffect = new GrapeCity.Win.MultiRow.GradientEffect(((System.Drawing.Color[])(null)), GrapeCity.Win.MultiRow.GradientStyle.Vertical, GrapeCity.Win.MultiRow.GradientDirection.TopBottom);
			cellStyle10.TextAdjustment = GrapeCity.Win.MultiRow.TextAdjustment.MajorDimension;
			cellStyle10.TextAlign = GrapeCity.Win.MultiRow.MultiRowContentAlignment.MiddleCenter;
			cellStyle10.TextAngle = 0F;
			cellStyle10.TextEffect = GrapeCity.Win.MultiRow.TextEffect.MajorDimension;
			cellStyle10.TextImageRelation = GrapeCity.Win.MultiRow.MultiRowTextImageRelation.None;
			cellStyle10.TextIndent = 0;
			cellStyle10.TextVertical = GrapeCity.Win.MultiRow.MultiRowTriState.None;
			cellStyle10.UseCompatibleTextRendering = GrapeCity.Win.MultiRow.MultiRowTriState.None;
			cellStyle10.WordWrap = GrapeCity.Win.MultiRow.MultiRowTriState.True;
			this.ColumnHeadersDefaultHeaderCellStyle = cellStyle10;
			this.Height = 129;
			cellStyle13.BackgroundGradientEffect = new GrapeCity.Win.MultiRow.GradientEffect(new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(255))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))))}, GrapeCity.Win.MultiRow.GradientStyle.Horizontal, GrapeCity.Win.MultiRow.GradientDirection.DiagonalForward);
			border8.Outline = new GrapeCity.Win.MultiRow.Line(GrapeCity.Win.MultiRow.LineStyle.Thin, System.Drawing.Color.LightGray);
			cellStyle13.Border = border8;
			cellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(61)))), ((int)(((byte)(87)))));
			cellStyle13.GradientDirection = GrapeCity.Win.MultiRow.GradientDirection.DiagonalForward;
			cellStyle13.GradientStyle = GrapeCity.Win.MultiRow.GradientStyle.Horizontal;
			cellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			border9.Outline = new GrapeCity.Win.MultiRow.Line(GrapeCity.Win.MultiRow.LineStyle.Thin, System.Drawing.Color.LightGray);
			cellStyle16.Border = border9;
			cellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			cellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			border10.Outline = new GrapeCity.Win.MultiRow.Line(GrapeCity.Win.MultiRow.LineStyle.Thin, System.Drawing.Color.LightGray);
			cellStyle17.Border = border10;
			cellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
			this.NamedCellStyles.AddRange(new GrapeCity.Win.MultiRow.NamedCellStyleDictionaryEntry[] {
            new GrapeCity.Win.MultiRow.NamedCellStyleDictionaryEntry("HeaderCellStyle1", cellStyle13),
            new GrapeCity.Win.MultiRow.NamedCellStyleDictionaryEntry("RowsDefaultCellStyle1", cellStyle16),
            new GrapeCity.Win.MultiRow.NamedCellStyleDictionaryEntry("AlternatingRowsDefaultCellStyle1", cellStyle17)});
			this.RowsDefaultCellStyle = new GrapeCity.Win.MultiRow.NamedCellStyle("RowsDefaultCellStyle1");
			this.Width = 588;
		}

        #endregion
    }
}
