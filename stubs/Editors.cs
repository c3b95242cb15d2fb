// Stand-in for DevExpress (not served by any registry here): the editors, message box, error
// provider, progress panel and overlay, built on plain Windows Forms controls. Editors keep the
// very object set in EditValue and, like any control, may be used only on their own thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class CheckEdit : CheckBox
    {
    }

    public class TextEdit : TextBox
    {
        object editValue;
        bool setting;

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object EditValue
        {
            get => OwnThread(this, editValue);
            set
            {
                editValue = OwnThread(this, value);
                setting = true;
                Text = value?.ToString();
                setting = false;
            }
        }

        internal static object OwnThread(Control control, object value)
        {
            if (control.InvokeRequired)
                throw new InvalidOperationException("Cross-thread operation on " + control.Name);
            return value;
        }

        protected override void OnCreateControl()
        {
            // Properties is read only here, when the control is created. Later changes to
            // Properties.ReadOnly or CharacterCasing have no effect in this stub, unlike
            // DevExpress, which applies them to the editor at once.
            CharacterCasing = Properties.CharacterCasing;
            ReadOnly = Properties.ReadOnly;
            base.OnCreateControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!setting)
                editValue = Text;
            base.OnTextChanged(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource, showing DisplayMember; EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : ComboBox
    {
        object editValue;
        bool setting;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        public object EditValue
        {
            get => TextEdit.OwnThread(this, editValue);
            set
            {
                editValue = TextEdit.OwnThread(this, value);
                SelectValue(value);
            }
        }

        public object GetSelectedDataRow()
        {
            return (SelectedItem as Row)?.Data;
        }

        protected override void OnCreateControl()
        {
            // The list is filled only on creation and, for an IBindingList, on ListChanged.
            // Assigning Properties.DataSource later shows nothing new in this stub, unlike
            // DevExpress, which reloads the lookup.
            if (Properties.DataSource is IBindingList list)
                list.ListChanged += (s, e) => Fill();
            Fill();
            base.OnCreateControl();
        }

        void Fill()
        {
            setting = true;
            Items.Clear();
            foreach (var row in ListBindingHelper.GetList(Properties.DataSource) as IEnumerable ?? new object[0])
                Items.Add(new Row { Data = row, Text = FieldPath.Get(row, Properties.DisplayMember)?.ToString() });
            setting = false;
            SelectValue(editValue);
        }

        void SelectValue(object value)
        {
            setting = true;
            SelectedItem = Items.Cast<Row>()
                .FirstOrDefault(r => value != null && value.Equals(FieldPath.Get(r.Data, Properties.ValueMember)));
            setting = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!setting)
                editValue = SelectedItem is Row row ? FieldPath.Get(row.Data, Properties.ValueMember) : null;
            base.OnSelectedIndexChanged(e);
        }

        class Row
        {
            public object Data;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Plus, Delete }
    public enum FilterButtonShowMode { Default, SmartTag, Button }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        /// <summary>
        /// This stub never raises the event, unlike DevExpress, where an editor's value change
        /// raises it.
        /// </summary>
        public event EventHandler EditValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public CharacterCasing CharacterCasing { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string KeyMember { get; set; }
        public string ValueMember { get; set; }
        public string NullText { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider(IContainer container) : base(container)
        {
        }

        public void ClearErrors()
        {
            Clear();
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A bordered label that shows its caption over its description.</summary>
    public class ProgressPanel : Label
    {
        string caption;
        string description;

        public ProgressPanel()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public string Caption
        {
            get => caption;
            set => Text = (caption = value) + "\n" + description;
        }

        public string Description
        {
            get => description;
            set => Text = caption + "\n" + (description = value);
        }

        /// <summary>
        /// These are stored but unused. The stub draws no wait animation and applies no appearance,
        /// unlike DevExpress's panel, which animates its indicator.
        /// </summary>
        public float AnimationSpeed { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public System.Drawing.ContentAlignment ContentAlignment { get; set; }
        public int LineAnimationElementHeight { get; set; }
        public WaitingAnimatorType WaitAnimationType { get; set; }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public interface IOverlaySplashScreenHandle
    {
    }

    /// <summary>The overlay is a label laid over the owner's whole client area until it is closed.</summary>
    public static class SplashScreenManager
    {
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner)
        {
            return new Overlay(owner);
        }

        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle)
        {
            ((Overlay)handle).Close();
        }

        class Overlay : IOverlaySplashScreenHandle
        {
            readonly Label cover = new Label
            {
                Text = "Lütfen Bekleyin...",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = Color.Gainsboro,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            public Overlay(Control owner)
            {
                // The cover is a child label of the owner, not a separate overlay window as in
                // DevExpress, and it shows a fixed text with no wait indicator.
                cover.Bounds = owner.ClientRectangle;
                owner.Controls.Add(cover);
                cover.BringToFront();
            }

            public void Close()
            {
                if (cover.IsDisposed)
                    return;
                if (cover.InvokeRequired)
                    cover.BeginInvoke((Action)Close);
                else
                    cover.Dispose();
            }
        }
    }
}
