using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Upload.FacebookIF;
using Upload;

namespace Upload
{
	public partial class PhotoFiles : List<PhotoFile>, IDisposable
	{
		public PhotoFiles(DirectoryInfo tmpdir)
		{
			_tmpdir = tmpdir;
		}

		DirectoryInfo _tmpdir;
		Thread _thread;
		AutoResetEvent _wait;
		int _limit;
		bool _rotate;
		int _done;

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				Cleanup();
			} else {
				Join();
			}
		}
		private void Cleanup()
		{
			Join();
		}

		private void Join()
		{
			Thread t = null;
			t = _thread;
			if (t != null) {
				_thread = null;
				t.Join();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		public PhotoFile Safe(int index)
		{
			while (_thread != null) {
				lock(this) {
					// Stops waiting for good once every photo is done or the worker has ended,
					// joining it so later calls return at once.
					if (_done == Count || !_thread.IsAlive) {
						_thread.Join();
						_thread = null;
						break;
					}
					if (index < _done) break;
					// Reset under the lock, then wait outside it, so the worker can take the lock
					// and signal progress.
					_wait.Reset();
				}
				_wait.WaitOne();
			}
			return this[index];
		}

		public void Prepare(int limit, bool rotate)
		{
			// Only one preparation runs at a time, and an empty list starts none.
			if (_thread == null && Count != 0) {
				_limit = limit;
				_rotate = rotate;
				_done = 0;
				_wait = new AutoResetEvent(false);
				_thread = new Thread(Execute);
				_thread.IsBackground = true;
				_thread.Start();
			}
		}
	}
}
