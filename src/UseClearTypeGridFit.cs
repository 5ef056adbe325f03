/*
 * Switches a Graphics to ClearType grid-fitted text for a using block: the constructor records the
 * current TextRenderingHint and Dispose restores it once.
 */
using System.Drawing;
using System;
using System.Drawing.Text;

namespace DalleLin
{
	internal class UseClearTypeGridFit : IDisposable
	{
		private bool disposedValue;
		private Graphics _g;
		private System.Drawing.Text.TextRenderingHint _old;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// Nested scopes must be disposed in reverse order of creation, or an inner
					// scope restores ClearType after the outer one has reset it.
					_g.TextRenderingHint = _old;
				}
			}
			this.disposedValue = true;
		}

		#region " IDisposable Support "

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		public UseClearTypeGridFit(Graphics g)
		{
			this.disposedValue = false;
			_g = g;
			_old = _g.TextRenderingHint;
			_g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
		}

	}
}
