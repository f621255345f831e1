/*
 * Stand-in for the framework's Windows Forms controls (Torderel.Framework.Windows.Forms, .Windows.Controls and
 * .ExtenderProviders), built on Windows Forms: captioned text box, combo box and label, help and drop-down
 * buttons, a deck workspace, the window description of a smart part, a marker provider (notes as tool tips,
 * mandatory fields marked), and the list browser: a search area above an extended grid. The grid shows the
 * browsable properties of its rows (headed by their display names), an optional check-box column, groups
 * under a header row made from a description mask, column sorting, a prompt when it has no rows, and it saves
 * and loads its layout as grid settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>How the workspace shows a smart part in a window of its own.</summary>
    public class WindowSmartPartInfo : ISmartPartInfo
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public bool AllowClose { get; set; } = true;

        public bool MaximizeBox { get; set; } = true;

        public bool MinimizeBox { get; set; } = true;

        public Size MinimumSize { get; set; }

        public Size Size { get; set; }

        public Size MaximumSize { get; set; }

        public bool Modal { get; set; }

        public bool ShowIcon { get; set; } = true;

        public bool ShowInTaskbar { get; set; } = true;

        public FormStartPosition StartPosition { get; set; } = FormStartPosition.CenterScreen;

        public FormBorderStyle BorderStyle { get; set; } = FormBorderStyle.Sizable;

        public bool HelpButton { get; set; }

        public IButtonControl AcceptButton { get; set; }

        public IButtonControl CancelButton { get; set; }
    }

    /// <summary>A panel that shows one smart part at a time.</summary>
    public class DeckWorkspace : Panel
    {
        public WorkItem WorkItem { get; set; }

        public IWorkspaceManager WorkspaceManager { get; set; }

        public void Show(object smartPart)
        {
            var control = (Control)smartPart;
            if (!this.Controls.Contains(control))
            {
                control.Dock = DockStyle.Fill;
                this.Controls.Add(control);
            }

            control.BringToFront();
            control.Visible = true;
        }
    }
}

namespace Torderel.Framework.Windows.Controls
{
    public enum CaptionAlignment
    {
        TopLeft,
        MiddleLeft,
    }

    public enum NullConversionType
    {
        None,
        Text,
    }

    public enum NullTextStyleType
    {
        Default,
        Italic,
    }

    public enum DataSourceChangedOptions
    {
        Reset,
        KeepSortingAndGroups,
    }

    public enum PromptTypes
    {
        NoData,
    }

    /// <summary>A caption beside or above an inner control (above when CaptionAlign is TopLeft or the control is high enough for two lines).</summary>
    public abstract class CaptionedControl<TInner> : UserControl
        where TInner : Control, new()
    {
        private readonly Label caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        private int captionWidth = 80;
        private CaptionAlignment captionAlign = CaptionAlignment.MiddleLeft;

        protected CaptionedControl()
        {
            this.Inner = new TInner();
            this.Controls.Add(this.Inner);
            this.Controls.Add(this.caption);
            this.Inner.TextChanged += (sender, e) => this.OnTextChanged(e);
        }

        protected TInner Inner { get; }

        public string Caption
        {
            get => this.caption.Text;
            set
            {
                this.caption.Text = value;
                this.PerformLayout();
            }
        }

        public int CaptionWidth
        {
            get => this.captionWidth;
            set
            {
                this.captionWidth = value;
                this.PerformLayout();
            }
        }

        public CaptionAlignment CaptionAlign
        {
            get => this.captionAlign;
            set
            {
                this.captionAlign = value;
                this.PerformLayout();
            }
        }

        public int CaptionPaddingX { get; set; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var hasCaption = !string.IsNullOrEmpty(this.caption.Text);
            this.caption.Visible = hasCaption;
            if (!hasCaption)
            {
                this.Inner.SetBounds(0, 0, this.Width, this.Height);
            }
            else if (this.captionAlign == CaptionAlignment.TopLeft || this.Height >= 2 * this.Inner.PreferredSize.Height)
            {
                this.caption.SetBounds(this.CaptionPaddingX, 0, this.Width - this.CaptionPaddingX, this.Height - this.Inner.Height);
                this.Inner.SetBounds(0, this.Height - this.Inner.Height, this.Width, this.Inner.Height);
            }
            else
            {
                this.caption.SetBounds(this.CaptionPaddingX, 0, this.captionWidth, this.Height);
                this.Inner.SetBounds(this.captionWidth + this.CaptionPaddingX, 0, Math.Max(0, this.Width - this.captionWidth - this.CaptionPaddingX), this.Height);
            }
        }
    }

    /// <summary>A text box with a caption; while it is empty it shows NullValueText in grey.</summary>
    public class ExtendedTextBox : CaptionedControl<TextBox>
    {
        private readonly Label nullText = new Label { ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window, AutoSize = false };

        public ExtendedTextBox()
        {
            this.Inner.Controls.Add(this.nullText);
            this.nullText.Dock = DockStyle.Fill;
            this.nullText.Click += (sender, e) => this.Inner.Focus();
            this.Inner.TextChanged += (sender, e) => this.nullText.Visible = this.Inner.TextLength == 0;
        }

        [Bindable(true)]
        public override string Text
        {
            get => this.Inner.Text;
            set => this.Inner.Text = value ?? string.Empty;
        }

        public bool ReadOnly
        {
            get => this.Inner.ReadOnly;
            set => this.Inner.ReadOnly = value;
        }

        public NullConversionType NullConversion { get; set; }

        public NullTextStyleType NullTextStyle { get; set; }

        public string NullValueText
        {
            get => this.nullText.Text;
            set
            {
                this.nullText.Text = value;
                this.nullText.Font = new Font(this.Font, this.NullTextStyle == NullTextStyleType.Italic ? FontStyle.Italic : FontStyle.Regular);
            }
        }
    }

    /// <summary>A combo box with a caption.</summary>
    public class ExtendedComboBox : CaptionedControl<ComboBox>
    {
        public enum ExtendedComboBoxStyle
        {
            DropDown,
            DropDownList,
        }

        public ExtendedComboBoxStyle DropDownStyle
        {
            get => this.Inner.DropDownStyle == ComboBoxStyle.DropDownList ? ExtendedComboBoxStyle.DropDownList : ExtendedComboBoxStyle.DropDown;
            set => this.Inner.DropDownStyle = value == ExtendedComboBoxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public string DisplayMember
        {
            get => this.Inner.DisplayMember;
            set => this.Inner.DisplayMember = value;
        }

        public object DataSource
        {
            get => this.Inner.DataSource;
            set => this.Inner.DataSource = value is IList || value == null ? value : ((IEnumerable)value).Cast<object>().ToList();
        }

        public object SelectedItem
        {
            get => this.Inner.SelectedItem;
            set => this.Inner.SelectedItem = value;
        }

        public override string Text
        {
            get => this.Inner.Text;
            set => this.Inner.Text = value;
        }

        public ComboBox.ObjectCollection Items => this.Inner.Items;
    }

    public class ExtendedLabel : Label
    {
        public string Caption
        {
            get => this.Text;
            set => this.Text = value;
        }

        public CaptionAlignment CaptionAlign
        {
            get => this.TextAlign == ContentAlignment.TopLeft ? CaptionAlignment.TopLeft : CaptionAlignment.MiddleLeft;
            set => this.TextAlign = value == CaptionAlignment.TopLeft ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
        }

        public int CaptionWidth { get; set; }
    }

    /// <summary>A button that opens the help of its help keyword when it has a help manager.</summary>
    public class HelpButton : Button
    {
        public IHelpManager HelpManager { get; set; }

        public string HelpKeyword { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.HelpManager != null && this.HelpKeyword != null)
            {
                this.HelpManager.ShowHelp(this.HelpKeyword);
            }
        }
    }

    /// <summary>A button that drops down its menu.</summary>
    public class ExtendedDropDownButton : Button
    {
        public ContextMenuStrip DropDownMenu { get; } = new ContextMenuStrip();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.DropDownMenu.Show(this, new Point(0, this.Height));
        }
    }

    public class ExtendedCheckBox : CheckBox
    {
    }

    public class GridColumnSettings
    {
        public string Key { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; }

        public int DisplayIndex { get; set; }
    }

    /// <summary>The layout of a grid: its columns and the columns it groups by.</summary>
    public class GridSettings : ISettings
    {
        public List<GridColumnSettings> Columns { get; set; } = new List<GridColumnSettings>();

        public List<string> GroupByColumns { get; set; } = new List<string>();

        [XmlIgnore]
        public bool IsDirty { get; set; }

        public void PrepareSaving()
        {
        }
    }

    /// <summary>The rows whose check box is checked.</summary>
    public class CheckedData
    {
        internal CheckedData(IEnumerable<CheckedRow> rows)
        {
            this.Rows = rows.ToList();
        }

        public IList<CheckedRow> Rows { get; }
    }

    public class CheckedRow
    {
        internal CheckedRow(object bindedObject)
        {
            this.BindedObject = bindedObject;
        }

        public object BindedObject { get; }
    }

    public class ExtendedGrid : DataGridView
    {
        private const string CheckColumnName = "__Checked";
        private readonly HashSet<object> checkedItems = new HashSet<object>();
        private readonly Label prompt = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill, Visible = false };
        private List<object> items = new List<object>();
        private List<string> groupByColumns = new List<string>();
        private Type rowType;
        private bool showCheckBoxColumn;
        private bool grouped = true;
        private string sortColumn;
        private bool sortDescending;

        public ExtendedGrid()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.prompt);
            this.CellContentClick += this.OnCellContentClick;
            this.ColumnHeaderMouseClick += this.OnColumnHeaderMouseClick;
        }

        public event EventHandler CheckBoxColumnCellsUpdated;

        public bool ShowCheckBoxColumn
        {
            get => this.showCheckBoxColumn;
            set
            {
                if (this.showCheckBoxColumn != value)
                {
                    this.showCheckBoxColumn = value;
                    this.Rebuild();
                }
            }
        }

        public DataSourceChangedOptions DataSourceChangedOption { get; set; }

        /// <summary>The text of a group's header row; {0} is the group's value (several group columns give {0}, {1} ...).</summary>
        public string DescriptionMask { get; set; }

        public bool ShowNoDataPrompt { get; set; }

        public string NoDataPrompt { get; set; }

        public UIWorkItem OwnerWorkItem { get; set; }

        public string Key { get; set; }

        public string DefaultSettingsContextKey { get; set; }

        /// <summary>Whether the rows are grouped by the group columns.</summary>
        public bool Grouped
        {
            get => this.grouped;
            set
            {
                this.grouped = value;
                this.Rebuild();
            }
        }

        public CheckedData CheckedData => new CheckedData(this.items.Where(this.checkedItems.Contains).Select(i => new CheckedRow(i)));

        /// <summary>Shows the rows; unless the option keeps them, the checks, sorting and groups of the former rows are dropped.</summary>
        public void SetRows(IEnumerable rows, Type type)
        {
            this.items = rows?.Cast<object>().ToList() ?? new List<object>();
            this.rowType = type ?? this.items.FirstOrDefault()?.GetType();
            this.checkedItems.IntersectWith(this.items);
            if (this.DataSourceChangedOption != DataSourceChangedOptions.KeepSortingAndGroups)
            {
                this.checkedItems.Clear();
                this.sortColumn = null;
            }

            this.Rebuild();
        }

        public void AddGroupByColumns(int band, IEnumerable<string> columnKeys)
        {
            this.groupByColumns.AddRange(columnKeys.Where(k => !this.groupByColumns.Contains(k)));
            this.Rebuild();
        }

        public DataGridViewColumn GetColumn(int band, string key)
        {
            return this.Columns.Contains(key) ? this.Columns[key] : null;
        }

        public void HidePrompt()
        {
            this.prompt.Visible = false;
        }

        public void ShowPrompt(PromptTypes promptType, string text)
        {
            this.prompt.Text = text;
            this.prompt.Visible = true;
            this.prompt.BringToFront();
        }

        /// <summary>Shows the no-data prompt while the grid has no rows and the prompt is wanted.</summary>
        public void RefreshNoDataPrompt()
        {
            if (this.ShowNoDataPrompt && this.items.Count == 0)
            {
                this.ShowPrompt(PromptTypes.NoData, this.NoDataPrompt);
            }
            else
            {
                this.HidePrompt();
            }
        }

        public void LoadSettings(ExtendedGrid grid, GridSettings settings)
        {
            grid.groupByColumns = settings.GroupByColumns.ToList();
            grid.Rebuild();
            foreach (var column in settings.Columns.Where(c => grid.Columns.Contains(c.Key)))
            {
                grid.Columns[column.Key].Width = column.Width;
                grid.Columns[column.Key].Visible = column.Visible;
                grid.Columns[column.Key].DisplayIndex = Math.Min(column.DisplayIndex, grid.Columns.Count - 1);
            }
        }

        public object SaveSettings(ExtendedGrid grid)
        {
            return new GridSettings
            {
                Columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Name != CheckColumnName)
                              .Select(c => new GridColumnSettings { Key = c.Name, Width = c.Width, Visible = c.Visible, DisplayIndex = c.DisplayIndex }).ToList(),
                GroupByColumns = grid.groupByColumns.ToList(),
            };
        }

        private PropertyDescriptor[] Properties()
        {
            return this.rowType == null
                       ? new PropertyDescriptor[0]
                       : TypeDescriptor.GetProperties(this.rowType).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).ToArray();
        }

        /// <summary>Makes the columns (kept when they exist, so their layout stays) and the rows: per group a header row, then its rows.</summary>
        private void Rebuild()
        {
            var properties = this.Properties();
            if (this.showCheckBoxColumn && !this.Columns.Contains(CheckColumnName))
            {
                this.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = CheckColumnName, HeaderText = string.Empty, Width = 24 });
            }
            else if (!this.showCheckBoxColumn && this.Columns.Contains(CheckColumnName))
            {
                this.Columns.Remove(CheckColumnName);
            }

            foreach (var property in properties.Where(p => !this.Columns.Contains(p.Name)))
            {
                this.Columns.Add(new DataGridViewTextBoxColumn { Name = property.Name, HeaderText = property.DisplayName, ReadOnly = true, SortMode = DataGridViewColumnSortMode.Programmatic });
            }

            this.Rows.Clear();
            var groupProperties = this.grouped ? this.groupByColumns.Select(k => properties.FirstOrDefault(p => p.Name == k)).Where(p => p != null).ToArray() : new PropertyDescriptor[0];
            IEnumerable<object> ordered = this.items;
            var sortProperty = properties.FirstOrDefault(p => p.Name == this.sortColumn);
            if (sortProperty != null)
            {
                ordered = this.sortDescending ? ordered.OrderByDescending(sortProperty.GetValue) : ordered.OrderBy(sortProperty.GetValue);
            }

            foreach (var group in ordered.GroupBy(i => string.Join("\u0001", groupProperties.Select(p => Convert.ToString(p.GetValue(i), CultureInfo.CurrentCulture)))))
            {
                if (groupProperties.Length > 0)
                {
                    var header = this.Rows[this.Rows.Add()];
                    var values = groupProperties.Select(p => p.GetValue(group.First())).ToArray();
                    var headerCell = header.Cells[this.showCheckBoxColumn ? 1 : 0];
                    headerCell.Value = string.Format(CultureInfo.CurrentCulture, this.DescriptionMask ?? "{0}", values);
                    headerCell.OwningColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    header.ReadOnly = true;
                    header.DefaultCellStyle.Font = new Font(this.Font, FontStyle.Bold);
                }

                foreach (var item in group)
                {
                    var row = this.Rows[this.Rows.Add()];
                    row.Tag = item;
                    foreach (var property in properties)
                    {
                        row.Cells[property.Name].Value = property.GetValue(item);
                    }

                    if (this.showCheckBoxColumn)
                    {
                        row.Cells[CheckColumnName].Value = this.checkedItems.Contains(item);
                    }
                }
            }

            this.RefreshNoDataPrompt();
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !this.showCheckBoxColumn || this.Columns[e.ColumnIndex].Name != CheckColumnName || this.Rows[e.RowIndex].Tag == null)
            {
                return;
            }

            this.SetChecked(this.Rows[e.RowIndex].Tag, !this.checkedItems.Contains(this.Rows[e.RowIndex].Tag));
        }

        /// <summary>Checks or unchecks the row of an item, as a click on its check box does.</summary>
        public void SetChecked(object item, bool isChecked)
        {
            if (isChecked)
            {
                this.checkedItems.Add(item);
            }
            else
            {
                this.checkedItems.Remove(item);
            }

            foreach (var row in this.Rows.Cast<DataGridViewRow>().Where(r => ReferenceEquals(r.Tag, item)))
            {
                row.Cells[CheckColumnName].Value = isChecked;
            }

            this.CheckBoxColumnCellsUpdated?.Invoke(this, EventArgs.Empty);
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var name = this.Columns[e.ColumnIndex].Name;
            if (name == CheckColumnName)
            {
                return;
            }

            this.sortDescending = this.sortColumn == name && !this.sortDescending;
            this.sortColumn = name;
            this.Rebuild();
        }
    }

    /// <summary>The search area of a list browser: search type menu, search text, search button and the switches for
    /// grouping and for the extended search (all columns instead of the search columns).</summary>
    public class GridSearchSmartPart : UserControl, IWindow
    {
        public GridSearchSmartPart()
        {
            this.Height = 28;
            this.DropDownButton = new ExtendedDropDownButton { Text = "▾", Width = 24, Location = new Point(0, 2) };
            this.SearchBox = new ExtendedComboBox { Name = "comboBoxSearch", DropDownStyle = ExtendedComboBox.ExtendedComboBoxStyle.DropDown, Location = new Point(26, 2), Size = new Size(220, 23) };
            this.SearchButton = new Button { Name = "btnSearch", Text = "Suchen", Location = new Point(250, 2), Size = new Size(70, 23) };
            this.GroupBox = new ExtendedCheckBox { Name = "chkGroupBox", Text = "Gruppieren", Checked = true, Location = new Point(330, 4), AutoSize = true };
            this.ExtendedSearch = new ExtendedCheckBox { Name = "chkExtendedSearch", Text = "Erweiterte Suche", Location = new Point(430, 4), AutoSize = true };
            foreach (SearchTypes searchType in Enum.GetValues(typeof(SearchTypes)))
            {
                this.DropDownButton.DropDownMenu.Items.Add(searchType.ToString(), null, (sender, e) => this.DefaultSearchType = searchType);
            }

            this.Controls.AddRange(new Control[] { this.DropDownButton, this.SearchBox, this.SearchButton, this.GroupBox, this.ExtendedSearch });
        }

        public ExtendedDropDownButton DropDownButton { get; }

        public ExtendedComboBox SearchBox { get; }

        public Button SearchButton { get; }

        public ExtendedCheckBox GroupBox { get; }

        public ExtendedCheckBox ExtendedSearch { get; }

        /// <summary>When set, a search selects the first row that matches instead of filtering the rows.</summary>
        public bool IsGotoSearchEnabled { get; set; }

        public SearchTypes DefaultSearchType { get; set; }

        public SearchBehavior SearchBehavior { get; set; }

        public object PlatformObject => this;
    }

    public class ListBrowserSmartPart : UserControl, IListBrowserSmartPart
    {
        private readonly ExtendedGrid grid = new ExtendedGrid { Dock = DockStyle.Fill };
        private readonly GridSearchSmartPart search = new GridSearchSmartPart { Dock = DockStyle.Top };
        private readonly LinkLabel addNewLink = new LinkLabel { Dock = DockStyle.Bottom, Visible = false };
        private IEnumerable<string> searchColumnKeys = new string[0];
        private object dataSource;

        public ListBrowserSmartPart()
        {
            this.Controls.Add(this.grid);
            this.Controls.Add(this.search);
            this.Controls.Add(this.addNewLink);
            this.search.SearchButton.Click += (sender, e) => this.ApplySearch();
            this.search.GroupBox.CheckedChanged += (sender, e) => this.grid.Grouped = this.search.GroupBox.Checked;
        }

        public object DataSource
        {
            get => this.dataSource;
            set
            {
                this.dataSource = value;
                this.ApplySearch();
            }
        }

        public ListBrowserViewStyle ViewStyle { get; set; }

        public string InitialSearchText { get; set; }

        public bool AllowComplexSearch
        {
            get => this.search.ExtendedSearch.Enabled;
            set => this.search.ExtendedSearch.Enabled = value;
        }

        public bool ShowCheckBoxColumn
        {
            get => this.grid.ShowCheckBoxColumn;
            set => this.grid.ShowCheckBoxColumn = value;
        }

        public string FormattedSearchPrompt
        {
            get => this.search.SearchBox.Caption;
            set => this.search.SearchBox.Caption = value;
        }

        public bool IsSearchVisible
        {
            get => this.search.Visible;
            set => this.search.Visible = value;
        }

        public bool AddNewLinkEnabled
        {
            get => this.addNewLink.Visible;
            set => this.addNewLink.Visible = value;
        }

        public string AddNewLinkCaption
        {
            get => this.addNewLink.Text;
            set => this.addNewLink.Text = value;
        }

        public GridSearchSmartPart GridSearchSmartPart => this.search;

        public object PlatformGrid => this.grid;

        public void SetSearchColumnKeys(IEnumerable<string> columnKeys)
        {
            this.searchColumnKeys = columnKeys.ToList();
        }

        public void ResetSearch()
        {
            this.search.SearchBox.Text = this.InitialSearchText ?? string.Empty;
            this.ApplySearch();
        }

        /// <summary>Shows the rows whose search columns (all columns in the extended search) contain or start with the
        /// search text; a goto search shows all rows and selects the first match.</summary>
        private void ApplySearch()
        {
            var rows = (this.dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            var elementType = this.dataSource?.GetType().GetInterfaces().Concat(new[] { this.dataSource.GetType() })
                                  .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            var text = this.search.Visible ? this.search.SearchBox.Text : string.Empty;
            Func<object, bool> matches = row => true;
            if (!string.IsNullOrEmpty(text) && elementType != null)
            {
                var properties = TypeDescriptor.GetProperties(elementType).Cast<PropertyDescriptor>()
                                               .Where(p => p.IsBrowsable && (this.search.ExtendedSearch.Checked || this.searchColumnKeys.Contains(p.Name))).ToList();
                matches = row => properties.Any(p =>
                {
                    var value = Convert.ToString(p.GetValue(row), CultureInfo.CurrentCulture) ?? string.Empty;
                    return this.search.DefaultSearchType == SearchTypes.StartsWith
                               ? value.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                               : value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
                });
            }

            if (this.search.IsGotoSearchEnabled)
            {
                this.grid.SetRows(rows, elementType);
                var first = this.grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag != null && matches(r.Tag));
                if (first != null)
                {
                    first.Selected = true;
                }
            }
            else
            {
                this.grid.SetRows(rows.Where(matches).ToList(), elementType);
            }
        }
    }
}

namespace Torderel.Framework.Windows.Controls.ExtenderProviders
{
    /// <summary>Shows the notes of controls as tool tips and marks mandatory controls with the note colour.</summary>
    public class MarkerProvider : Component, ISupportInitialize
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> noteLinks = new Dictionary<Control, string>();
        private readonly HashSet<Control> mandatory = new HashSet<Control>();

        public Color LegacyFieldColor { get; set; }

        public Color NoteFieldColor { get; set; }

        public void SetNoteText(Control control, string text)
        {
            this.toolTip.SetToolTip(control, text);
        }

        public void SetNoteLinkText(Control control, string text)
        {
            this.noteLinks[control] = text;
        }

        public void SetMandatory(Control control, bool isMandatory)
        {
            if (isMandatory)
            {
                this.mandatory.Add(control);
            }
            else
            {
                this.mandatory.Remove(control);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (var control in this.mandatory)
            {
                control.ForeColor = this.NoteFieldColor;
            }
        }
    }
}
