/*
 * Turns a browse data source's play-queue notifications into two typed events: one for whether the
 * queue is in use and one for its current item. The constructor throws unless the source exposes a
 * queue manager, then registers both event wrappers with the base sink. Both wrappers build their
 * arguments with one shared method, which asks the sender for the queue manager again each time.
 * Unsubscribing runs the base logic and then drops the cached manager.
 */
using System;
using System.Diagnostics.Contracts;
using Welratra.SCLib.Interop;
using Welratra.SCLib.Interop.Wrappers;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class PlayQueueManagerEventSink : BrowseDataSourceEventSink
    {
        #region Attributes

        /// <summary>
        /// Set in the constructor and cleared on unsubscribe; GeneratePlayQueueManagerEventArgs
        /// does not read it but queries the sender afresh.
        /// </summary>
        private SCIPlayQueueMgr queueManager;

        #endregion /* Attributes */

        #region Constructor

        public PlayQueueManagerEventSink(SCIBrowseDataSource sender)
            : base(sender)
        {
            queueManager = sender.QueryInterface<SCIPlayQueueMgr>();

            // Throwing here means neither wrapper is created or registered for a source without a
            // queue manager.
            if (queueManager == null)
            {
                throw new InvalidOperationException("Cannot make a PlayQueueManagerEventSink for a browse data source that has no queue manager.");
            }

            // The two wrappers differ only in their event id and share the argument generator
            // below.
            QueueInUseChanged = new EventWrapper<PlayQueueManagerEventArgs, SCIBrowseDataSource>(this)
            {
                EventId = sclib.SCIBROWSEDATASOURCE_ONQUEUEINUSECHANGED_EVENT,
                GenerateEventArgs = GeneratePlayQueueManagerEventArgs,
                ShouldSendOnSubscribe = true        // We want to know what the state is now.
            };
            AddEventWrapper(QueueInUseChanged);

            QueueCurrentItemChanged = new EventWrapper<PlayQueueManagerEventArgs, SCIBrowseDataSource>(this)
            {
                EventId = sclib.SCIBROWSEDATASOURCE_ONQUEUECURRENTITEMCHANGED_EVENT,
                GenerateEventArgs = GeneratePlayQueueManagerEventArgs,
                ShouldSendOnSubscribe = true        // We want to know what the state is now.
            };
            AddEventWrapper(QueueCurrentItemChanged);
        }

        #endregion /* Constructor */

        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        #region Contractual properties

        public EventWrapper<PlayQueueManagerEventArgs, SCIBrowseDataSource> QueueInUseChanged { get; private set; }

        public EventWrapper<PlayQueueManagerEventArgs, SCIBrowseDataSource> QueueCurrentItemChanged { get; private set; }

        #endregion /* Contractual properties */

        #region Methods

        /// <summary>
        /// Returns null if the sender no longer exposes a queue manager; otherwise the index and
        /// in-use flag are read at the moment this runs.
        /// </summary>
        protected PlayQueueManagerEventArgs GeneratePlayQueueManagerEventArgs(SCIBrowseDataSource sender)
        {
            SCIPlayQueueMgr queueManager = sender.QueryInterface<SCIPlayQueueMgr>();
            if (queueManager == null)
            {
                return null;
            }
            else
            {
                return new PlayQueueManagerEventArgs
                {
                    PlayQueueManager = queueManager,
                    CurrentItemIndex = queueManager.getCurrentItemIndex(),
                    IsInUse = queueManager.isInUse()
                };
            }
        }

        protected override void Unsubscribe(SCIBrowseDataSource sender)
        {
            base.Unsubscribe(sender);
            queueManager = null;
        }

        #endregion /* Methods */
    }
}
