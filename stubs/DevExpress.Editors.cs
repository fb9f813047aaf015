// Stand-in for DevExpress (Utils, XtraEditors, DXErrorProvider, LookAndFeel, Skins): plain
// WinForms controls with only the members this program uses. Not DevExpress's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>
    /// The Use flags are only stored in this stub, and colours and fonts are applied to the control
    /// as soon as they are set. DevExpress, by contrast, applies an appearance setting only while
    /// its Use flag is on.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Kept only: labels here wrap and align as WinForms lays them out.</summary>
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font applied to the control that owns them.</summary>
    public class AppearanceObject
    {
        private readonly Control _control;
        private Color _backColor, _foreColor;
        private Font _font;

        public AppearanceObject(Control control)
        {
            _control = control;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor
        {
            get => _backColor;
            set
            {
                _backColor = value;
                // Editors such as a text box take no transparent background; they keep their own.
                if (value.A == 255 || !(_control is TextBoxBase || _control is ListBox)) _control.BackColor = value;
            }
        }

        public Color ForeColor { get => _foreColor; set => _control.ForeColor = _foreColor = value; }
        public Font Font { get => _font; set => _control.Font = _font = value; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Simple, Numeric }

    /// <summary>
    /// EditMask and MaskType are only stored in this stub, so no mask limits or formats what the
    /// text box accepts. DevExpress editors enforce the mask while the user types.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; those WinForms has are applied to it.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        protected readonly Control Owner;
        private BorderStyles _borderStyle;
        private bool _readOnly;

        public RepositoryItem(Control owner)
        {
            Owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }

        public BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                if (Owner is TextBox text && value == BorderStyles.NoBorder) text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set { _readOnly = value; if (Owner is TextBox text) text.ReadOnly = value; }
        }

        /// <summary>
        /// Begin and end of initialization do nothing in this stub, so each setting takes effect at
        /// once. DevExpress holds back change handling until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit(TextBox owner) : base(owner) { }
        private TextBox Text => (TextBox)Owner;
        public char PasswordChar { get => Text.PasswordChar; set => Text.PasswordChar = value; }
        public int MaxLength { get => Text.MaxLength; set => Text.MaxLength = value; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit(CheckBox owner) : base(owner) { }
        public string Caption { get => Owner.Text; set => Owner.Text = value; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public RepositoryItemPictureEdit(Control owner) : base(owner) { }
        /// <summary>
        /// The camera menu and zoom settings are only stored, so the PictureBox offers no context
        /// menu or wheel zoom. DevExpress's picture editor has both.
        /// </summary>
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public RepositoryItemProgressBar(Control owner) : base(owner) { }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int _columns = 1;
        public RepositoryItemRadioGroup(RadioGroup owner) : base(owner)
        {
            Items = new RadioGroupItemCollection(owner);
        }
        public int Columns { get => _columns; set { _columns = Math.Max(1, value); ((RadioGroup)Owner).Rebuild(); } }
        public RadioGroupItemCollection Items { get; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, Style3D }
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) : this(value, description, true) { }
        public RadioGroupItem(object value, string description, bool enabled)
        {
            Value = value;
            Description = description;
            Enabled = enabled;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RadioGroup _owner;
        internal RadioGroupItemCollection(RadioGroup owner) { _owner = owner; }

        public new int Add(RadioGroupItem item) { base.Add(item); return Count - 1; }
        public void AddRange(RadioGroupItem[] items) { foreach (var item in items) base.Add(item); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); _owner.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); _owner.Rebuild(); }
    }

    /// <summary>An entry of a CheckedListBoxControl; it shows its value's text.</summary>
    public class CheckedListBoxItem
    {
        private readonly CheckedListBoxControl _owner;
        internal CheckState State;

        internal CheckedListBoxItem(CheckedListBoxControl owner, object value, CheckState state)
        {
            _owner = owner;
            Value = value;
            State = state;
        }

        public object Value { get; }

        public CheckState CheckState
        {
            get => State;
            set => _owner.SetItemCheckState(_owner.GetItems().IndexOf(this), value);
        }

        public override string ToString() => Value?.ToString() ?? string.Empty;
    }

    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
    {
        private readonly CheckedListBoxControl _owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { _owner = owner; }

        private IList<CheckedListBoxItem> Items => _owner.GetItems();

        /// <summary>WinForms' checked list has no disabled items, so every item stays enabled.</summary>
        public int Add(object value, CheckState state, bool enabled) => _owner.AddItem(new CheckedListBoxItem(_owner, value, state));

        public void Clear() => _owner.ClearItems();
        public int Count => Items.Count;
        public CheckedListBoxItem this[int index] => Items[index];
        public IEnumerator<CheckedListBoxItem> GetEnumerator() => Items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>
    /// A plain Form: no skin paints its title bar or client area, unlike DevExpress's XtraForm.
    /// </summary>
    public class XtraForm : Form { }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// Only stored in this stub, so the label draws no border whatever the value, while
        /// DevExpress's LabelControl draws the chosen border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }

        /// <summary>Horizontal grows with the text, Vertical wraps at the width and grows down.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }

        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var height = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (height > 0 && height != Height) Height = height;
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>Shows its value as a link; a click raises OpenLink, then opens the value.</summary>
    public class HyperLinkEdit : TextEdit
    {
        public HyperLinkEdit()
        {
            ReadOnly = true;
            Cursor = Cursors.Hand;
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
        }

        public event OpenLinkEventHandler OpenLink;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var args = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, args);
            if (args.Handled) return;
            try
            {
                Process.Start(args.EditValue?.ToString() ?? string.Empty);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Cannot open link: " + ex.Message);
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
    }

    public class SimpleButton : Button { }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;
        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit(this);
            SizeMode = PictureBoxSizeMode.Zoom;
        }
        public RepositoryItemPictureEdit Properties { get; }
    }

    /// <summary>A 0-100 bar; EditValue moves it.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar(this); }
        public RepositoryItemProgressBar Properties { get; }

        public object EditValue
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value)));
        }
    }

    /// <summary>Radio buttons for Properties.Items; SelectedIndex and EditValue stay in step.</summary>
    public class RadioGroup : Panel
    {
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private int _selectedIndex = -1;
        private object _editValue;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                if (value >= 0) _editValue = Properties.Items[value].Value;
                for (var i = 0; i < _buttons.Count; i++) _buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => _editValue;
            set
            {
                _editValue = value;
                var index = IndexOfValue(value);
                if (index >= 0) SelectedIndex = index;
            }
        }

        private int IndexOfValue(object value)
        {
            for (var i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i].Value, value)) return i;
            return -1;
        }

        internal void Rebuild()
        {
            foreach (var button in _buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            _buttons.Clear();
            var columns = Properties.Columns;
            var rows = Math.Max(1, (Properties.Items.Count + columns - 1) / columns);
            for (var i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var index = i;
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoSize = true };
                button.Location = new Point(4 + i % columns * Math.Max(1, (Width - 8) / columns), 2 + i / columns * Math.Max(20, (Height - 4) / rows));
                button.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) SelectedIndex = index; };
                _buttons.Add(button);
                Controls.Add(button);
            }
            var selected = _selectedIndex < Properties.Items.Count ? _selectedIndex : -1;
            _selectedIndex = -1;
            var byValue = IndexOfValue(_editValue);
            if (byValue >= 0 && (selected < 0 || !Equals(Properties.Items[selected].Value, _editValue))) selected = byValue;
            if (selected >= 0) { _selectedIndex = selected; _buttons[selected].Checked = true; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_buttons.Count > 0) Rebuild();
        }
    }

    /// <summary>A checked list whose ItemCheck is raised with the new state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            Appearance = new AppearanceObject(this);
            Items = new CheckedListBoxItemCollection(this);
            CheckOnClick = true;
        }

        public AppearanceObject Appearance { get; }
        public new CheckedListBoxItemCollection Items { get; }
        public new event Controls.ItemCheckEventHandler ItemCheck;
        public new object SelectedValue => (SelectedItem as CheckedListBoxItem)?.Value;

        /// <summary>WinForms' checked list selects one item at most.</summary>
        public new SelectionMode SelectionMode
        {
            get => base.SelectionMode;
            set => base.SelectionMode = value == SelectionMode.None ? value : SelectionMode.One;
        }

        internal IList<CheckedListBoxItem> GetItems() => base.Items.Cast<CheckedListBoxItem>().ToList();
        private bool _adding;

        /// <summary>An added item takes its state without raising ItemCheck.</summary>
        internal int AddItem(CheckedListBoxItem item)
        {
            _adding = true;
            try
            {
                var index = base.Items.Add(item);
                SetItemCheckState(index, item.State);
                return index;
            }
            finally
            {
                _adding = false;
            }
        }
        internal void ClearItems() => base.Items.Clear();

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            ((CheckedListBoxItem)base.Items[ice.Index]).State = ice.NewValue;
            if (!_adding) ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ValidationMode { Default, Auto, Manual }
    public enum ErrorType { None, Default, Information, Warning, Critical }
    public enum ConditionOperator { None, IsBlank, IsNotBlank }
    public enum CompareControlOperator { None, Equals, NotEquals }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            var blank = string.IsNullOrWhiteSpace(value?.ToString());
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return !blank;
                case ConditionOperator.IsBlank: return blank;
                default: return true;
            }
        }
    }

    public class CompareAgainstControlValidationRule : ValidationRuleBase
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            var same = string.Equals(value?.ToString() ?? string.Empty, Control?.Text ?? string.Empty, StringComparison.Ordinal);
            switch (CompareControlOperator)
            {
                case CompareControlOperator.Equals: return same;
                case CompareControlOperator.NotEquals: return !same;
                default: return true;
            }
        }
    }

    /// <summary>Keeps rules per control; Validate shows the first failing rule's text beside it.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, List<ValidationRuleBase>> _rules = new Dictionary<Control, List<ValidationRuleBase>>();
        private readonly ErrorProvider _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider(IContainer container) { container?.Add(this); }

        /// <summary>
        /// Only stored in this stub, so nothing validates by itself when focus leaves a control.
        /// DevExpress's Auto mode validates then.
        /// </summary>
        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (!_rules.TryGetValue(control, out var rules)) _rules[control] = rules = new List<ValidationRuleBase>();
            rules.Add(rule);
        }

        /// <summary>
        /// Rules are checked against the control's Text, whereas DevExpress rules see the editor's
        /// EditValue. ErrorType is ignored, so every failure shows the ErrorProvider's one default
        /// icon. DevExpress picks the icon by ErrorType.
        /// </summary>
        public bool Validate(Control control)
        {
            if (!_rules.TryGetValue(control, out var rules)) return true;
            var failed = rules.FirstOrDefault(rule => !rule.Validate(control, control.Text));
            _errorProvider.SetError(control, failed?.ErrorText ?? string.Empty);
            return failed == null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class SkinStyle
    {
        public static SkinStyle WXICompact { get; } = new SkinStyle();
    }

    /// <summary>Skins change nothing here.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public void SetSkinStyle(SkinStyle style) { }
        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Does nothing in this stub. In DevExpress it lets skins paint form title bars and
        /// borders.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Does nothing in this stub. In DevExpress it registers the bonus skins so they can be
        /// chosen by name.
        /// </summary>
        public static void Register() { }
    }
}
