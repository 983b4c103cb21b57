// Stand-in for GrapeCity MultiRow (not served here): the grid is a DataGridView with one column per
// template row cell; templates, cells, styles, borders and gradients are plain data holders.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GrapeCity.Win.MultiRow
{
    /// <summary>
    /// Templates, cells and styles here only hold data; GcMultiRow is a DataGridView that flattens
    /// the template row into one column per non-header cell, so cell Location and Size do not lay
    /// out a multi-line record as MultiRow does, and only a few style values reach the grid.
    /// </summary>
    public enum MultiRowTriState { None, True, False }
    public enum MultiRowContentAlignment { NotSet, MiddleCenter, BottomLeft }
    public enum GradientStyle { None, Vertical, Horizontal }
    public enum GradientDirection { Center, TopBottom, DiagonalForward, Forward, RightToLeft, LeftToRight }
    public enum ImeSentenceMode { NoControl, Normal, NoConversion }
    public enum InputScopeNameValue { Default }
    public enum LineAdjustment { None, MajorDimension, Adjust }
    public enum MultiRowHatchStyle { None }
    public enum TextAdjustment { Default, None, MajorDimension }
    public enum TextEffect { None, Flat, MajorDimension }
    public enum MultiRowTextImageRelation { NotSet, None, Overlay }
    public enum LineStyle { None, Thin, Double }
    public enum MultiRowSelectionMode { None }
    public enum SortMode { NotSortable, Automatic }
    public enum CellScope { Row, ColumnHeader }

    public class GradientEffect
    {
        public Color[] Colors; public GradientStyle Style; public GradientDirection Direction;
        public GradientEffect(Color[] colors, GradientStyle style, GradientDirection direction) { Colors = colors; Style = style; Direction = direction; }
    }
    public class Line
    {
        public LineStyle Style; public Color Color;
        public Line(LineStyle style, Color color) { Style = style; Color = color; }
    }
    public class Border { public Line Outline { get; set; } }

    public class CellStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public MultiRowContentAlignment TextAlign { get; set; }
        public GradientEffect BackgroundGradientEffect { get; set; }
        public GradientEffect DisabledGradientEffect { get; set; }
        public GradientEffect MouseOverGradientEffect { get; set; }
        public GradientEffect SelectionGradientEffect { get; set; }
        public Border Border { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color PatternColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public string Format { get; set; }
        public GradientDirection GradientDirection { get; set; }
        public GradientStyle GradientStyle { get; set; }
        public MultiRowContentAlignment ImageAlign { get; set; }
        public ImeMode ImeMode { get; set; }
        public ImeSentenceMode ImeSentenceMode { get; set; }
        public InputScopeNameValue InputScope { get; set; }
        public LineAdjustment LineAdjustment { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public MultiRowTriState Multiline { get; set; }
        public MultiRowTriState TextVertical { get; set; }
        public MultiRowTriState UseCompatibleTextRendering { get; set; }
        public MultiRowTriState WordWrap { get; set; }
        public MultiRowHatchStyle PatternStyle { get; set; }
        public TextAdjustment TextAdjustment { get; set; }
        public float TextAngle { get; set; }
        public TextEffect TextEffect { get; set; }
        public MultiRowTextImageRelation TextImageRelation { get; set; }
        public int TextIndent { get; set; }
    }
    /// <summary>Refers by name to a style of Template.NamedCellStyles.</summary>
    public class NamedCellStyle : CellStyle
    {
        public string Name;
        public NamedCellStyle(string name) { Name = name; }
    }
    public class NamedCellStyleDictionaryEntry
    {
        public string Name; public CellStyle CellStyle;
        public NamedCellStyleDictionaryEntry(string name, CellStyle style) { Name = name; CellStyle = style; }
    }

    public class Cell
    {
        public string Name { get; set; }
        public string DataField { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public CellStyle Style { get; set; }
        public object Value { get; set; }
        public int TabIndex { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class TextBoxCell : Cell { }
    public class ImageCell : Cell { }
    public class CheckBoxCell : Cell { public ContentAlignment CheckAlign { get; set; } }
    public class HeaderCell : Cell { public FlatStyle FlatStyle { get; set; } }
    public class CornerHeaderCell : HeaderCell { }
    public class RowHeaderCell : HeaderCell { public string ValueFormat { get; set; } }
    public class ColumnHeaderCell : HeaderCell
    {
        public string SortCellName { get; set; }
        public SortMode SortMode { get; set; }
        public MultiRowSelectionMode SelectionMode { get; set; }
    }

    /// <summary>A template section; as a grid row it is the DataGridViewRow itself. Cells holds the template's cells.</summary>
    public class Section : DataGridViewRow
    {
        public new List<Cell> Cells { get; } = new List<Cell>();
        public Color BackColor { get; set; }
        public int Width { get; set; }
        public string Name { get; set; }
    }
    public class Row : Section { }
    public class ColumnHeaderSection : Section { }

    public class Template : Component
    {
        public Row Row { get; } = new Row();
        public List<ColumnHeaderSection> ColumnHeaders { get; } = new List<ColumnHeaderSection>();
        public List<NamedCellStyleDictionaryEntry> NamedCellStyles { get; } = new List<NamedCellStyleDictionaryEntry>();
        public CellStyle RowsDefaultCellStyle { get; set; }
        public CellStyle AlternatingRowsDefaultCellStyle { get; set; }
        public CellStyle ColumnHeadersDefaultHeaderCellStyle { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public struct CellPosition
    {
        public int RowIndex; public string CellName;
        public CellPosition(int rowIndex, string cellName) { RowIndex = rowIndex; CellName = cellName; }
    }
    public class CellEventArgs : EventArgs
    {
        public int RowIndex, CellIndex; public string CellName;
        public CellEventArgs(int rowIndex, int cellIndex, string cellName) { RowIndex = rowIndex; CellIndex = cellIndex; CellName = cellName; }
    }
    public class CellFormattingEventArgs : EventArgs
    {
        public CellScope Scope { get; set; }
        public string CellName { get; set; }
        public object Value { get; set; }
        public CellStyle CellStyle { get; } = new CellStyle();
        public bool FormattingApplied { get; set; }
    }

    public class GcMultiRow : DataGridView
    {
        Template template;

        public GcMultiRow()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EnableHeadersVisualStyles = false;
            RowTemplate = new Row();
        }

        /// <summary>Builds one column per row cell (header cells excluded), in the order cells were added.</summary>
        public Template Template
        {
            get => template;
            set
            {
                template = value;
                Columns.Clear();
                var headers = value.ColumnHeaders.SelectMany(s => s.Cells).OfType<ColumnHeaderCell>().ToList();
                foreach (var c in value.Row.Cells.Where(c => !(c is HeaderCell)))
                {
                    DataGridViewColumn col = c is CheckBoxCell ? new DataGridViewCheckBoxColumn()
                        : c is ImageCell ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    // A header is matched to a column by equal Location.X, then by SortCellName; a
                    // cell with no match shows its own name as the header text.
                    var h = headers.FirstOrDefault(x => x.Location.X == c.Location.X) ?? headers.FirstOrDefault(x => x.SortCellName == c.Name);
                    col.Name = c.Name;
                    col.DataPropertyName = c.DataField ?? "";
                    col.HeaderText = h == null ? c.Name : h.Value?.ToString();
                    col.Width = c.Size.Width;
                    col.Visible = c.Visible;
                    Apply(c.Style, col.DefaultCellStyle);
                    Columns.Add(col);
                }
                var rh = value.Row.Cells.OfType<RowHeaderCell>().FirstOrDefault();
                RowHeadersVisible = rh != null;
                if (rh != null) RowHeadersWidth = Math.Max(4, rh.Size.Width);
                ColumnHeadersVisible = value.ColumnHeaders.Count > 0;
                if (ColumnHeadersVisible) ColumnHeadersHeight = Math.Max(4, value.ColumnHeaders[0].Height);
                RowTemplate.Height = value.Row.Height;
                if (!value.Row.BackColor.IsEmpty) DefaultCellStyle.BackColor = value.Row.BackColor;
                Apply(value.RowsDefaultCellStyle, RowsDefaultCellStyle);
                Apply(value.AlternatingRowsDefaultCellStyle, AlternatingRowsDefaultCellStyle);
                Apply(value.ColumnHeadersDefaultHeaderCellStyle, ColumnHeadersDefaultCellStyle);
            }
        }

        /// <summary>
        /// Only BackColor, ForeColor, Font and TextAlign are carried over; gradients, borders,
        /// padding, IME and the other CellStyle values have no effect here.
        /// </summary>
        void Apply(CellStyle s, DataGridViewCellStyle d)
        {
            if (s is NamedCellStyle n) s = template.NamedCellStyles.FirstOrDefault(x => x.Name == n.Name)?.CellStyle;
            if (s == null) return;
            if (!s.BackColor.IsEmpty) d.BackColor = s.BackColor;
            if (!s.ForeColor.IsEmpty) d.ForeColor = s.ForeColor;
            if (s.Font != null) d.Font = s.Font;
            if (s.TextAlign != MultiRowContentAlignment.NotSet)
                d.Alignment = (DataGridViewContentAlignment)Enum.Parse(typeof(DataGridViewContentAlignment), s.TextAlign.ToString());
        }

        protected override DataGridViewRowCollection CreateRowsInstance() => new RowCollection(this);
        class RowCollection : DataGridViewRowCollection
        {
            public RowCollection(DataGridView g) : base(g) { }
            // Mono drops only the grid row of a bound row; delete it from the data source so both stay aligned.
            public override void Remove(DataGridViewRow row) { if (row.DataBoundItem is DataRowView v) v.Delete(); else base.Remove(row); }
        }

        public new Row CurrentRow => (Row)base.CurrentRow;

        /// <summary>
        /// Rows[i] is typed DataGridViewRow, so this reads the grid cell by column name, not the
        /// template's Cells list.
        /// </summary>
        public object GetValue(int rowIndex, string cellName) => Rows[rowIndex].Cells[cellName].Value;

        public CellPosition FirstDisplayedCellPosition
        {
            get => new CellPosition(FirstDisplayedScrollingRowIndex, null);
            set { if (value.RowIndex >= 0 && value.RowIndex < RowCount) FirstDisplayedScrollingRowIndex = value.RowIndex; }
        }

        public new event EventHandler<CellFormattingEventArgs> CellFormatting;
        public new event EventHandler<CellEventArgs> CellClick;
        public new event EventHandler<CellEventArgs> CellDoubleClick;

        static readonly ConditionalWeakTable<byte[], Image> images = new ConditionalWeakTable<byte[], Image>();
        static readonly Image blank = new Bitmap(1, 1);
        static Image Decode(byte[] b) { try { return Image.FromStream(new MemoryStream(b)); } catch (ArgumentException) { return blank; } }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // An image cell shows its blob decoded once; DBNull or bytes that are no image show nothing.
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = e.Value is byte[] b ? images.GetValue(b, Decode) : blank;
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
            if (CellFormatting == null || e.ColumnIndex < 0) return;
            var a = new CellFormattingEventArgs { Scope = e.RowIndex < 0 ? CellScope.ColumnHeader : CellScope.Row, CellName = Columns[e.ColumnIndex].Name, Value = e.Value };
            CellFormatting(this, a);
            // Of the handler's CellStyle only BackColor is used; other style changes made in a
            // CellFormatting handler are dropped.
            if (!a.CellStyle.BackColor.IsEmpty) e.CellStyle.BackColor = a.CellStyle.BackColor;
            if (a.Value != e.Value) { e.Value = a.Value; e.FormattingApplied = a.FormattingApplied; }
        }

        /// <summary>
        /// CellIndex is the grid column index, which counts only non-header cells, so it can differ
        /// from the cell's index in the template row.
        /// </summary>
        CellEventArgs Args(DataGridViewCellEventArgs e) => new CellEventArgs(e.RowIndex, e.ColumnIndex, e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex].Name);
        protected override void OnCellClick(DataGridViewCellEventArgs e) { base.OnCellClick(e); CellClick?.Invoke(this, Args(e)); }
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) { base.OnCellDoubleClick(e); CellDoubleClick?.Invoke(this, Args(e)); }

        // The row header shows the 1-based row number (the templates' "%1%").
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            // The number is drawn for every row whatever RowHeaderCell.ValueFormat holds.
            if (RowHeadersVisible)
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), Font,
                    new Rectangle(e.RowBounds.X, e.RowBounds.Y, RowHeadersWidth, e.RowBounds.Height), ForeColor);
        }
    }
}
