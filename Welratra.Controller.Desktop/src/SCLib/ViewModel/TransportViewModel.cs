namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Transport of the household's current zone group. Like the other current-group proxies it
    /// reads everything from the group the household points it at; play/pause is the group's own,
    /// next and previous track are run here on the group's SCINowPlayingTransport.
    /// </summary>
    public class TransportViewModel : ZoneGroupViewModelAbstractProxy
    {
        private OperationWrapper<SCIOp> skipOperation;

        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel)
        {
            // A skip still running belongs to the old group.
            if ((this.skipOperation != null) && this.skipOperation.IsRunning)
            {
                this.skipOperation.Cancel();
            }
        }

        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel)
        {
        }

        /// <summary>
        /// Detaches the proxy from its group. The household builds a new proxy on its next read.
        /// </summary>
        public override void Invalidate()
        {
            RealZoneGroupViewModel = null;
        }

        /// <summary>
        /// Called when the library's current time changes; what depends on it is announced here.
        /// </summary>
        public void NotifyCurrentTimeChanged()
        {
        }

        /// <summary>
        /// The now playing transport of the real group, or null while there is none.
        /// </summary>
        private SCINowPlayingTransport NowPlayingTransport
        {
            get
            {
                NowPlayingEventSink sink = this.NowPlayingEventSink;
                if ((sink == null) || (sink.Sender == null))
                {
                    return null;
                }
                return sink.Sender.QueryInterface<SCINowPlayingTransport>();
            }
        }

        /// <summary>
        /// Whether the group can skip to the next (forward) or previous track.
        /// </summary>
        public bool SkipCanExecute(bool forward)
        {
            SCINowPlayingTransport transport = this.NowPlayingTransport;
            if (transport == null)
            {
                return false;
            }
            return forward ? transport.isNextTrackEnabled() : transport.isPreviousTrackEnabled();
        }

        /// <summary>
        /// Skips to the next (forward) or previous track. A press while a skip is still running is
        /// ignored; a failed skip is reported like a failed play or pause.
        /// </summary>
        public void SkipExecuted(bool forward)
        {
            SCINowPlayingTransport transport = this.NowPlayingTransport;
            if (transport == null)
            {
                throw new InvalidOperationException("SkipExecuted when it cannot execute.");
            }
            if ((this.skipOperation != null) && this.skipOperation.IsRunning)
            {
                return;
            }

            this.skipOperation = new OperationWrapper<SCIOp>();
            if (forward)
            {
                this.skipOperation.Start(() => transport.createNextTrackOp(), this.transportOperationEnded);
            }
            else
            {
                this.skipOperation.Start(() => transport.createPrevTrackOp(), this.transportOperationEnded);
            }
        }
    }
}
