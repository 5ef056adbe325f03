/*
 * Hosts the color grid control in a popup form, shown at a point given in a parent control's
 * coordinates and hidden when it loses activation or focus. A color picked from the grid or from
 * the color dialog is stored, passed to the owner button when one was given, and that button is
 * refreshed. The form then hides through OnDeactivate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalleLin
{
    public partial class DalleLinHelper : Form
    {
        private Control _Parent;
        private DalleLinButton _OwnerButton;
        private bool _IsFrozen;
        private Color _SelectedColor;
        public DalleLinHelper()
            : base()
        {
            _SelectedColor = Color.Black;
            InitializeComponent();
        }

        public DalleLinHelper(DalleLinButton OwnerButton)
            : base()
        {
            _SelectedColor = Color.Black;
            InitializeComponent();
            _OwnerButton=OwnerButton;
        }



        public Color SelectedColor
        {
            get
            {
                return _SelectedColor;
            }
            set
            {
                _SelectedColor = value;
            }
        }

        public void Show(Control ParentControl, Point _Location)
        {
            _Parent = ParentControl;
            // A top-level form's Location is in screen coordinates, so the point is converted from
            // the parent's client coordinates first.
            base.Location = ParentControl.PointToScreen(_Location);
            Show();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            if (!_IsFrozen)
                this.Hide();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.Hide();
        }

        private void DalleLin_SelectedColorChanged(object sender, EventArgs e)
        {
            SelectedColor = DalleLin1.SelectedColor;
            if (_OwnerButton != null)
            {
                _OwnerButton.PickedColor=SelectedColor;
                _OwnerButton.Refresh();
            }
            OnDeactivate(e);
        }

        private void DalleLin_ColorPaletteSelected(object sender, EventArgs e)
        {
            // Set before ShowDialog so that the modal dialog taking activation doesn't hide this
            // form.
            _IsFrozen = true;
            ColorDialog colorDlg = new ColorDialog();
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                SelectedColor = colorDlg.Color;
                if (_OwnerButton != null)
                {
                    _OwnerButton.PickedColor = SelectedColor;
                    _OwnerButton.Refresh();
                }
            }
            // Cleared first so the OnDeactivate call below actually hides the form.
            _IsFrozen = false;
            OnDeactivate(e);
        }
    }
}
