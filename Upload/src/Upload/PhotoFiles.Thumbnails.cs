using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using Upload.FacebookIF;
using Upload;

namespace Upload
{
	public partial class PhotoFiles : List<PhotoFile>, IDisposable
	{
		// EXIF orientation tag, and the turn that makes each of its values (1 to 8) upright.
		const int EXIF_ORIENTATION = 0x0112;
		static readonly RotateFlipType[] UPRIGHT = {
			RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX,
			RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate180FlipX, RotateFlipType.Rotate90FlipX,
			RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate270FlipNone
		};

		private void Cleanup()
		{
			Join();
		}

		private void Join()
		{
			Thread t = _thread;
			if (t != null) {
				_thread = null;
				t.Join();
			}
		}

		public void Prepare(int limit, bool rotate)
		{
			// Only one preparation runs at a time, and an empty list starts none.
			if (_thread == null && Count != 0) {
				_limit = limit;
				_rotate = rotate;
				_done = 0;
				_wait = new ManualResetEvent(false);
				_thread = new Thread(Execute);
				_thread.IsBackground = true;
				_thread.Start();
			}
		}

		// The worker: makes each photo's thumbnail in order, up to the limit, and stops early once
		// Dispose has cleared the thread.
		private void Execute()
		{
			int n = Math.Min(_limit, Count);
			for (int i = 0; i < n && _thread != null; i++) {
				PhotoFile photo = this[i];
				try {
					photo.Thumbnail = Thumbnail(photo.FileName);
				} catch (Exception e) {
					photo.Error = e;
				}
				lock(this) {
					_done = i + 1;
					_wait.Set();
				}
			}
		}

		private Image Thumbnail(string fileName)
		{
			using (Image source = Image.FromFile(fileName)) {
				if (_rotate && Array.IndexOf(source.PropertyIdList, EXIF_ORIENTATION) >= 0) {
					// The value is 1 to 8, so OR-ing its two bytes reads it in either byte order
					// (libgdiplus hands it on in the file's order).
					byte[] value = source.GetPropertyItem(EXIF_ORIENTATION).Value;
					int orientation = value[0] | value[1];
					if (orientation < UPRIGHT.Length) source.RotateFlip(UPRIGHT[orientation]);
				}
				double scale = Math.Min((double)PhotoFile.THUMB_WIDTH / source.Width, (double)PhotoFile.THUMB_HEIGHT / source.Height);
				Bitmap thumb = new Bitmap(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
				using (Graphics g = Graphics.FromImage(thumb)) {
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.DrawImage(source, 0, 0, thumb.Width, thumb.Height);
				}
				return thumb;
			}
		}
	}
}
