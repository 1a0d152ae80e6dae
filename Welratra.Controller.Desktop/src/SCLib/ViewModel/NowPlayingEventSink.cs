/*
 * Wraps one SCINowPlaying object and exposes five of its notifications as typed event wrappers,
 * each keyed by an sclib event id. The constructor builds each wrapper, attaches a closure that
 * turns the sender into event arguments, and registers it with the base EventSink through
 * AddEventWrapper. Subscribe and Unsubscribe hand this sink itself to the sender. Each closure
 * queries the sender for interfaces, reads string properties from the source interface and parses
 * them. When a required interface is missing, the closure returns null instead of arguments.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Acts as an event sink, subscribing for events from a particular SCINowPlaying object.
    /// </summary>
    public class NowPlayingEventSink : EventSink<SCINowPlaying>
    {
        #region Attributes

        private EventWrapper<NowPlayingEventArgs, SCINowPlaying> musicChanged;
        private EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying> alarmRunningChanged;
        private EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying> snoozeRunningChanged;
        private EventWrapper<NowPlayingSleepTimerEventArgs, SCINowPlaying> sleepTimerGenerationChanged;
        /// <summary>
        /// TV equalization changes reuse the same argument type and generator as music changes, so
        /// handlers receive the full set of track packages.
        /// </summary>
        private EventWrapper<NowPlayingEventArgs, SCINowPlaying> tvEqualizationChanged;

        /// <summary>
        /// The setter is private and is called only by the constructor, so each wrapper is fixed
        /// for the life of the sink.
        /// </summary>
        public EventWrapper<NowPlayingEventArgs, SCINowPlaying> MusicChanged
        {
            get
            {
                return this.musicChanged;
            }

            private set
            {
                this.musicChanged = value;
            }
        }

        public EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying> AlarmRunningChanged
        {
            get
            {
                return this.alarmRunningChanged;
            }

            private set
            {
                this.alarmRunningChanged = value;
            }
        }

        public EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying> SnoozeRunningChanged
        {
            get
            {
                return this.snoozeRunningChanged;
            }

            private set
            {
                this.snoozeRunningChanged = value;
            }
        }

        public EventWrapper<NowPlayingSleepTimerEventArgs, SCINowPlaying> SleepTimerGenerationChanged
        {
            get
            {
                return this.sleepTimerGenerationChanged;
            }

            private set
            {
                this.sleepTimerGenerationChanged = value;
            }
        }

        public EventWrapper<NowPlayingEventArgs, SCINowPlaying> TVEqualizationChanged
        {
            get
            {
                return this.tvEqualizationChanged;
            }

            private set
            {
                this.tvEqualizationChanged = value;
            }
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Initializes a new instance of the NowPlayingEventSink class, encapsulating events and behavior for a SCINowPlaying object.
        /// </summary>
        public NowPlayingEventSink(SCINowPlaying sender) : base(sender)
        {
            // Each wrapper is created and then passed to AddEventWrapper. This wrapper's arguments
            // come from GenerateEventArgs.
            this.MusicChanged = new EventWrapper<NowPlayingEventArgs, SCINowPlaying>(this)
                                    {
                                        EventId = sclib.SCINOWPLAYING_ONMUSICCHANGED_EVENT,
                                        GenerateEventArgs = this.GenerateEventArgs,
                                        ShouldSendOnSubscribe = true
                                    };
            this.AddEventWrapper(this.MusicChanged);

            // The alarm and snooze wrappers share one generator because both report the single
            // combined AlarmState rather than their own flag.
            this.AlarmRunningChanged = new EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying>(this)
                                           {
                                               EventId = sclib.SCINOWPLAYING_ONALARMRUNNINGCHANGED_EVENT,
                                               GenerateEventArgs = this.GenerateAlarmStateEventArgs,
                                               ShouldSendOnSubscribe = true
                                           };
            this.AddEventWrapper(this.AlarmRunningChanged);

            this.SnoozeRunningChanged = new EventWrapper<NowPlayingAlarmStateEventArgs, SCINowPlaying>(this)
                                            {
                                                EventId = sclib.SCINOWPLAYING_ONSNOOZERUNNINGCHANGED_EVENT,
                                                GenerateEventArgs = this.GenerateAlarmStateEventArgs,
                                                ShouldSendOnSubscribe = true
                                            };
            this.AddEventWrapper(this.SnoozeRunningChanged);

            this.SleepTimerGenerationChanged = new EventWrapper<NowPlayingSleepTimerEventArgs, SCINowPlaying>(this)
                                                   {
                                                       EventId = sclib.SCINOWPLAYING_ONSLEEPTIMERGENERATIONCHANGED_EVENT,
                                                       GenerateEventArgs = this.GenerateSleepTimerEventArgs,
                                                       ShouldSendOnSubscribe = true
                                                   };
            this.AddEventWrapper(this.SleepTimerGenerationChanged);

            // This is the only wrapper of the five with ShouldSendOnSubscribe set to false.
            this.TVEqualizationChanged = new EventWrapper<NowPlayingEventArgs, SCINowPlaying>(this)
                                             {
                                                 EventId = sclib.SCINOWPLAYING_ONTVEQUALIZATIONCHANGED_EVENT,
                                                 GenerateEventArgs = this.GenerateEventArgs,
                                                 ShouldSendOnSubscribe = false
                                             };
            this.AddEventWrapper(this.TVEqualizationChanged);
        }

        #endregion

        #region Nonpublic interface

        #region EventSink<SCINowPlaying> overrides

        /// <summary>
        /// The sender is given this sink object as the subscriber, so the pairing with Unsubscribe
        /// must use the same instance.
        /// </summary>
        protected override void Subscribe(SCINowPlaying sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCINowPlaying sender)
        {
            sender.unsubscribe(this);
        }

        #endregion

        #region Event argument closures

        /// <summary>
        /// Queries the four packages separately. Source, transport and ratings are all required,
        /// and if any one is null the result is null. Behaviors is optional and is passed on even
        /// when null.
        /// </summary>
        protected NowPlayingEventArgs GenerateEventArgs(SCINowPlaying sender)
        {
            SCINowPlayingSource nowPlayingSource = sender.QueryInterface<SCINowPlayingSource>();

            SCINowPlayingTransport nowPlayingTransport = sender.QueryInterface<SCINowPlayingTransport>();

            SCINowPlayingRatings nowPlayingRatings = sender.QueryInterface<SCINowPlayingRatings>();

            SCINowPlayingBehaviors nowPlayingBehaviors = sender.QueryInterface<SCINowPlayingBehaviors>();

            return null == nowPlayingSource || null == nowPlayingTransport || null == nowPlayingRatings ? null : new NowPlayingEventArgs { NowPlayingSource = nowPlayingSource, NowPlayingTransport = nowPlayingTransport, NowPlayingRatings = nowPlayingRatings, NowPlayingBehaviors = nowPlayingBehaviors };
        }

        /// <summary>
        /// Reads both flags and folds them into one state, with snooze taking precedence. Alarm
        /// true and snooze true gives Snoozed. Alarm true and snooze false gives Running. Both
        /// false gives None. The result is null only when the source interface is missing.
        /// </summary>
        public NowPlayingAlarmStateEventArgs GenerateAlarmStateEventArgs(SCINowPlaying sender)
        {
            SCINowPlayingSource nowPlayingSource = sender.QueryInterface<SCINowPlayingSource>();

            if (null == nowPlayingSource)
            {
                return null;
            }

            NowPlayingAlarmStateEventArgs args = new NowPlayingAlarmStateEventArgs();

            // A property that cannot be read or parsed counts as false, so a failed read yields
            // AlarmState.None rather than an error.
            bool alarmRunning = GetBooleanProperty(nowPlayingSource, SCNPMetadataType.SC_NP_META_ALARM_RUNNING);
            bool snoozeRunning = GetBooleanProperty(nowPlayingSource, SCNPMetadataType.SC_NP_META_SNOOZE_RUNNING);

            args.AlarmState = AlarmState.None;
            if (snoozeRunning)
            {
                args.AlarmState = AlarmState.Snoozed;
            }
            else if (alarmRunning)
            {
                args.AlarmState = AlarmState.Running;
            }

            return args;
        }

        /// <summary>
        /// Generation is taken from the integer property. A failed read or parse leaves it at 0.
        /// The result is null only when the source interface is missing.
        /// </summary>
        public NowPlayingSleepTimerEventArgs GenerateSleepTimerEventArgs(SCINowPlaying sender)
        {
            SCINowPlayingSource nowPlayingSource = sender.QueryInterface<SCINowPlayingSource>();

            if (null == nowPlayingSource)
            {
                return null;
            }

            NowPlayingSleepTimerEventArgs args = new NowPlayingSleepTimerEventArgs();
            args.Generation = GetIntegerProperty(nowPlayingSource, SCNPMetadataType.SC_NP_META_SLEEP_TIMER_GENERATION);

            return args;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so bool.TryParse runs only when getProperty returns
        /// SC_RET_OK. bool.TryParse ignores case, so "True" and "true" give true, while "1" fails
        /// to parse and gives false.
        /// </summary>
        private static bool GetBooleanProperty(SCINowPlayingSource nowPlayingSource, SCNPMetadataType type)
        {
            string nowPlayingStringProperty;
            bool nowPlayingBoolProperty = false;

            return (SCRet.SC_RET_OK == nowPlayingSource.getProperty((int)type, out nowPlayingStringProperty) &&
                    bool.TryParse(nowPlayingStringProperty, out nowPlayingBoolProperty)) ? nowPlayingBoolProperty : false;
        }

        /// <summary>
        /// Follows the same pattern as GetBooleanProperty. For example, "12" gives 12 and "-3"
        /// gives -3, while text such as "abc", or a number beyond the range of int, fails to parse
        /// and gives 0.
        /// </summary>
        private static int GetIntegerProperty(SCINowPlayingSource nowPlayingSource, SCNPMetadataType type)
        {
            string nowPlayingStringProperty;
            int nowPlayingIntegerProperty = 0;

            return (SCRet.SC_RET_OK == nowPlayingSource.getProperty((int)type, out nowPlayingStringProperty) &&
                    int.TryParse(nowPlayingStringProperty, out nowPlayingIntegerProperty)) ? nowPlayingIntegerProperty : 0;
        }
        #endregion

        #endregion
    }
}
