/*
 * Narrows a Graphics clip to the overlap of its current clip and a path or region for a using
 * block, then restores the earlier clip on Dispose.
 */
using System.Drawing;
using System;
using System.Drawing.Drawing2D;

namespace DalleLin
{

	internal class UseClipping : IDisposable
	{
		private bool disposedValue;
		private Graphics _g;
		private System.Drawing.Region _old;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					_g.Clip = _old;
					_old.Dispose();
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

		public UseClipping(Graphics g, GraphicsPath path)
		{
			this.disposedValue = false;
			_g = g;
			// Graphics.Clip returns a copy, so this object owns _old and disposes it after
			// restoring it.
			_old = g.Clip;
			Region clip = _old.Clone();
			clip.Intersect(path);
			_g.Clip = clip;
			// Setting Clip copies the region into the Graphics, so this local can be released
			// straight away.
			clip.Dispose();
		}

		public UseClipping(Graphics g, Region region)
		{
			this.disposedValue = false;
			_g = g;
			_old = g.Clip;
			Region clip = _old.Clone();
			clip.Intersect(region);
			_g.Clip = clip;
			clip.Dispose();
		}

	}
}
