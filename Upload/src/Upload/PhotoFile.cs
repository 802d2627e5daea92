/*
 * Represents a candidate photo by its full path, with slots for a thumbnail and a per-file error,
 * plus a check that accepts only existing .jpg or .jpeg files. PhotoFiles is a list of these that
 * can be filled in by a worker thread. Safe(index) blocks the caller until the worker's done
 * counter passes that index, then returns the item. The worker thread, its reset event and the
 * counter are shared under a lock on the list itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Upload
{
    public class PhotoFile :IDisposable
    {
        private System.Drawing.Image  _thumb;
        private System.Exception _exception;
        private FileInfo _finfo;
		private string _path;

		static string JPG_FILE_EXT_STR = ".jpg";
		static string JPEG_FILE_EXT_STR = ".jpeg";

		internal static int THUMB_WIDTH = 160;
		internal static int THUMB_HEIGHT = 120;

		public PhotoFile(string src)
        {
            _finfo = new FileInfo(src);
            // FullName resolves a relative path against the current directory when the object is
            // built.
            _path = _finfo.FullName;
        }

        public FileInfo File
        {
            get
            {
                return _finfo;
            }
        }

        public string FileName
        {
            get
            {
                return _path;
            }
        }

        public System.Drawing.Image Thumbnail
        {
            get
            {
                return _thumb;
            }
            set
            {
                _thumb = value;
            }
        }

        /// <summary>
        /// Per-file failure slot; null means no failure has been recorded.
        /// </summary>
        public System.Exception Error
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        private void DisposeManagedResources()
        {
            DisposeUnmanagedResources();
            if (_thumb != null)
            {
                _thumb.Dispose();
                _thumb = null;
            }
        }

        private void DisposeUnmanagedResources()
        {

        }

		/// <summary>
		/// True only for a file that exists and whose lowercased extension is .jpg or .jpeg. For
		/// example, "A.JPG" passes, while "a.png" or a missing file returns false.
		/// </summary>
		static public bool Avail(String fileName)
		{
			FileInfo finfo = new FileInfo(fileName);
			if (finfo.Exists)
			{
				if(finfo.Extension.ToLower().Equals(JPEG_FILE_EXT_STR) ||
					finfo.Extension.ToLower().Equals(JPG_FILE_EXT_STR))
					return true;
			}
			return false;
		}

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class PhotoFiles : List<PhotoFile>, IDisposable
    {
        DirectoryInfo _tmpdir;
        Thread _thread;
        ManualResetEvent _wait;
        int _limit;
        bool _rotate;
        int _done;

        public PhotoFiles(DirectoryInfo tmpdir)
        {
            _tmpdir = tmpdir;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        private void DisposeManagedResources()
        {
            DisposeUnmanagedResources();
            foreach (PhotoFile photo in this)
            {
                photo.Dispose();
            }
            if (_wait != null)
            {
                _wait.Close();
            }
        }

        private void DisposeUnmanagedResources()
        {
            // The thread field is cleared under the lock before Join, so Safe sees no worker; Join
            // blocks until the worker ends, outside the lock that the worker takes.
            Thread worker = null;
            lock (this)
            {
                worker = _thread;
                _thread = null;
            }
            if (worker != null)
            {
                worker.Join();
            }
        }

        /// <summary>
        /// Returns the item at index, waiting while a live worker has not yet finished that item.
        /// </summary>
        public PhotoFile Safe(int index)
        {
            while (_thread != null)
            {
                Monitor.Enter(this);
                try
                {
                    // Another caller or Dispose may have cleared the worker meanwhile.
                    if (_thread == null)
                    {
                        break;
                    }
                    // Once every item is done or the worker has exited, the thread is joined and
                    // cleared, so later calls skip the loop.
                    if (_done == this.Count || !_thread.IsAlive)
                    {
                        _thread.Join();
                        _thread = null;
                        break;
                    }
                    // For example, with _done at 5, indexes 0 to 4 return at once and index 5
                    // waits.
                    if (index < _done)
                    {
                        break;
                    }
                    // The event is reset while the lock is held, and the wait happens after the
                    // lock is released, so the lock is never held while blocked.
                    _wait.Reset();
                }
                finally
                {
                    Monitor.Exit(this);
                }
                _wait.WaitOne();
            }
            return this[index];
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
