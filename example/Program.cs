/*
 * Builds a 240 by 220 form holding one DalleLinButton, captioned Colour, at (20, 20) and sized 90
 * by 30, then runs the form on an STA thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DalleLin;

namespace Example
{
    /// <summary>
    /// The example host: a plain form holding one DalleLinButton.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "DalleLin example";
            form.ClientSize = new Size(240, 220);
            DalleLinButton button = new DalleLinButton();
            button.Text = "Colour";
            button.Location = new Point(20, 20);
            button.Size = new Size(90, 30);
            form.Controls.Add(button);
            // Blocks in the form's message loop until the form is closed.
            Application.Run(form);
        }
    }
}
