// Stand-in for DevExpress XtraGrid: a GridControl hosting a virtual-mode DataGridView that shows and edits the rows of a list through a GridView.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    public class GridEmbeddedNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    /// <summary>Hosts the DataGridView; DataSource goes to MainView, which fills and drives the grid.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            VirtualMode = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            BackgroundColor = SystemColors.Window
        };
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            // A click on a row cell that edits in place goes to that cell's editor, as in DevExpress; the header and the empty area raise Click.
            Grid.Click += (s, e) =>
            {
                MouseEventArgs mouse = e as MouseEventArgs;
                if (mouse == null || mainView == null || !mainView.EditsCellAt(mouse.Location))
                {
                    OnClick(e);
                }
            };
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.SetDataSource(value);
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.SetDataSource(dataSource);
                }
            }
        }

        public BaseView DefaultView
        {
            get { return mainView; }
        }

        public DxCollection<RepositoryItem> RepositoryItems { get; } = new DxCollection<RepositoryItem>();
        public DxCollection<BaseView> ViewCollection { get; } = new DxCollection<BaseView>();
        /// <summary>
        /// Only stored in this stub, and so are the navigator button Visible flags. Setting
        /// UseEmbeddedNavigator to true shows no navigator here, unlike DevExpress, which draws a
        /// record navigator along the bottom of the grid.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();

        public void RefreshDataSource()
        {
            mainView?.RefreshData();
        }

        /// <summary>Re-reads the rows, so changes made to the bound objects show.</summary>
        public override void Refresh()
        {
            mainView?.RefreshData();
            base.Refresh();
        }

        /// <summary>
        /// Does nothing in this stub, so each DataSource or MainView assignment refreshes the grid
        /// at once. In DevExpress, BeginInit holds updates back until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            mainView?.RefreshData();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        /// <summary>
        /// Ignored by this stub: every shown column is built NotSortable, so a header click never
        /// sorts. In DevExpress, columns sort on a header click by default.
        /// </summary>
        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>A grid column: the property FieldName of the row objects, or, when there is no such property and UnboundType is set, UnboundExpression.</summary>
    public class GridColumn
    {
        bool visible;
        int visibleIndex = -1;

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public string UnboundExpression { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>
        /// Ignored by this stub, which applies only MinWidth and Width. DevExpress keeps a column
        /// no wider than a nonzero MaxWidth.
        /// </summary>
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; } = 75;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value)
                {
                    visibleIndex = -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Always }

    public enum ShowButtonModeEnum { ShowAlways }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        object dataSource;

        public string Name { get; set; }
        public object Tag { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value != null)
                {
                    if (value.MainView == null)
                    {
                        value.MainView = this;
                    }
                    Attach(value.Grid);
                }
            }
        }

        /// <summary>The bound list, as given to GridControl.DataSource.</summary>
        public object DataSource
        {
            get { return dataSource; }
        }

        internal virtual void SetDataSource(object value)
        {
            dataSource = value;
            RefreshData();
        }

        internal virtual void Attach(DataGridView grid)
        {
        }

        internal virtual bool EditsCellAt(Point point)
        {
            return false;
        }

        public virtual void RefreshData()
        {
        }

        public void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    /// <summary>Row and cell access on the bound list; a row handle is the index in the list.</summary>
    public class ColumnView : BaseView
    {
        static readonly Regex Difference = new Regex(@"^\s*\[(\w+)\]\s*-\s*\[(\w+)\]\s*$");

        public DxCollection<GridColumn> Columns { get; } = new DxCollection<GridColumn>();
        public ScrollVisibility VertScrollVisibility { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        internal IList List
        {
            get { return DataSource as IList; }
        }

        /// <summary>The type of the bound rows.</summary>
        internal Type ItemType
        {
            get
            {
                IList list = List;
                if (list == null)
                {
                    return null;
                }
                Type type = list.GetType();
                if (type.IsGenericType)
                {
                    return type.GetGenericArguments()[0];
                }
                return list.Count > 0 && list[0] != null ? list[0].GetType() : null;
            }
        }

        public int DataRowCount
        {
            get { return List == null ? 0 : List.Count; }
        }

        public virtual int FocusedRowHandle
        {
            // Outside a GridView, this stub reports row 0 whenever there are rows and int.MinValue
            // (DevExpress's invalid row handle) when there are none. The property has no setter
            // here, unlike DevExpress, where assigning FocusedRowHandle moves the focus.
            get { return DataRowCount > 0 ? 0 : int.MinValue; }
        }

        public object GetRow(int rowHandle)
        {
            IList list = List;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null)
            {
                return null;
            }
            PropertyInfo property = row.GetType().GetProperty(fieldName);
            if (property != null)
            {
                return property.GetValue(row, null);
            }
            GridColumn column = Columns.FirstOrDefault(c => c.FieldName == fieldName);
            // An unbound column computes a value here only when its expression has the difference
            // form that Evaluate parses, and gives null for anything else. DevExpress evaluates
            // its whole expression language, including functions, conditions and other operators.
            return column == null || column.UnboundType == UnboundColumnType.Bound ? null : Evaluate(rowHandle, column.UnboundExpression);
        }

        /// <summary>Writes the value, converted to the property's type, and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            PropertyInfo property = row == null ? null : row.GetType().GetProperty(fieldName);
            if (property != null && property.CanWrite)
            {
                value = ConvertTo(value, property.PropertyType);
                property.SetValue(row, value, null);
            }
            GridColumn column = Columns.FirstOrDefault(c => c.FieldName == fieldName) ?? new GridColumn { FieldName = fieldName };
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshData();
        }

        public virtual void CloseEditor()
        {
        }

        public virtual void UpdateCurrentRow()
        {
        }

        public virtual void PostEditor()
        {
        }

        /// <summary>Computes an expression of the form "[a] - [b]"; null when an operand is null.</summary>
        object Evaluate(int rowHandle, string expression)
        {
            Match match = expression == null ? Match.Empty : Difference.Match(expression);
            if (!match.Success)
            {
                return null;
            }
            object a = GetRowCellValue(rowHandle, match.Groups[1].Value);
            object b = GetRowCellValue(rowHandle, match.Groups[2].Value);
            if (a == null || b == null)
            {
                return null;
            }
            return Convert.ToDecimal(a) - Convert.ToDecimal(b);
        }

        /// <summary>Converts a cell value to a property type; empty text gives null (or the type's default).</summary>
        internal static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            string text = value as string;
            if (value == null || (text != null && text.Length == 0 && target != typeof(string)))
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target == typeof(string))
            {
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
            }
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using System.Collections.Generic;

    [Flags]
    public enum ScrollStyleFlags { LiveVertScroll = 1, LiveHorzScroll = 2 }

    public class GridOptionsBehavior
    {
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        /// <summary>
        /// None of these customization options is read by the stub. Column reordering stays off
        /// because the hosted DataGridView leaves AllowUserToOrderColumns at false, while
        /// DevExpress lets users drag headers by default.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        /// <summary>
        /// Not read by the stub, so the hosted DataGridView keeps its own default multi-cell
        /// selection. DevExpress selects one row at a time unless MultiSelect is set.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        /// <summary>
        /// Of these view options, the stub reads only ColumnAutoWidth. No group panel is ever
        /// shown, even though ShowGroupPanel defaults to true, which in DevExpress puts a group
        /// panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; } = true;
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
    }

    public class ColumnHeaderObjectInfoArgs : ObjectInfoArgs
    {
        public List<object> InnerElements { get; } = new List<object>();
    }

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GridColumn column, Graphics graphics, Rectangle bounds)
        {
            Column = column;
            Graphics = graphics;
            Bounds = bounds;
        }

        public GridColumn Column { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public ColumnHeaderObjectInfoArgs Info { get; } = new ColumnHeaderObjectInfoArgs();

        /// <summary>Draws the header as the grid would.</summary>
        public ObjectPainter Painter { get; } = new ObjectPainter();
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    /// <summary>
    /// Shows the visible columns in VisibleIndex order. Check-box columns (a RepositoryItemCheckEdit or a bool property)
    /// toggle in place; combo-box and date columns open a ComboBoxEdit or DateEdit over the cell; other cells edit as text.
    /// Every edit is written to the row object and raises CellValueChanged.
    /// </summary>
    public class GridView : ColumnView
    {
        DataGridView grid;
        bool columnsDirty = true;
        Type builtFor;
        Tuple<int, GridColumn, object> pending;
        BaseEdit overlay;
        int overlayRow;
        GridColumn overlayColumn;
        object overlayStart;

        public GridView()
        {
            Columns.Changed = () => columnsDirty = true;
        }

        public int RowCount
        {
            get { return DataRowCount; }
        }

        public int IndicatorWidth { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        public override int FocusedRowHandle
        {
            get { return grid != null && grid.CurrentCell != null ? grid.CurrentCell.RowIndex : base.FocusedRowHandle; }
        }

        /// <summary>The column at a point of the grid control (header or cell).</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(pt.X, pt.Y);
            bool onColumn = hit.ColumnIndex >= 0 && (hit.Type == DataGridViewHitTestType.ColumnHeader || hit.Type == DataGridViewHitTestType.Cell);
            return new GridHitInfo(onColumn ? ColumnAt(hit.ColumnIndex) : null);
        }

        internal override bool EditsCellAt(Point point)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(point.X, point.Y);
            return hit.Type == DataGridViewHitTestType.Cell && CanEdit(ColumnAt(hit.ColumnIndex));
        }

        public override void EndInit()
        {
            columnsDirty = true;
            RefreshData();
        }

        public override void RefreshData()
        {
            if (grid == null)
            {
                return;
            }
            if (columnsDirty || builtFor != ItemType)
            {
                BuildColumns();
            }
            if (grid.Columns.Count > 0 && grid.RowCount != DataRowCount)
            {
                grid.RowCount = DataRowCount;
            }
            grid.Invalidate();
        }

        public override void PostEditor()
        {
            if (grid != null && grid.IsCurrentCellInEditMode)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            if (pending != null)
            {
                Tuple<int, GridColumn, object> edit = pending;
                pending = null;
                Commit(edit.Item1, edit.Item2, edit.Item3);
            }
            if (overlay != null && !Equals(overlay.EditValue, overlayStart))
            {
                overlayStart = overlay.EditValue;
                Commit(overlayRow, overlayColumn, overlayStart);
            }
        }

        public override void CloseEditor()
        {
            PostEditor();
            CloseOverlay(false);
            if (grid != null && grid.IsCurrentCellInEditMode)
            {
                grid.EndEdit();
            }
        }

        public override void UpdateCurrentRow()
        {
            PostEditor();
        }

        internal override void SetDataSource(object value)
        {
            CloseOverlay(false);
            grid?.CancelEdit();
            base.SetDataSource(value);
        }

        GridColumn ColumnAt(int index)
        {
            return (GridColumn)grid.Columns[index].Tag;
        }

        PropertyInfo PropertyOf(GridColumn column)
        {
            Type type = ItemType;
            return type == null ? null : type.GetProperty(column.FieldName);
        }

        bool CanEdit(GridColumn column)
        {
            PropertyInfo property = PropertyOf(column);
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && property != null && property.CanWrite;
        }

        bool IsCheck(GridColumn column)
        {
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit is RepositoryItemCheckEdit;
            }
            PropertyInfo property = PropertyOf(column);
            return property != null && (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?));
        }

        void BuildColumns()
        {
            if (Columns.Count == 0 && ItemType != null)
            {
                // No columns defined: one per public property, as DevExpress does.
                foreach (PropertyInfo property in ItemType.GetProperties())
                {
                    Columns.Add(new GridColumn { FieldName = property.Name, Caption = property.Name, Visible = true });
                }
            }
            columnsDirty = false;
            builtFor = ItemType;
            grid.Columns.Clear();
            if (IndicatorWidth > 0)
            {
                grid.RowHeadersWidth = IndicatorWidth;
            }
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                DataGridViewColumn shown = IsCheck(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.Tag = column;
                shown.HeaderText = column.Caption ?? column.FieldName;
                shown.ToolTipText = column.ToolTip;
                shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Check boxes are flipped by Toggle, not by the DataGridView.
                shown.ReadOnly = shown is DataGridViewCheckBoxColumn || !CanEdit(column);
                shown.MinimumWidth = Math.Max(2, column.MinWidth);
                shown.Width = Math.Max(shown.MinimumWidth, column.Width);
                shown.FillWeight = Math.Max(1, column.Width);
                grid.Columns.Add(shown);
            }
        }

        internal override void Attach(DataGridView g)
        {
            if (grid == g)
            {
                return;
            }
            grid = g;
            grid.CellValueNeeded += (s, e) =>
            {
                GridColumn column = ColumnAt(e.ColumnIndex);
                object value = GetRowCellValue(e.RowIndex, column);
                e.Value = grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)true.Equals(value) : column.DisplayFormat.Format(value);
            };
            grid.CellValuePushed += (s, e) => Commit(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
            grid.CellBeginEdit += (s, e) =>
            {
                GridColumn column = ColumnAt(e.ColumnIndex);
                if (!CanEdit(column))
                {
                    e.Cancel = true;
                }
                else if (column.ColumnEdit is RepositoryItemComboBox || column.ColumnEdit is RepositoryItemDateEdit)
                {
                    e.Cancel = true;
                    int row = e.RowIndex;
                    int index = e.ColumnIndex;
                    grid.BeginInvoke((Action)(() => ShowOverlay(row, column, index)));
                }
            };
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                GridColumn column = ColumnAt(e.ColumnIndex);
                if (!(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                {
                    grid.BeginEdit(true);
                }
                else if (CanEdit(column))
                {
                    Toggle(e.RowIndex, column);
                }
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.RowIndex, column));
            };
            grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || RowStyle == null)
                {
                    return;
                }
                RowStyleEventArgs args = new RowStyleEventArgs(e.RowIndex);
                RowStyle(this, args);
                if (!args.Appearance.ForeColor.IsEmpty)
                {
                    e.CellStyle.ForeColor = args.Appearance.ForeColor;
                }
                if (!args.Appearance.BackColor.IsEmpty)
                {
                    e.CellStyle.BackColor = args.Appearance.BackColor;
                }
            };
            grid.CellPainting += OnCellPainting;
            grid.Scroll += (s, e) => CloseOverlay(true);
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex < 0 && CustomDrawRowIndicator != null)
            {
                RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
                CustomDrawRowIndicator(this, args);
                if (args.Info.DisplayText != null)
                {
                    e.PaintBackground(e.ClipBounds, false);
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    using (Brush brush = new SolidBrush(grid.RowHeadersDefaultCellStyle.ForeColor))
                    {
                        e.Graphics.DrawString(args.Info.DisplayText, grid.Font, brush, e.CellBounds, format);
                    }
                    e.Handled = true;
                }
            }
            else if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
            {
                ColumnHeaderCustomDrawEventArgs args = new ColumnHeaderCustomDrawEventArgs(ColumnAt(e.ColumnIndex), e.Graphics, e.CellBounds);
                args.Painter.Paint = info => e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                CustomDrawColumnHeader(this, args);
                e.Handled = args.Handled;
            }
        }

        /// <summary>Flips a check-box cell. The new value is posted after EditValueChanged, whose handler may post it itself.</summary>
        void Toggle(int row, GridColumn column)
        {
            pending = Tuple.Create(row, column, (object)!true.Equals(GetRowCellValue(row, column)));
            column.ColumnEdit?.RaiseEditValueChanged(column.ColumnEdit);
            PostEditor();
        }

        /// <summary>Writes a value the user entered; text that does not convert to the property's type is dropped.</summary>
        void Commit(int row, GridColumn column, object value)
        {
            PropertyInfo property = PropertyOf(column);
            object converted;
            try
            {
                converted = property == null ? value : ConvertTo(value, property.PropertyType);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                grid.InvalidateRow(row);
                return;
            }
            if (!Equals(converted, GetRowCellValue(row, column)))
            {
                SetRowCellValue(row, column.FieldName, converted);
            }
        }

        /// <summary>Opens a ComboBoxEdit or DateEdit over the cell for a combo-box or date column.</summary>
        void ShowOverlay(int row, GridColumn column, int columnIndex)
        {
            CloseOverlay(true);
            if (row >= grid.RowCount || columnIndex >= grid.Columns.Count)
            {
                return;
            }
            object start = GetRowCellValue(row, column);
            RepositoryItemComboBox combo = column.ColumnEdit as RepositoryItemComboBox;
            BaseEdit editor;
            bool dropped = false;
            if (combo != null)
            {
                ComboBoxEdit box = new ComboBoxEdit();
                box.Properties.TextEditStyle = combo.TextEditStyle;
                box.Properties.Items.AddRange(combo.Items);
                string text = start == null ? "" : start.ToString();
                box.EditValue = combo.Items.FirstOrDefault(i => i != null && i.ToString() == text) ?? text;
                box.SelectedIndexChanged += (s, e) =>
                {
                    combo.RaiseSelectedIndexChanged(box);
                    CloseOverlay(true);
                };
                editor = box;
            }
            else
            {
                DateEdit date = new DateEdit();
                date.Properties.DisplayFormat.FormatString = ((RepositoryItemDateEdit)column.ColumnEdit).DisplayFormat.FormatString;
                date.Properties.EndInit();
                DateTime value;
                date.DateTime = start is DateTime ? (DateTime)start : DateTime.TryParse(Convert.ToString(start), out value) ? value : DateTime.Now;
                // While the calendar is open the picker loses focus, which must not close it.
                DateTimePicker picker = (DateTimePicker)date.Inner;
                picker.DropDown += (s, e) => dropped = true;
                picker.CloseUp += (s, e) => dropped = false;
                picker.ValueChanged += (s, e) => PostEditor();
                editor = date;
            }
            overlay = editor;
            overlayRow = row;
            overlayColumn = column;
            overlayStart = editor.EditValue;
            editor.Inner.Leave += (s, e) =>
            {
                if (!dropped)
                {
                    CloseOverlay(true);
                }
            };
            editor.Bounds = grid.GetCellDisplayRectangle(columnIndex, row, false);
            grid.Controls.Add(editor);
            editor.Focus();
        }

        void CloseOverlay(bool commit)
        {
            BaseEdit editor = overlay;
            if (editor == null)
            {
                return;
            }
            if (commit)
            {
                PostEditor();
            }
            overlay = null;
            grid.BeginInvoke((Action)(() =>
            {
                grid.Controls.Remove(editor);
                editor.Dispose();
            }));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }
}
