// Stands in for the Janus Windows Forms controls: the grid of namespace Janus.Windows.GridEX, on a
// read-only DataGridView with whole-row selection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum TriState
    {
        Default,
        True
    }

    public enum ConditionOperator
    {
        Equal
    }

    /// <summary>
    /// Data grid. Its layout (RootTable) is made by RetrieveStructure and kept across later
    /// SetDataBinding calls that bind data with the same columns.
    /// </summary>
    public class GridEX : DataGridView
    {
        private Font boldFont;

        public GridEX()
        {
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Layout of the grid; null until RetrieveStructure.
        /// </summary>
        public GridEXTable RootTable { get; private set; }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataSource = null;
            DataMember = dataMember;
            DataSource = dataSource;
            ApplyLayout();
        }

        /// <summary>
        /// Makes the RootTable with one column per field of the bound data.
        /// </summary>
        public void RetrieveStructure()
        {
            RootTable = new GridEXTable();
            IListSource source = DataSource as IListSource;
            ITypedList list = (source != null ? source.GetList() : DataSource) as ITypedList;
            PropertyDescriptorCollection fields = list == null ? new PropertyDescriptorCollection(null) : list.GetItemProperties(null);
            if (list != null && !string.IsNullOrEmpty(DataMember))
            {
                fields = list.GetItemProperties(new[] { fields[DataMember] });
            }
            foreach (PropertyDescriptor field in fields)
            {
                RootTable.Columns.Add(new GridEXColumn(this, field.Name));
            }
            ApplyLayout();
        }

        /// <summary>
        /// The current row, or null when there is none.
        /// </summary>
        public GridEXRow GetRow()
        {
            return CurrentRow == null ? null : new GridEXRow(this, CurrentRow);
        }

        // Gives the grid's columns the captions, visibility and formats of the RootTable.
        internal void ApplyLayout()
        {
            if (RootTable == null)
            {
                return;
            }
            foreach (DataGridViewColumn gridColumn in Columns)
            {
                if (RootTable.Columns.Contains(gridColumn.DataPropertyName))
                {
                    GridEXColumn column = RootTable.Columns[gridColumn.DataPropertyName];
                    gridColumn.HeaderText = column.Caption;
                    gridColumn.Visible = column.Visible;
                    gridColumn.DefaultCellStyle.Format = column.FormatString;
                }
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            ApplyLayout();
            base.OnDataBindingComplete(e);
        }

        // Rows that meet a format condition are drawn in bold; evaluated before each row is painted,
        // so the style follows a changed value. The row's own style is set, since Mono paints the
        // cells from it and not from the style of the CellFormatting event.
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            if (RootTable != null && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
            {
                DataGridViewRow gridRow = Rows[e.RowIndex];
                GridEXRow row = new GridEXRow(this, gridRow);
                bool bold = false;
                foreach (GridEXFormatCondition condition in RootTable.FormatConditions)
                {
                    bold |= condition.FormatStyle.FontBold == TriState.True && condition.Matches(row.Cells[condition.Column.Key].Value);
                }
                if (bold && boldFont == null)
                {
                    boldFont = new Font(Font, FontStyle.Bold);
                }
                Font font = bold ? boldFont : null;
                if (gridRow.DefaultCellStyle.Font != font)
                {
                    gridRow.DefaultCellStyle.Font = font;
                }
            }
            base.OnRowPrePaint(e);
        }
    }

    /// <summary>
    /// Layout of the grid's data: its columns and format conditions.
    /// </summary>
    public class GridEXTable
    {
        public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();

        public List<GridEXFormatCondition> FormatConditions { get; } = new List<GridEXFormatCondition>();
    }

    public class GridEXColumnCollection : KeyedCollection<string, GridEXColumn>
    {
        protected override string GetKeyForItem(GridEXColumn item)
        {
            return item.Key;
        }
    }

    /// <summary>
    /// A column of the layout, named by the field it shows.
    /// </summary>
    public class GridEXColumn
    {
        private readonly GridEX grid;
        private string caption;
        private bool visible = true;
        private string formatString = "";

        internal GridEXColumn(GridEX grid, string key)
        {
            this.grid = grid;
            Key = key;
            caption = key;
        }

        public string Key { get; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; grid.ApplyLayout(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; grid.ApplyLayout(); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; grid.ApplyLayout(); }
        }
    }

    public class GridEXFormatStyle
    {
        public TriState FontBold { get; set; }
    }

    /// <summary>
    /// Gives rows whose value in Column meets the condition the FormatStyle.
    /// </summary>
    public class GridEXFormatCondition
    {
        public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column;
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public GridEXColumn Column { get; }

        public ConditionOperator ConditionOperator { get; }

        public object Value1 { get; }

        public GridEXFormatStyle FormatStyle { get; } = new GridEXFormatStyle();

        // Equal also matches a value stored as text, e.g. "False" for false.
        internal bool Matches(object value)
        {
            return Equals(value, Value1)
                || string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), Convert.ToString(Value1, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A row of the grid and the data item it shows.
    /// </summary>
    public class GridEXRow
    {
        private readonly GridEX grid;
        private readonly DataGridViewRow row;

        internal GridEXRow(GridEX grid, DataGridViewRow row)
        {
            this.grid = grid;
            this.row = row;
            Cells = new GridEXCellCollection(row);
        }

        public GridEXCellCollection Cells { get; }

        /// <summary>
        /// The bound data item of the row (a DataRowView for a DataTable).
        /// </summary>
        public object DataRow
        {
            get { return row.DataBoundItem; }
        }

        public void BeginEdit()
        {
            (row.DataBoundItem as IEditableObject)?.BeginEdit();
        }

        public void EndEdit()
        {
            (row.DataBoundItem as IEditableObject)?.EndEdit();
            grid.InvalidateRow(row.Index);
        }
    }

    public class GridEXCellCollection
    {
        private readonly DataGridViewRow row;

        internal GridEXCellCollection(DataGridViewRow row)
        {
            this.row = row;
        }

        public GridEXCell this[string key]
        {
            get { return new GridEXCell(row, key); }
        }
    }

    /// <summary>
    /// A field of a row; its Value is read from and written to the bound data item.
    /// </summary>
    public class GridEXCell
    {
        private readonly DataGridViewRow row;
        private readonly string key;

        internal GridEXCell(DataGridViewRow row, string key)
        {
            this.row = row;
            this.key = key;
        }

        public object Value
        {
            get
            {
                PropertyDescriptor field = Field();
                return field != null ? field.GetValue(row.DataBoundItem) : row.Cells[key].Value;
            }
            set
            {
                PropertyDescriptor field = Field();
                if (field != null)
                {
                    field.SetValue(row.DataBoundItem, value);
                }
                else
                {
                    row.Cells[key].Value = value;
                }
            }
        }

        private PropertyDescriptor Field()
        {
            return row.DataBoundItem == null ? null : TypeDescriptor.GetProperties(row.DataBoundItem)[key];
        }
    }
}
