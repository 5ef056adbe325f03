using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using DalleLin.My;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DalleLin
{
	[DesignerGenerated()]
	public partial class DalleLinHelper : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.DalleLin1 = new DalleLinHelper.DalleLin();
            this.SuspendLayout();
            // 
            // DalleLin1
            // 
            this.DalleLin1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.DalleLin1.Location = new System.Drawing.Point(0, 0);
            this.DalleLin1.Name = "DalleLin1";
            this.DalleLin1.SelectedColor = System.Drawing.Color.Black;
            this.DalleLin1.Size = new System.Drawing.Size(155, 146);
            this.DalleLin1.TabIndex = 0;
            // 
            // DalleLinHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(155, 145);
            this.Controls.Add(this.DalleLin1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DalleLinHelper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DalleLinHelper";
            this.ResumeLayout(false);

		}

		private DalleLin _DalleLin1;
		internal virtual DalleLin DalleLin1 {
			get {
				return _DalleLin1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_DalleLin1 != null) {
					_DalleLin1.ColorPaletteSelected -= DalleLin_ColorPaletteSelected;
					_DalleLin1.SelectedColorChanged -= DalleLin_SelectedColorChanged;
				}
				_DalleLin1 = value;
				if (_DalleLin1 != null) {
					_DalleLin1.ColorPaletteSelected += DalleLin_ColorPaletteSelected;
					_DalleLin1.SelectedColorChanged += DalleLin_SelectedColorChanged;
				}
			}
		}
	}

}
