/*
 * Waits for the repository's album scan to finish, then runs the AfterScan callback with the shell
 * once.
 */
using System;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Entities;
using System.Threading;

namespace belsaRix.Application.ViewModels
{
	public class AlbumScanViewModel : ViewModel, IAlbumScanViewModel
	{
		private IAlbumRepository _albumRepository;
		private AlbumScan _scan;
		private int _finishCount;
        private EventHandler _handler;

        public AlbumScanViewModel(IAlbumRepository albumRepository)
        {
            _albumRepository = albumRepository;
			_scan = _albumRepository.Scan;
        }

        public override void Initialize()
        {
            // The handler is kept in a field so that FinishedScan can unsubscribe the same
            // delegate.
            _handler = (o, e) => { FinishedScan(); };
            _scan.Finished += _handler;

            // odd... the complete scan can happen before the Initialize is called by caliburn
            if (!_scan.IsRunning)
            {
                FinishedScan();
            }
		}

		public AlbumScan Scan
		{
			get { return _scan; }
		}

		/// <summary>
		/// Set by the code that opens this screen; if it is null, nothing happens after the scan.
		/// </summary>
		public Action<IShell> AfterScan { get; set; }

		private void FinishedScan()
		{
			if (Interlocked.Increment(ref _finishCount) == 1) // make sure we only call this once
			{
                _scan.Finished -= _handler;
				if (AfterScan != null)
				{
                    AfterScan(Shell);
				}
			}
		}

    }
}
