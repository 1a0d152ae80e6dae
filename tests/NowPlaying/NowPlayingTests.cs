using System;
using System.Collections.Generic;
using System.Linq;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.NowPlaying
{
    /// <summary>
    /// Now playing, transport and the sleep timer against the stand-in's household
    /// (stubs/sclib-csharp/household.txt: the Kitchen group plays track 2 of 3 of its queue).
    /// NowPlayingViewModel, TransportViewModel, VolumeViewModel and SleepTimerViewModel hold WPF
    /// types in their fields (or their base's) and do not load under Mono, so the tests go through
    /// what they stand on: the now playing event sink, the operation wrapper and the program's actions.
    /// </summary>
    [Collection("sclib-csharp")]
    public class NowPlayingTests : IDisposable
    {
        private readonly SCILibrary library;
        private readonly SCIHousehold household;
        private readonly SCIZoneGroup kitchen;

        /// <summary>
        /// The library's work (operations ending) is queued until the test drains it, as the UI
        /// thread does in the program.
        /// </summary>
        private sealed class QueuedUIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        private static readonly QueuedUIThread uiThread = new QueuedUIThread();

        /// <summary>
        /// The program's ActionFactory, keeping the text pane it makes when the library asks for one
        /// (showing it, MessageWindow, is WPF).
        /// </summary>
        private sealed class TextPaneFactory : ActionFactory
        {
            public SCIAction Made;

            public override SCIAction createDisplayTextPaneAction(string sTitle, string sText, SCIInfoViewTextPaneMetadata pMetadata)
            {
                return this.Made = base.createDisplayTextPaneAction(sTitle, sText, pMetadata);
            }
        }

        public NowPlayingTests()
        {
            // Another test may have left the library running with other parameters.
            sclib.SCLibTerm(sclib.SCLibInit(new SCLibParameters()));
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = uiThread;
            this.library = sclib.SCLibInit(parameters);
            this.household = this.library.getHousehold();
            this.kitchen = new Collection<SCIZoneGroup>(this.household.getZoneGroups())
                .First(g => new Collection<SCIDevice>(g.getDevices()).Any(d => d.getTitle() == "Kitchen"));
        }

        public void Dispose()
        {
            sclib.SCLibTerm(this.library);
        }

        private void Drain()
        {
            this.library.SCLibUIThreadCallback();
        }

        /// <summary>
        /// Runs the operation as the view models do and returns how it ended.
        /// </summary>
        private OperationEndState Run<TOp>(OperationWrapper<TOp> wrapper, Func<TOp> create) where TOp : SCIOp
        {
            OperationEndState? ended = null;
            wrapper.Start(create, (state, serial, result) => ended = state);
            this.Drain();
            Assert.NotNull(ended);
            return ended.Value;
        }

        private static string Line(SCINowPlayingSource source, SCNPMetadataType line)
        {
            string value;
            Assert.Equal(SCRet.SC_RET_OK, source.getProperty((int)line, out value));
            return value;
        }

        [Fact]
        public void TheMetadataLinesAreThoseOfThePlayingTrack()
        {
            NowPlayingEventSink sink = new NowPlayingEventSink(this.kitchen.QueryInterface<SCINowPlaying>());
            NowPlayingEventArgs music = null;
            EventHandler<NowPlayingEventArgs> handler = (sender, e) => music = e;
            sink.MusicChanged.Event += handler;
            sink.MusicChanged.OnEvent(sink.Sender, handler);
            sink.MusicChanged.Event -= handler;

            Assert.True(music.NowPlayingTransport.hasMusic());
            Assert.Equal(new[] { "Coffee and Rain", "The Early Birds", "Daybreak" }, new[]
            {
                Line(music.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1),
                Line(music.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_2),
                Line(music.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_3),
            });
        }

        [Fact]
        public void PlayPauseTogglesTheGroupsTransportState()
        {
            NowPlayingEventSink sink = new NowPlayingEventSink(this.kitchen.QueryInterface<SCINowPlaying>());
            List<SCNPPlaybackState> states = new List<SCNPPlaybackState>();
            EventHandler<NowPlayingEventArgs> handler = (sender, e) => states.Add(e.NowPlayingTransport.getPlaybackState());
            sink.MusicChanged.Event += handler;
            SCINowPlayingTransport transport = sink.Sender.QueryInterface<SCINowPlayingTransport>();
            try
            {
                Assert.True(transport.isPlayPauseEnabled());
                Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(new OperationWrapper<SCIOp>(), () => transport.createPauseOp()));
                Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(new OperationWrapper<SCIOp>(), () => transport.createPlayOp()));
            }
            finally
            {
                sink.MusicChanged.Event -= handler;
            }

            // The first state is the one the library sends on subscribe.
            Assert.Equal(new[] { SCNPPlaybackState.SC_NP_PLAYBACK_PLAYING, SCNPPlaybackState.SC_NP_PLAYBACK_PAUSED, SCNPPlaybackState.SC_NP_PLAYBACK_PLAYING }, states.ToArray());
        }

        [Fact]
        public void InfoOnTheTrackIsShownThroughTheProgramsTextPane()
        {
            // The program's factory, bound to the library as Listener binds it.
            TextPaneFactory factory = new TextPaneFactory();
            new LibraryManager(this.library, factory);
            // The descriptor the main window's Info command reads, and its action for the group.
            SCIActionDescriptor info = this.kitchen.QueryInterface<SCINowPlaying>().QueryInterface<SCINowPlayingSource>().getInfoViewActionDescriptor();
            SCIActionContext context = info.QueryInterface<SCIActionOnGroupDescriptor>().getAction(this.kitchen.getID());

            // With no main window the pane is answered as cancelled.
            Assert.Equal(SCActionCompletionStatus.DONE_WITH_ACTION, context.perform());
            Assert.True(context.getPropertyBag().getBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL));
            DisplayTextPaneAction pane = Assert.IsType<DisplayTextPaneAction>(factory.Made);
            Assert.Equal("Coffee and Rain", pane.Title);
            Assert.Equal("Track: Coffee and Rain\nArtist: The Early Birds\nAlbum: Daybreak\nTrack 2 of 3", pane.Content);
        }

        [Fact]
        public void ARatedTrackOffersItsRatingsAndTheChoiceIsReadBack()
        {
            NowPlayingEventSink sink = new NowPlayingEventSink(this.kitchen.QueryInterface<SCINowPlaying>());
            List<SCINowPlayingRatings> shown = new List<SCINowPlayingRatings>();
            EventHandler<NowPlayingEventArgs> handler = (sender, e) => shown.Add(e.NowPlayingRatings);
            sink.MusicChanged.Event += handler;
            this.Drain();
            try
            {
                // The ratings NowPlayingViewModel makes its buttons from, and the action
                // RatingItem.GetAction hands the now playing panel to perform.
                SCINowPlayingRatings ratings = Assert.Single(shown);
                Assert.Equal(new[] { "Thumbs Up", "Thumbs Down" }, new[] { ratings.getRatingDisplayString(0), ratings.getRatingDisplayString(1) });
                ratings.getActionForRating(1).perform();
                this.Drain();
            }
            finally
            {
                sink.MusicChanged.Event -= handler;
            }

            // The choice comes back as the sink's next music change, from which the buttons are redrawn.
            Assert.Equal(2, shown.Count);
            Assert.True(shown[1].isRated(1));
            Assert.Equal("x-stand-in-rating:thumbsdown/rated", shown[1].getRatingImageURL(1));
        }

        [Fact]
        public void ABrowseItemDroppedOnARoomPlaysThereOrIsAddedAtTheQueuesEnd()
        {
            SCIZoneGroup bedroom = new Collection<SCIZoneGroup>(this.household.getZoneGroups())
                .First(g => new Collection<SCIDevice>(g.getDevices()).Any(d => d.getTitle() == "Bedroom"));
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(this.household);
            try
            {
                browse.Items.KeyboardSelection = browse.Items.ToList().FindIndex(i => i.Name == "Playlists");
                browse.Browse();
                // The descriptors the browse pane puts in the drag, as the room's PlayNow runs them.
                List<SCIActionDescriptor> actions = new Collection<SCIActionDescriptor>(browse.Items.First(i => i.Name == "Favourites").BrowseItem.getActions()).ToList();
                Action<string> drop = id => actions.First(a => a.getActionID() == id).QueryInterface<SCIActionOnGroupDescriptor>().getAction(bedroom.getID()).perform();

                drop(sclib.SC_ACTIONID_PLAY_NOW);
                SCINowPlayingTransport transport = bedroom.QueryInterface<SCINowPlaying>().QueryInterface<SCINowPlayingTransport>();
                Assert.Equal(SCNPPlaybackState.SC_NP_PLAYBACK_PLAYING, transport.getPlaybackState());
                Assert.Equal("Slow River", Line(transport.QueryInterface<SCINowPlayingSource>(), SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1));

                drop(sclib.SC_ACTIONID_PLAYMENU_ADD_TO_QUEUE);
                Assert.Equal(2u, bedroom.QueryInterface<SCIPlayQueueMgr>().QueryInterface<SCIBrowseDataSource>().getNumItems());
            }
            finally
            {
                browse.Invalidate();
            }
        }

        [Fact]
        public void NextTrackMovesTheQueuePositionAndStopsAtTheEnd()
        {
            SCINowPlaying nowPlaying = this.kitchen.QueryInterface<SCINowPlaying>();
            SCINowPlayingTransport transport = nowPlaying.QueryInterface<SCINowPlayingTransport>();
            SCINowPlayingSource source = nowPlaying.QueryInterface<SCINowPlayingSource>();
            SCIPlayQueueMgr queue = this.kitchen.QueryInterface<SCIPlayQueueMgr>();
            Assert.Equal(1, queue.getCurrentItemIndex());

            OperationWrapper<SCIOp> skip = new OperationWrapper<SCIOp>();
            Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(skip, () => transport.createNextTrackOp()));
            Assert.Equal(2, queue.getCurrentItemIndex());
            Assert.Equal("Slow River", Line(source, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1));

            // On the last track (repeat off) there is no next one: the skip ends with an error,
            // which the transport view model reports, and the position stays.
            Assert.False(transport.isNextTrackEnabled());
            Assert.Equal(OperationEndState.CompletedWithError, this.Run(skip, () => transport.createNextTrackOp()));
            Assert.Equal(2, queue.getCurrentItemIndex());

            Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(skip, () => transport.createPrevTrackOp()));
            Assert.Equal(1, queue.getCurrentItemIndex());
        }

        [Fact]
        public void ASleepTimerIsSetAndItsRemainingTimeRead()
        {
            SCINowPlaying nowPlaying = this.kitchen.QueryInterface<SCINowPlaying>();
            NowPlayingEventSink sink = new NowPlayingEventSink(nowPlaying);
            int generation = 0;
            EventHandler<NowPlayingSleepTimerEventArgs> handler = (sender, e) => generation = e.Generation;
            sink.SleepTimerGenerationChanged.Event += handler;
            SCINowPlayingSleepTimer timer = nowPlaying.QueryInterface<SCINowPlayingSleepTimer>();
            try
            {
                // The times the sleep timer offers; index 2 is 30 minutes.
                Assert.Equal(30 * 60, timer.getTimeForIndex(2));
                Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(new OperationWrapper<SCIOp>(), () => timer.createConfigureSleepTimerOp(2)));
                Assert.NotEqual(0, generation);

                OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration> remaining = new OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration>();
                Assert.Equal(OperationEndState.CompletedSuccessfully, this.Run(remaining, () => timer.createGetRemainingSleepTimerDurationOp()));
                Assert.Equal((uint)generation, remaining.Operation.getCurrentSleepTimerGeneration());
                TimeSpan left;
                Assert.True(TimeSpan.TryParse(remaining.Operation.getRemainingSleepTimerDuration(), out left));
                Assert.InRange(left, TimeSpan.FromMinutes(29), TimeSpan.FromMinutes(30));
            }
            finally
            {
                sink.SleepTimerGenerationChanged.Event -= handler;
            }
        }
    }
}
