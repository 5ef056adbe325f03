/*
 * Drives DalleLinButton and its DalleLinHelper popup through a real shown form and checks the
 * results by reading pixels from DrawToBitmap. The constructor shows the host and waits until it
 * is active. Tests open the popup by clicking the button, then feed mouse input to the popup's
 * first child by calling Control's protected handlers. WaitFor pumps the message loop on the test
 * thread so that activation, painting and hiding take place. Dispose disposes every popup still
 * open, then the host.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalleLin.Tests
{
    /// <summary>
    /// The jobs, run as the example runs them: a shown form holding one DalleLinButton. Needs a
    /// display with a window manager, as the README's test command gives.
    /// </summary>
    public class DalleLinTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test starts with a fresh host and
        /// button.
        /// </summary>
        private Form _Host;
        private DalleLinButton _Button;

        public DalleLinTests()
        {
            _Host = new Form();
            _Button = new DalleLinButton();
            _Button.Location = new Point(20, 20);
            _Host.Controls.Add(_Button);
            _Host.Show();
            // Later checks compare Form.ActiveForm with the popup and reactivate the host, so the
            // host must be active first. The wait gives up after five seconds without failing.
            WaitFor(() => Form.ActiveForm == _Host);
        }

        public void Dispose()
        {
            // ToArray takes a copy first, because disposing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form form in Application.OpenForms.OfType<DalleLinHelper>().ToArray())
                form.Dispose();
            _Host.Dispose();
        }

        private static void WaitFor(Func<bool> condition)
        {
            // At least one pump-and-sleep round always runs. Reaching the deadline ends the loop
            // silently, and the caller's assertions then report the failure.
            DateTime end = DateTime.Now.AddSeconds(5);
            do
            {
                // Handles pending window messages so activation, paint and hide events reach the
                // forms.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            while (!condition() && DateTime.Now < end);
        }

        private DalleLinHelper OpenPopup()
        {
            _Button.PerformClick();
            // Single throws if the click opened no popup or more than one.
            DalleLinHelper helper = Application.OpenForms.OfType<DalleLinHelper>().Single();
            WaitFor(() => Form.ActiveForm == helper);
            return helper;
        }

        // The palette and the dialog's colour boxes are private parts; input reaches them through their own handlers.
        private static void Raise(Control control, string handler, EventArgs e)
        {
            // Looks up the non-public instance method by name on Control and invokes it, so any
            // override in the control runs as it would for real input.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void Mouse(Control palette, int x, int y, bool click)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            // Raising the move first sets the hover state on the box before the click, as real
            // input would.
            Raise(palette, "OnMouseMove", e);
            if (click)
                Raise(palette, "OnMouseClick", e);
        }

        private static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        [Fact]
        public void ClickOpensThePaintedPopupBelowTheButton()
        {
            DalleLinHelper helper = OpenPopup();

            Assert.True(helper.Visible);
            // The popup's top-left corner sits on the button's bottom-left corner, in screen
            // coordinates.
            Assert.Equal(_Button.PointToScreen(new Point(0, _Button.Height)), helper.Location);
            using (Bitmap bitmap = Paint(helper.Controls[0]))
            {
                // Theme row, first box of the shades, standard row.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(8, 20).ToArgb());
                Assert.Equal(Color.FromArgb(210, 210, 210).ToArgb(), bitmap.GetPixel(8, 38).ToArgb());
                Assert.Equal(Color.FromArgb(178, 14, 18).ToArgb(), bitmap.GetPixel(8, 118).ToArgb());
            }
        }

        [Fact]
        public void HoverFramesTheBoxAndHighlightsMoreColors()
        {
            Control palette = OpenPopup().Controls[0];
            int back = palette.BackColor.ToArgb();

            // Hovering at (40, 20) should draw an OrangeRed frame line at x 32 with white just
            // inside it, while the area at y 134 keeps the back colour.
            Mouse(palette, 40, 20, false);
            using (Bitmap bitmap = Paint(palette))
            {
                Assert.Equal(Color.OrangeRed.ToArgb(), bitmap.GetPixel(32, 22).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(33, 22).ToArgb());
                Assert.Equal(back, bitmap.GetPixel(100, 134).ToArgb());
            }

            // Moving onto (100, 134) should highlight that area and clear the frame from the
            // earlier box.
            Mouse(palette, 100, 134, false);
            using (Bitmap bitmap = Paint(palette))
            {
                Assert.NotEqual(back, bitmap.GetPixel(100, 134).ToArgb());
                Assert.NotEqual(Color.OrangeRed.ToArgb(), bitmap.GetPixel(32, 22).ToArgb());
            }
        }

        [Fact]
        public void ClickOnABoxPicksItsColourAndHidesThePopup()
        {
            DalleLinHelper helper = OpenPopup();

            // Column 1 of the fifth row of shades, at its last pixel row.
            Mouse(helper.Controls[0], 20, 91, true);

            // The pick is expected in both the button's PickedColor and the popup's SelectedColor.
            Assert.Equal(Color.FromArgb(30, 30, 30), _Button.PickedColor);
            Assert.Equal(_Button.PickedColor, helper.SelectedColor);
            Assert.False(helper.Visible);
            using (Bitmap bitmap = Paint(_Button))
            {
                // The button shows the picked colour 6 pixels above its bottom edge, at mid-width.
                Assert.Equal(_Button.PickedColor.ToArgb(), bitmap.GetPixel(_Button.Width / 2, _Button.Height - 6).ToArgb());
            }

            // A popup made without a button keeps the pick for its own caller.
            using (DalleLinHelper alone = new DalleLinHelper())
            {
                // This popup has no owning button.
                alone.Show();
                Mouse(alone.Controls[0], 20, 91, true);

                Assert.Equal(Color.FromArgb(30, 30, 30), alone.SelectedColor);
                Assert.False(alone.Visible);
            }
        }

        [Fact]
        public void ClickInAGapPicksNothingAndKeepsThePopupOpen()
        {
            DalleLinHelper helper = OpenPopup();

            // Between two columns, between the theme row and the shades, and on the line under the shades.
            Mouse(helper.Controls[0], 16, 20, true);
            Mouse(helper.Controls[0], 8, 30, true);
            Mouse(helper.Controls[0], 8, 92, true);

            // Black is what the button reports before any pick.
            Assert.Equal(Color.Black, _Button.PickedColor);
            Assert.True(helper.Visible);
        }

        /// <summary>
        /// The click at (60, 134) opens a dialog. The timer ticks through the message loop that
        /// runs while the click is handled, so the timer can answer the dialog before Mouse
        /// returns. The result tells whether the popup was still visible while the dialog was open.
        /// </summary>
        private bool MoreColors(string answer)
        {
            DalleLinHelper helper = OpenPopup();
            bool openBehind = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Polls every 500 ms until the dialog has appeared.
            timer.Interval = 500;
            timer.Tick += (sender, e) =>
            {
                // Any open form other than the host and the popup is taken to be the dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != _Host && form != helper);
                if (dialog == null)
                    return;
                timer.Stop();
                openBehind = helper.Visible;
                // The second base colour of the dialog's second row: yellow.
                Control yellow = dialog.Controls.OfType<Control>().Single(control => control.GetType().Name == "BaseColorControl").Controls.Cast<Control>().Single(control => control.Location == new Point(25, 38));
                Raise(yellow, "OnClick", EventArgs.Empty);
                // The answer is the caption of the dialog button to press.
                dialog.Controls.OfType<Button>().Single(button => button.Text == answer).PerformClick();
            };
            timer.Start();

            Mouse(helper.Controls[0], 60, 134, true);

            timer.Dispose();
            Assert.False(helper.Visible);
            return openBehind;
        }

        [Fact]
        public void MoreColorsOkPicksTheDialogColour()
        {
            _Button.PickedColor = Color.Red;

            Assert.True(MoreColors("OK"));
            // Compares ARGB values only, since Color equality also compares whether a colour is
            // named.
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), _Button.PickedColor.ToArgb());
        }

        [Fact]
        public void MoreColorsCancelKeepsThePickedColour()
        {
            _Button.PickedColor = Color.Red;

            Assert.True(MoreColors("Cancel"));
            Assert.Equal(Color.Red, _Button.PickedColor);
        }

        [Fact]
        public void LosingFocusHidesThePopupWithoutPicking()
        {
            DalleLinHelper helper = OpenPopup();

            // Taking focus back to the host should hide the popup and leave PickedColor unchanged.
            _Host.Activate();
            WaitFor(() => !helper.Visible);

            Assert.False(helper.Visible);
            Assert.Equal(Color.Black, _Button.PickedColor);
        }
    }
}
