using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DalleLin.My;
using Microsoft.VisualBasic.CompilerServices;

namespace DalleLin
{
    public partial class DalleLinHelper
    {
        internal class DalleLin : UserControl
        {
            private class GradientItemColor
            {
                public Color InsideTop1;
                public Color InsideTop2;
                public Color InsideBottom1;
                public Color InsideBottom2;
                public Color FillTop1;
                public Color FillTop2;
                public Color FillBottom1;
                public Color FillBottom2;
                public Color Border1;
                public Color Border2;

                public GradientItemColor(Color _insideTop1, Color _insideTop2, Color _insideBottom1, Color _insideBottom2, Color _fillTop1, Color _fillTop2, Color _fillBottom1, Color _fillBottom2, Color _border1, Color _border2)
                {
                    InsideTop1 = _insideTop1;
                    InsideTop2 = _insideTop2;
                    InsideBottom1 = _insideBottom1;
                    InsideBottom2 = _insideBottom2;
                    FillTop1 = _fillTop1;
                    FillTop2 = _fillTop2;
                    FillBottom1 = _fillBottom1;
                    FillBottom2 = _fillBottom2;
                    Border1 = _border1;
                    Border2 = _border2;
                }
            }

            Size _ColorBoxSize = new Size(_ColorBoxUnit, _ColorBoxUnit);

            const short _ColorBoxUnit = 12;
            const short _ColorBoxMarginX = 3;

            const short _ColorMatrixX = 10;
            const short _ColorMatrixY = 7;

            const short _TopBoxMargin1 = 16;
            const short _TopBoxMargin2 = 32;
            const short _TopBoxMargin3 = 112;

            Font _Font = new Font("Times New Roman", 9);

            Point _SelectedBox = new Point(-1, -1);

            bool _IsPaletteSelected = false;
            Color[,] _ColorMatrix;

            private Color _SelectedColor;
            public DalleLin()
                : base()
            {
                InitializeComponent();
                CreateColorMatrix();
                // A light amber look for a hovered box or row, framed in light blue on the "More colors..." row.
                _itemToolItemSelectedColors = new GradientItemColor(GetColor(255, 250, 230), GetColor(255, 240, 200), GetColor(255, 230, 170), GetColor(255, 244, 210), GetColor(255, 247, 222), GetColor(255, 236, 190), GetColor(255, 224, 150), GetColor(255, 240, 196), GetColor(222, 180, 90), GetColor(200, 150, 60));
                _itemContextItemEnabledColors = new GradientItemColor(GetColor(250, 252, 255), GetColor(236, 244, 252), GetColor(220, 234, 250), GetColor(236, 244, 252), GetColor(242, 248, 255), GetColor(228, 238, 250), GetColor(214, 228, 246), GetColor(230, 240, 252), GetColor(150, 180, 220), GetColor(110, 150, 200));
            }

            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // DalleLin
                // 
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
                this.Name = "DalleLin";
                this.Size = new System.Drawing.Size(155, 145);
                this.ResumeLayout(false);

            }

        private EventHandler SelectedColorChangedEvent;
        private EventHandler ColorPaletteSelectedEvent;

        public event EventHandler SelectedColorChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    this.SelectedColorChangedEvent += value;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    this.SelectedColorChangedEvent -= value;
                }
            }

            public event EventHandler ColorPaletteSelected
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    ColorPaletteSelectedEvent += value;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    ColorPaletteSelectedEvent -= value;
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                _SelectedBox = GetSelectedBox(e.Location);
                Invalidate();
            }


            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                _IsPaletteSelected = false;
                Invalidate();
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                if (_IsPaletteSelected)
                {
                    if (ColorPaletteSelectedEvent != null)
                    {
                        ColorPaletteSelectedEvent(this, e);
                    }
                }
                if (_SelectedBox.X > -1 & _SelectedBox.Y > -1)
                {
                    _SelectedColor = _ColorMatrix[_SelectedBox.X, _SelectedBox.Y];
                    if (SelectedColorChangedEvent != null)
                    {
                        SelectedColorChangedEvent(this, e);
                    }

                }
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
                    this.Invalidate();
                }
            }

            public void CreateColorMatrix()
            {
                _ColorMatrix = new Color[_ColorMatrixX, _ColorMatrixY] {
                    {GetColor(255, 255, 255),GetColor(210, 210, 210),GetColor(186, 186, 186),GetColor(154, 154, 154),GetColor(130, 130, 130),GetColor(114, 114, 114),GetColor(178, 14, 18)}, 
                    {GetColor(0, 0, 0),GetColor(114, 114, 114),GetColor(106, 106, 106),GetColor(78, 78, 78),GetColor(54, 54, 54),GetColor(30, 30, 30),GetColor(234, 22, 30)}, 
                    {GetColor(246, 234, 210),GetColor(182, 174, 166),GetColor(154, 150, 142),GetColor(114, 110, 106),GetColor(78, 74, 70),GetColor(54, 50, 50),GetColor(254, 186, 10)}, 
                    {GetColor(26, 62, 114),GetColor(194, 206, 218),GetColor(134, 154, 182),GetColor(78, 106, 150),GetColor(18, 46, 82),GetColor(10, 30, 54),GetColor(255, 255, 0)}, 
                    {GetColor(82, 122, 174),GetColor(210, 222, 243),GetColor(166, 186, 214),GetColor(122, 154, 194),GetColor(58, 86, 126),GetColor(38, 54, 78),GetColor(150, 214, 66)}, 
                    {GetColor(186, 70, 66),GetColor(238, 206, 206),GetColor(218, 158, 158),GetColor(202, 114, 110),GetColor(134, 50, 46),GetColor(86, 34, 30),GetColor(26, 170, 66)}, 
                    {GetColor(150, 182, 86),GetColor(226, 238, 210),GetColor(202, 218, 170),GetColor(174, 198, 126),GetColor(106, 130, 62),GetColor(66, 82, 38),GetColor(2, 178, 238)}, 
                    {GetColor(128, 102, 160),GetColor(223, 216, 231),GetColor(191, 178, 207),GetColor(159, 140, 183),GetColor(96, 76, 120),GetColor(64, 51, 80),GetColor(0, 114, 188)}, 
                    {GetColor(75, 172, 198),GetColor(210, 234, 240),GetColor(165, 213, 226),GetColor(120, 192, 212),GetColor(56, 129, 148),GetColor(37, 86, 99),GetColor(47, 54, 153)}, 
                    {GetColor(245, 157, 86),GetColor(252, 230, 212),GetColor(250, 206, 170),GetColor(247, 181, 128),GetColor(183, 117, 64),GetColor(122, 78, 43),GetColor(111, 49, 152)} };
            }

            private void OnSelectedColorChanged()
            {
                if (SelectedColorChangedEvent != null)
                {
                    SelectedColorChangedEvent(this, new System.EventArgs());
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                DrawColorBoxes(e.Graphics);
                DrawTexts(e.Graphics, _Font);
                DrawBorder(e.Graphics);
                DrawSelectedBox(e.Graphics);
                DrawPalette(e.Graphics);
            }

            private void DrawBackground(Graphics graphics)
            {
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(250, 250, 250)), ClientRectangle);
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(221, 231, 238)), new Rectangle(2, 2, Width - 4, 12));
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(221, 231, 238)), new Rectangle(2, 97, Width - 4, 12));
            }

            private void DrawBorder(Graphics graphics)
            {
                graphics.DrawRectangle(Pens.LightGray, 0, 0, 154, 144);
            }

            private void DrawTexts(Graphics graphics, Font font)
            {
                graphics.DrawString("Theme colors", font, Brushes.Navy, 1, 1);
                graphics.DrawString("Standard colors", font, Brushes.Navy, 1, 96);
            }

            private void DrawColorBoxes(Graphics graphics)
            {
                DrawColorBelt(graphics, 0, _TopBoxMargin1, true);
                for (short j = 1; j <= 5; j++)
                {
                    DrawColorBelt(graphics, j, (short)((j - 1) * _ColorBoxUnit + _TopBoxMargin2), false);
                }
                for (short i = 0; i <= 9; i++)
                {
                    graphics.DrawRectangle(Pens.Gray, i * 15 + _ColorBoxMarginX, _TopBoxMargin2, _ColorBoxUnit, 60);
                }
                DrawColorBelt(graphics, 6, _TopBoxMargin3, true);
            }

            private void DrawColorBelt(Graphics graphics, short no, short yOffSet, bool border)
            {
                for (short i = 0; i <= 9; i++)
                {
                    DrawColorBox(graphics, _ColorMatrix[i, no], new Point(i * 15 + _ColorBoxMarginX, yOffSet), border);
                }
            }

            private void DrawColorBox(Graphics graphics, Color color, Point location, bool border)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    graphics.FillRectangle(brush, new Rectangle(location, this._ColorBoxSize));
                }
                if (border)
                    graphics.DrawRectangle(Pens.LightGray, new Rectangle(location, this._ColorBoxSize));

            }

            private void DrawSelectedBox(Graphics graphics)
            {
                if (_SelectedBox.X > -1 & _SelectedBox.Y > -1)
                {
                    Point location = new Point(0, 0);
                    location.X = _SelectedBox.X * 15 + _ColorBoxMarginX;
                    if (_SelectedBox.Y == 0)
                        location.Y = _TopBoxMargin1;
                    else if (_SelectedBox.Y == 6)
                        location.Y = _TopBoxMargin3;
                    else
                        location.Y = _TopBoxMargin2 + (_SelectedBox.Y - 1) * _ColorBoxUnit;

                    Rectangle rect = new Rectangle(location.X - 1, location.Y - 1, 14, 14);

                    DrawGradientBorder(graphics, rect, _itemToolItemSelectedColors);
                    graphics.DrawRectangle(Pens.White, new Rectangle(location, this._ColorBoxSize));
                    graphics.DrawRectangle(Pens.OrangeRed, location.X - 1, location.Y - 1, 14, 14);
                }
            }

            private void DrawPalette(Graphics graphics)
            {
                graphics.DrawImage(My.Resources.Resources.ColorPalette, 2, 126);
                graphics.DrawString("More colors...", _Font, Brushes.Navy, 20, 127);

                if (_IsPaletteSelected)
                {
                    Rectangle rect = new Rectangle(0, 125, Width - 5, 18);
                    DrawGradientBack(graphics, rect, _itemToolItemSelectedColors);
                    DrawGradientBorder(graphics, rect, _itemContextItemEnabledColors);
                    graphics.DrawImage(My.Resources.Resources.ColorPalette, 2, 126);
                    graphics.DrawString("More colors...", _Font, Brushes.Navy, 20, 127);
                }
            }

            private void DrawGradientBack(Graphics g, Rectangle backRect, GradientItemColor colors)
            {
                backRect.Inflate(-1, -1);

                int halfHeight = (int)Math.Round(backRect.Height / 2d);
                Rectangle upperRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfHeight);
                Rectangle lowerRect = new Rectangle(backRect.X, backRect.Y + halfHeight, backRect.Width, backRect.Height - halfHeight);
                Rectangle upperGradientRect = upperRect;
                Rectangle lowerGradientRect = lowerRect;
                upperGradientRect.Inflate(1, 1);
                lowerGradientRect.Inflate(1, 1);

                using (LinearGradientBrush insideUpperBrush = new LinearGradientBrush(upperGradientRect, colors.InsideTop1, colors.InsideTop2, 90f))
                {
                    using (LinearGradientBrush insideLowerBrush = new LinearGradientBrush(lowerGradientRect, colors.InsideBottom1, colors.InsideBottom2, 90f))
                    {
                        g.FillRectangle(insideUpperBrush, upperRect);
                        g.FillRectangle(insideLowerBrush, lowerRect);
                    }
                }

                halfHeight = (int)Math.Round(backRect.Height / 2d);
                upperRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfHeight);
                lowerRect = new Rectangle(backRect.X, backRect.Y + halfHeight, backRect.Width, backRect.Height - halfHeight);
                upperGradientRect = upperRect;
                lowerGradientRect = lowerRect;
                upperGradientRect.Inflate(1, 1);
                lowerGradientRect.Inflate(1, 1);

                using (LinearGradientBrush fillUpperBrush = new LinearGradientBrush(upperGradientRect, colors.FillTop1, colors.FillTop2, 90f))
                {
                    using (LinearGradientBrush fillLowerBrush = new LinearGradientBrush(lowerGradientRect, colors.FillBottom1, colors.FillBottom2, 90f))
                    {
                        backRect.Inflate(-1, -1);
                        halfHeight = (int)Math.Round(backRect.Height / 2d);
                        upperRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfHeight);
                        lowerRect = new Rectangle(backRect.X, backRect.Y + halfHeight, backRect.Width, backRect.Height - halfHeight);
                        g.FillRectangle(fillUpperBrush, upperRect);
                        g.FillRectangle(fillLowerBrush, lowerRect);
                    }
                }
            }

            private void DrawGradientBorder(Graphics g, Rectangle backRect, GradientItemColor colors)
            {
                using (UseAntiAlias antiAlias = new UseAntiAlias(g))
                {
                    Rectangle borderRect = backRect;
                    borderRect.Inflate(1, 1);
                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(borderRect, colors.Border1, colors.Border2, 90f))
                    {
                        borderBrush.SetSigmaBellShape(0.5f);
                        using (Pen borderPen = new Pen(borderBrush))
                        {
                            using (GraphicsPath borderPath = DrawBorderPath(backRect, 1.2f))
                            {
                                g.DrawPath(borderPen, borderPath);
                            }
                        }
                    }
                }
            }


            Color _color1;
            Color _color2;
            Color _color3;
            Color _color4;
            Color _color5;
            Color _color6;

            Color _rcolor1;
            Color _rcolor2;
            Color _rcolor3;
            Color _rcolor4;
            Color _rcolor5;
            Color _rcolor6;
            Color _rcolor7;
            Color _rcolor8;
            Color _rcolor9;
            Color _rcolorA;
            Color _rcolorB;
            Color _rcolorC;
            Color _rcolorD;
            Color _rcolorE;
            Color _rcolorF;
            Color _rcolorG;
            Color _rcolorH;
            Color _rcolorI;
            Color _rcolorJ;
            Color _rcolorK;
            Color _rcolorL;
            Color _rcolorM;
            Color _rcolorN;
            Color _rcolorO;
            Color _rcolorP;
            Color _rcolorQ;
            Color _rcolorR;
            Color _rcolorS;
            Color _rcolorT;
            Color _rcolorU;
            Color _rcolorV;
            Color _rcolorW;
            Color _rcolorX;
            Color _rcolorY;
            Color _rcolorZ;
            Color _textDisabled;
            Color _textMenuStripItem;
            Color _textStatusStripItem;
            Color _textContextMenuItem;
            Color _arrowDisabled;
            Color _arrowLight;
            Color _arrowDark;
            Color _separatorMenuLight;
            Color _separatorMenuDark;
            Color _contextMenuBack;
            Color _contextCheckBorder;
            Color _contextCheckTick;
            Color _statusStripBorderDark;
            Color _statusStripBorderLight;
            Color _gripDark;
            Color _gripLight;

            GradientItemColor _itemContextItemEnabledColors;
            GradientItemColor _itemDisabledColors;
            GradientItemColor _itemToolItemSelectedColors;
            GradientItemColor _itemToolItemPressedColors;
            GradientItemColor _itemToolItemCheckedColors;
            GradientItemColor _itemToolItemCheckPressColors;

            private Color GetColor(short red, short green, short blue)
            {
                return Color.FromArgb(red, green, blue);
            }

            private Point GetSelectedBox(Point mouseLocation)
            {
                bool isPaletteSelected;
                short y = -1;
                short x = -1;
                isPaletteSelected = false;
                if (mouseLocation.Y >= _TopBoxMargin1 & mouseLocation.Y <= 28)
                {
                    y = 0;
                }
                else if (mouseLocation.Y >= _TopBoxMargin2 & mouseLocation.Y < 92)
                {
                    y = Convert.ToInt16((mouseLocation.Y - _TopBoxMargin2) / _ColorBoxUnit + 1);
                }
                else if (mouseLocation.Y >= _TopBoxMargin3 & mouseLocation.Y <= 124)
                {
                    y = 6;
                }
                else if (mouseLocation.Y > 124)
                {
                    isPaletteSelected = true;
                }
                else
                {
                    isPaletteSelected = false;
                }

                short xLeft = Convert.ToInt16((mouseLocation.X - _ColorBoxMarginX) % 15);

                if (xLeft >= 0 & xLeft <= _ColorBoxUnit)
                {
                    x = Convert.ToInt16((mouseLocation.X - _ColorBoxMarginX) / 15);
                    if (x >= _ColorMatrixX) x = -1;
                }
                _IsPaletteSelected = isPaletteSelected;
                return new Point(x, y);
            }

            private GraphicsPath DrawBorderPath(Rectangle rect, Rectangle exclude, float cut)
            {
                float bottom;
                float right;
                float left;
                float top;
                float topCut;
                float bottomCut;
                float leftCut;
                float rightCut;
                float tempFloat;
                float excludeLeft;
                float excludeRight;
                int i;
                PointF pf;

                if (exclude.IsEmpty)
                    return DrawBorderPath(rect, cut);

                rect.Width -= 1;
                rect.Height -= 1;

                List<PointF> pfs = new List<PointF>();

                left = rect.X;
                top = rect.Y;
                right = rect.Right;
                bottom = rect.Bottom;

                leftCut = rect.X + cut;
                rightCut = rect.Right - cut;
                topCut = rect.Y + cut;
                bottomCut = rect.Bottom - cut;

                if (cut == 0)
                    tempFloat = 1;
                else
                    tempFloat = cut;

                if (rect.Y >= exclude.Top & rect.Y <= exclude.Bottom)
                {
                    excludeLeft = exclude.X - 1 - cut;
                    excludeRight = exclude.Right + cut;

                    if (leftCut <= excludeLeft)
                    {
                        pf = new PointF(leftCut, top);
                        pfs.Add(pf);
                        pf = new PointF(excludeLeft, top);
                        pfs.Add(pf);
                        pf = new PointF(excludeLeft + cut, top - tempFloat);
                        pfs.Add(pf);
                    }
                    else
                    {
                        excludeLeft = exclude.X - 1;
                        pf = new PointF(excludeLeft, top);
                        pfs.Add(pf);
                        pf = new PointF(excludeLeft, top - tempFloat);
                        pfs.Add(pf);
                    }
                    if (rightCut > excludeRight)
                    {
                        pf = new PointF(excludeRight - cut, top - tempFloat);
                        pfs.Add(pf);
                        pf = new PointF(excludeRight, top);
                        pfs.Add(pf);
                        pf = new PointF(rightCut, top);
                        pfs.Add(pf);
                    }
                    else
                    {
                        excludeRight = exclude.Right;
                        pf = new PointF(excludeRight, top - tempFloat);
                        pfs.Add(pf);
                        pf = new PointF(excludeRight, top);
                        pfs.Add(pf);
                    }
                }
                else
                {
                    pf = new PointF(leftCut, top);
                    pfs.Add(pf);
                    pf = new PointF(rightCut, top);
                    pfs.Add(pf);
                }

                pf = new PointF(right, topCut);
                pfs.Add(pf);
                pf = new PointF(right, bottomCut);
                pfs.Add(pf);
                pf = new PointF(rightCut, bottom);
                pfs.Add(pf);
                pf = new PointF(leftCut, bottom);
                pfs.Add(pf);
                pf = new PointF(left, bottomCut);
                pfs.Add(pf);
                pf = new PointF(left, topCut);
                pfs.Add(pf);

                GraphicsPath gp = new GraphicsPath();

                for (i = 1; i <= pfs.Count - 1; i++)
                {
                    gp.AddLine(pfs[i - 1], pfs[i]);
                }
                gp.AddLine(pfs[pfs.Count - 1], pfs[0]);
                return gp;
            }

            private GraphicsPath DrawBorderPath(Rectangle rect, float cut)
            {
                rect.Width -= 1;
                rect.Height -= 1;

                GraphicsPath gp = new GraphicsPath();

                gp.AddLine(rect.Left + cut, rect.Top, rect.Right - cut, rect.Top);
                gp.AddLine(rect.Right - cut, rect.Top, rect.Right, rect.Top + cut);
                gp.AddLine(rect.Right, rect.Top + cut, rect.Right, rect.Bottom - cut);
                gp.AddLine(rect.Right, rect.Bottom - cut, rect.Right - cut, rect.Bottom);
                gp.AddLine(rect.Right - cut, rect.Bottom, rect.Left + cut, rect.Bottom);
                gp.AddLine(rect.Left + cut, rect.Bottom, rect.Left, rect.Bottom - cut);
                gp.AddLine(rect.Left, rect.Bottom - cut, rect.Left, rect.Top + cut);
                gp.AddLine(rect.Left, rect.Top + cut, rect.Left + cut, rect.Top);
                return gp;
            }
      }
    }
}
