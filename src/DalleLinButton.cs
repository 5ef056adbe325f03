using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalleLin
{
    /// <summary>
    /// A drop-down button: a click shows its DalleLinHelper popup just below it, and the button
    /// paints the colour picked there as a strip under its text.
    /// </summary>
    public class DalleLinButton : Button
    {
        private Color _PickedColor;
        private DalleLinHelper _Helper;
        public DalleLinButton()
            : base()
        {
            _PickedColor = Color.Black;
        }

        public Color PickedColor
        {
            get
            {
                return _PickedColor;
            }
            set
            {
                _PickedColor = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The popup only hides, so one is kept and shown again.
            if (_Helper == null)
                _Helper = new DalleLinHelper(this);
            _Helper.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(_PickedColor))
            {
                e.Graphics.FillRectangle(brush, 4, Height - 8, Width - 8, 4);
            }
        }
    }
}
