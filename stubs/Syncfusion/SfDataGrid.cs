// Stand-in for Syncfusion.WinForms.DataGrid (SfDataGrid): a DataGridView inside a control, with only the members that Form1 uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;

namespace Syncfusion.WinForms.DataGrid
{
    public class SfDataGrid : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            EnableHeadersVisualStyles = false
        };
        private object dataSource;
        private bool selectingByCode;
        private bool clicking;

        public SfDataGrid()
        {
            Style = new DataGridStyle(grid);
            Controls.Add(grid);
            // SelectionChanged is raised for a row that the user selects with the mouse, not for one that code selects.
            grid.MouseDown += (sender, e) => clicking = true;
            grid.MouseUp += (sender, e) => clicking = false;
            grid.SelectionChanged += (sender, e) =>
            {
                if (!selectingByCode && clicking && SelectedIndex >= 0)
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            };
            grid.CellDoubleClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    CellDoubleClick?.Invoke(this, new CellClickEventArgs());
            };
            grid.RowPostPaint += PaintSelectionMarker;
        }

        public event EventHandler<AutoGeneratingColumnArgs> AutoGeneratingColumn;
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<CellClickEventArgs> CellDoubleClick;

        public DataGridStyle Style { get; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        /// <summary>
        /// Records is the data source itself, or null when that is not an IList, so indexes follow
        /// the source order, whereas the library's view keeps its own record list.
        /// </summary>
        public RecordsView View => new RecordsView(dataSource as IList);
        /// <summary>
        /// Only stored; the inner DataGridView keeps its own edit mode, whereas the library's
        /// SingleClick starts editing on one click.
        /// </summary>
        public EditMode EditMode { get; set; }
        public bool AllowEditing
        {
            get { return !grid.ReadOnly; }
            set { grid.ReadOnly = !value; }
        }
        public int RowHeight
        {
            get { return grid.RowTemplate.Height; }
            set { grid.RowTemplate.Height = value; }
        }
        public bool ShowRowHeader
        {
            get { return grid.RowHeadersVisible; }
            set { grid.RowHeadersVisible = value; }
        }

        // A column for each public property of the item type, in declaration order.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                selectingByCode = true;
                grid.DataSource = null;
                grid.Columns.Clear();
                Columns.Clear();
                Type itemType = value?.GetType().GetInterfaces()
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
                if (itemType != null)
                {
                    foreach (var property in itemType.GetProperties().OrderBy(p => p.MetadataToken))
                    {
                        GridColumn column = new GridColumn(property.Name);
                        AutoGeneratingColumn?.Invoke(this, new AutoGeneratingColumnArgs(column));
                        Columns.Add(column);
                        grid.Columns.Add(column.GridViewColumn);
                    }
                }
                grid.DataSource = value;
                grid.ClearSelection();
                selectingByCode = false;
            }
        }

        public int SelectedIndex => grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index : -1;

        public object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : grid.Rows[SelectedIndex].DataBoundItem; }
            set
            {
                selectingByCode = true;
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = row.DataBoundItem == value;
                selectingByCode = false;
            }
        }

        public void BeginInit()
        {
            ((ISupportInitialize)grid).BeginInit();
        }
        public void EndInit()
        {
            ((ISupportInitialize)grid).EndInit();
        }

        private void PaintSelectionMarker(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (grid.RowHeadersVisible && grid.Rows[e.RowIndex].Selected)
            {
                int thickness = Style.RowHeaderStyle.SelectionMarkerThickness;
                using (var brush = new SolidBrush(Style.RowHeaderStyle.SelectionMarkerColor))
                    e.Graphics.FillRectangle(brush, e.RowBounds.X + grid.RowHeadersWidth - thickness, e.RowBounds.Y, thickness, e.RowBounds.Height);
            }
        }
    }

    public class GridColumn
    {
        public GridColumn(string mappingName)
        {
            // Header clicks never sort here, whereas the library sorts on a header click by
            // default.
            GridViewColumn = new DataGridViewTextBoxColumn { DataPropertyName = mappingName, Name = mappingName, HeaderText = mappingName, SortMode = DataGridViewColumnSortMode.NotSortable };
        }
        internal DataGridViewTextBoxColumn GridViewColumn { get; }
        public string MappingName => GridViewColumn.DataPropertyName;
        public string HeaderText
        {
            get { return GridViewColumn.HeaderText; }
            set { GridViewColumn.HeaderText = value; }
        }
        public bool Visible
        {
            get { return GridViewColumn.Visible; }
            set { GridViewColumn.Visible = value; }
        }
        public double Width
        {
            get { return GridViewColumn.Width; }
            // Fractional widths are truncated, so 120.7 becomes 120, because DataGridView widths
            // are whole pixels, unlike the library's double width.
            set { GridViewColumn.Width = (int)value; }
        }
        public bool AllowEditing
        {
            get { return !GridViewColumn.ReadOnly; }
            set { GridViewColumn.ReadOnly = !value; }
        }
        /// <summary>
        /// Only stored; cells of the column can still take focus here, whereas the library keeps
        /// focus out of such a column.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public AutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return GridViewColumn.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill ? AutoSizeColumnsMode.Fill : AutoSizeColumnsMode.None; }
            set { GridViewColumn.AutoSizeMode = value == AutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet; }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string mappingName] => Find(c => c.MappingName == mappingName);
    }

    public class RecordsView
    {
        public RecordsView(IList records)
        {
            Records = records;
        }
        public IList Records { get; }
    }
}

namespace Syncfusion.Data.Extensions
{
    public static class RecordsExtensions
    {
        // The item shown at that row.
        public static object GetItemAt(this IList records, int index)
        {
            return records[index];
        }
    }
}

namespace Syncfusion.WinForms.DataGrid.Enums
{
    public enum EditMode { SingleClick }
    public enum AutoSizeColumnsMode { None, Fill }
}

namespace Syncfusion.WinForms.DataGrid.Events
{
    public class SelectionChangedEventArgs : EventArgs { }
    public class CellClickEventArgs : EventArgs { }
    public class AutoGeneratingColumnArgs : EventArgs
    {
        public AutoGeneratingColumnArgs(GridColumn column)
        {
            Column = column;
        }
        public GridColumn Column { get; }
    }
}

namespace Syncfusion.WinForms.DataGrid.Styles
{
    public class DataGridStyle
    {
        private readonly DataGridView grid;
        public DataGridStyle(DataGridView grid)
        {
            this.grid = grid;
            RowHeaderStyle = new RowHeaderStyle(grid);
            SelectionStyle = new SelectionStyle(grid);
            HeaderStyle = new HeaderStyle(grid);
        }
        public Color BorderColor
        {
            get { return grid.GridColor; }
            set { grid.GridColor = value; }
        }
        public CheckBoxStyle CheckBoxStyle { get; } = new CheckBoxStyle();
        public HyperlinkStyle HyperlinkStyle { get; } = new HyperlinkStyle();
        public RowHeaderStyle RowHeaderStyle { get; }
        public SelectionStyle SelectionStyle { get; }
        public HeaderStyle HeaderStyle { get; }
    }

    // The grid has no check box or hyperlink cells: these colours are only kept.
    public class CheckBoxStyle
    {
        public Color CheckedBackColor { get; set; }
        public Color CheckedBorderColor { get; set; }
        public Color IndeterminateBorderColor { get; set; }
    }

    public class HyperlinkStyle
    {
        public Color DefaultLinkColor { get; set; }
    }

    public class RowHeaderStyle
    {
        private readonly DataGridView grid;
        public RowHeaderStyle(DataGridView grid)
        {
            this.grid = grid;
        }
        public int SelectionMarkerThickness { get; set; }
        public Color SelectionMarkerColor { get; set; }
        public Color SelectionBackColor
        {
            get { return grid.RowHeadersDefaultCellStyle.SelectionBackColor; }
            set { grid.RowHeadersDefaultCellStyle.SelectionBackColor = value; }
        }
    }

    public class SelectionStyle
    {
        private readonly DataGridView grid;
        public SelectionStyle(DataGridView grid)
        {
            this.grid = grid;
        }
        public Color BackColor
        {
            get { return grid.DefaultCellStyle.SelectionBackColor; }
            set { grid.DefaultCellStyle.SelectionBackColor = value; }
        }
    }

    public class HeaderStyle
    {
        private readonly DataGridView grid;
        public HeaderStyle(DataGridView grid)
        {
            this.grid = grid;
            Font = new HeaderFont(grid);
        }
        public Color BackColor
        {
            get { return grid.ColumnHeadersDefaultCellStyle.BackColor; }
            set { grid.ColumnHeadersDefaultCellStyle.BackColor = value; }
        }
        public HeaderFont Font { get; }
    }

    public class HeaderFont
    {
        private readonly DataGridView grid;
        public HeaderFont(DataGridView grid)
        {
            this.grid = grid;
        }
        public bool Bold
        {
            get { return grid.ColumnHeadersDefaultCellStyle.Font?.Bold ?? false; }
            set
            {
                Font font = grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font;
                grid.ColumnHeadersDefaultCellStyle.Font = new Font(font, value ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold);
            }
        }
    }
}
