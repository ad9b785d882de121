// Stand-in for Syncfusion Windows Forms (grouping grid): a small working replacement built on Windows Forms, not the vendor's library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    public class BrushInfo
    {
        internal readonly Color Color;
        public BrushInfo(Color color) { Color = color; }
    }
}

namespace Syncfusion.Windows.Forms
{
    public enum ColorStyles { Office2016Colorful }
    public enum OfficeScrollBars { Office2016 }
    public enum GridVisualStyles { Office2016Colorful }
    public enum ScrollBarOffice2016ColorScheme { Colorful }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridShowCurrentCellBorder { GrayWhenLostFocus }
}

namespace Syncfusion.Grouping
{
    /// <summary>One bound row of the grid.</summary>
    public class Record
    {
        private readonly object _item;
        internal Record(object item) { _item = item; }

        /// <summary>Value of a field of the bound row (hidden columns included); DBNull becomes null.</summary>
        public object GetValue(string fieldName)
        {
            var prop = TypeDescriptor.GetProperties(_item).Find(fieldName, true)
                       ?? throw new ArgumentException("Unknown field: " + fieldName, nameof(fieldName));
            var value = prop.GetValue(_item);
            return value is DBNull ? null : value;
        }
    }

    public class SelectedRecordsChangedEventArgs : EventArgs { }
    public delegate void SelectedRecordsChangedEventHandler(object sender, SelectedRecordsChangedEventArgs e);
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    using Syncfusion.Drawing;
    using Syncfusion.Grouping;

    public class GridCurrentCellActivatingEventArgs : EventArgs
    {
        public int ColIndex { get; set; }
    }

    public class GridTableControlCurrentCellActivatingEventArgs : EventArgs
    {
        public GridTableControlCurrentCellActivatingEventArgs(GridCurrentCellActivatingEventArgs inner) { Inner = inner; }
        public GridCurrentCellActivatingEventArgs Inner { get; }
    }

    public delegate void GridTableControlCurrentCellActivatingEventHandler(object sender, GridTableControlCurrentCellActivatingEventArgs e);

    public class GridVisibleColumns
    {
        private readonly GridGroupingControl _owner;
        internal GridVisibleColumns(GridGroupingControl owner) { _owner = owner; }
        /// <summary>Hides the column; it stays hidden when the data is bound again.</summary>
        public void Remove(string name) { _owner.Hidden.Add(name); _owner.ApplyHidden(); }
    }

    public class GridTableDescriptorOptions
    {
        private readonly DataGridView _grid;
        internal GridTableDescriptorOptions(DataGridView grid) { _grid = grid; }
        /// <summary>
        /// CaptionRowHeight is only stored: this stub draws no caption row, which Syncfusion's
        /// grouping grid shows above the column headers.
        /// </summary>
        public int CaptionRowHeight { get; set; }
        public int ColumnHeaderRowHeight { get => _grid.ColumnHeadersHeight; set => _grid.ColumnHeadersHeight = value; }
        public int RecordRowHeight { get => _grid.RowTemplate.Height; set => _grid.RowTemplate.Height = value; }
    }

    public class GridTableDescriptor
    {
        private readonly DataGridView _grid;
        internal GridTableDescriptor(GridGroupingControl owner, DataGridView grid)
        {
            _grid = grid;
            VisibleColumns = new GridVisibleColumns(owner);
            TableOptions = new GridTableDescriptorOptions(grid);
        }
        public GridVisibleColumns VisibleColumns { get; }
        public GridTableDescriptorOptions TableOptions { get; }
        public bool AllowNew { get => _grid.AllowUserToAddRows; set => _grid.AllowUserToAddRows = value; }
        public bool AllowEdit { get => !_grid.ReadOnly; set => _grid.ReadOnly = !value; }
    }

    public class GridTable
    {
        private readonly DataGridView _grid;
        internal GridTable(DataGridView grid) { _grid = grid; }
        /// <summary>The record of the current row, or null when there is none.</summary>
        public Record CurrentRecord
        {
            get
            {
                var item = _grid.CurrentRow?.DataBoundItem;
                return item == null ? null : new Record(item);
            }
        }
    }

    public class GridTableOptions
    {
        private readonly DataGridView _grid;
        internal GridTableOptions(DataGridView grid) { _grid = grid; }
        public Color SelectionBackColor { get => _grid.DefaultCellStyle.SelectionBackColor; set => _grid.DefaultCellStyle.SelectionBackColor = value; }
        public Color SelectionTextColor { get => _grid.DefaultCellStyle.SelectionForeColor; set => _grid.DefaultCellStyle.SelectionForeColor = value; }
    }

    public class GridGroupOptions
    {
        private readonly DataGridView _grid;
        internal GridGroupOptions(DataGridView grid) { _grid = grid; }
        public bool ShowColumnHeaders { get => _grid.ColumnHeadersVisible; set => _grid.ColumnHeadersVisible = value; }
    }

    public class GridCellAppearance
    {
        private readonly DataGridView _grid;
        private BrushInfo _interior;
        internal GridCellAppearance(DataGridView grid) { _grid = grid; }
        public BrushInfo Interior
        {
            get => _interior;
            set
            {
                _interior = value;
                if (value == null) return;
                _grid.EnableHeadersVisualStyles = false;
                _grid.ColumnHeadersDefaultCellStyle.BackColor = value.Color;
            }
        }
    }

    public class GridAppearance
    {
        internal GridAppearance(DataGridView grid) { ColumnHeaderCell = new GridCellAppearance(grid); }
        public GridCellAppearance ColumnHeaderCell { get; }
    }

    public class GridGroupDropArea
    {
        private readonly Label _label;
        internal GridGroupDropArea(Label label) { _label = label; }
        public string DragColumnHeaderText { get => _label.Text; set => _label.Text = value; }
    }

    /// <summary>A read-only list grid: a DataGridView with a group drop-area strip above it.</summary>
    public class GridGroupingControl : Control, ISupportInitialize
    {
        private readonly InnerGrid _grid;
        /// <summary>
        /// The drop area here is only a label: dropping a column header on it groups nothing,
        /// whereas Syncfusion's grouping grid groups the records by that column.
        /// </summary>
        private readonly Label _dropArea = new Label
        {
            Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft,
            ForeColor = SystemColors.GrayText, Text = "Drag a column header here to group by that column"
        };
        private bool _showDropArea = true;
        private object _lastItem;
        internal readonly HashSet<string> Hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public GridGroupingControl()
        {
            // The grid starts read-only with no new-record row, so AllowEdit and AllowNew read
            // false until set; Syncfusion's grid allows editing and adding records by default.
            _grid = new InnerGrid(this)
            {
                Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, AutoGenerateColumns = true, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            Controls.Add(_grid);
            Controls.Add(_dropArea);
            TableDescriptor = new GridTableDescriptor(this, _grid);
            Table = new GridTable(_grid);
            TableOptions = new GridTableOptions(_grid);
            TopLevelGroupOptions = new GridGroupOptions(_grid);
            Appearance = new GridAppearance(_grid);
            GridGroupDropArea = new GridGroupDropArea(_dropArea);
            _grid.ColumnAdded += (s, e) => { if (IsHidden(e.Column)) e.Column.Visible = false; };
            _grid.DataBindingComplete += (s, e) => { ApplyHidden(); CheckCurrent(); };
            _grid.CurrentCellChanged += (s, e) => CheckCurrent();
            _grid.SelectionChanged += (s, e) => CheckCurrent();
        }

        public object DataSource
        {
            get => _grid.DataSource;
            set { _grid.DataSource = value; ApplyHidden(); CheckCurrent(); }
        }

        public GridTableDescriptor TableDescriptor { get; }
        public GridTable Table { get; }
        public GridTableOptions TableOptions { get; }
        public GridGroupOptions TopLevelGroupOptions { get; }
        public GridAppearance Appearance { get; }
        public GridGroupDropArea GridGroupDropArea { get; }

        public bool ShowGroupDropArea
        {
            get => _showDropArea;
            set { _showDropArea = value; _dropArea.Visible = value; }
        }

        public BorderStyle BorderStyle { get => _grid.BorderStyle; set => _grid.BorderStyle = value; }
        /// <summary>
        /// These style and behaviour settings are only stored and change nothing on screen in this
        /// stub; in Syncfusion they set the grid's visual theme, scroll bars, selection blending
        /// and current-cell border.
        /// </summary>
        public Color AlphaBlendSelectionColor { get; set; }
        public ColorStyles ColorStyles { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public ScrollBarOffice2016ColorScheme Office2016ScrollBarsColorScheme { get; set; }
        public Grid.GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public string VersionInfo { get; set; }

        public event SelectedRecordsChangedEventHandler SelectedRecordsChanged;
        public event GridTableControlCurrentCellActivatingEventHandler TableControlCurrentCellActivating;

        private bool IsHidden(DataGridViewColumn c) => Hidden.Contains(c.DataPropertyName ?? "") || Hidden.Contains(c.Name ?? "");

        internal void ApplyHidden()
        {
            foreach (DataGridViewColumn c in _grid.Columns)
                if (IsHidden(c)) c.Visible = false;
        }

        /// <summary>Raises SelectedRecordsChanged when the bound item of the current row changed.</summary>
        private void CheckCurrent()
        {
            var item = _grid.CurrentRow?.DataBoundItem;
            if (ReferenceEquals(item, _lastItem)) return;
            _lastItem = item;
            SelectedRecordsChanged?.Invoke(this, new SelectedRecordsChangedEventArgs());
        }

        /// <summary>Asks the handlers which column to activate; returns the column to use.</summary>
        internal int RaiseActivating(int column)
        {
            var args = new GridTableControlCurrentCellActivatingEventArgs(new GridCurrentCellActivatingEventArgs { ColIndex = column });
            TableControlCurrentCellActivating?.Invoke(this, args);
            int col = args.Inner.ColIndex;
            return col >= 0 && col < _grid.Columns.Count && _grid.Columns[col].Visible ? col : column;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private sealed class InnerGrid : DataGridView
        {
            private readonly GridGroupingControl _owner;
            public InnerGrid(GridGroupingControl owner) { _owner = owner; }

            /// <summary>A click on a cell first asks the handlers which column to activate.</summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                var hit = HitTest(e.X, e.Y);
                int col = hit.Type == DataGridViewHitTestType.Cell ? _owner.RaiseActivating(hit.ColumnIndex) : hit.ColumnIndex;
                base.OnMouseDown(e);
                if (col != hit.ColumnIndex && CurrentCell != null && CurrentCell.RowIndex == hit.RowIndex)
                    CurrentCell = Rows[hit.RowIndex].Cells[col];
            }
        }
    }
}
