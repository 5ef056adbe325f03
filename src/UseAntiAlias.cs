/*
 * Switches a Graphics to antialiased smoothing for the span of a using block: the constructor
 * saves the current SmoothingMode and sets AntiAlias, and Dispose restores the saved mode.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System;

namespace DalleLin
{

	internal class UseAntiAlias : IDisposable
	{
		private bool disposedValue;
		private Graphics _g;
		private System.Drawing.Drawing2D.SmoothingMode _old;


		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					_g.SmoothingMode = _old;
				}
			}
			// Once set, a later Dispose call leaves the Graphics untouched.
			this.disposedValue = true;
		}

		#region " IDisposable Support "

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		public UseAntiAlias(Graphics g)
		{
			this.disposedValue = false;
			_g = g;
			_old = _g.SmoothingMode;
			_g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		}
	}
}
