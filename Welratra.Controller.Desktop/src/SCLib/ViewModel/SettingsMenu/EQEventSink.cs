/*
 * Turns change notifications from an SCIDeviceMusicEqualization into typed event-argument
 * snapshots for the settings menu. The constructor creates fifteen EventWrapper instances, one per
 * sclib event id, in three groups: speaker EQ, subwoofer and soundbar. It registers each one
 * through AddEventWrapper. Every wrapper in a group shares one Generate method. So whenever a
 * wrapper builds its args, it reads all of its group's values from the sender, not just the value
 * tied to its event id. The Subscribe and Unsubscribe overrides pass this sink to the sender's own
 * subscribe and unsubscribe calls.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class EQEventSink : EventSink<SCIDeviceMusicEqualization>
    {
        /// <summary>
        /// Wrappers are built in a fixed order: EQ, then sub, then soundbar. Each is stored in its
        /// property before AddEventWrapper, so the exposed property and the registered wrapper are
        /// the same object. All fifteen set ShouldSendOnSubscribe to true.
        /// </summary>
        public EQEventSink(SCIDeviceMusicEqualization sender) : base(sender)
        {
            #region Device EQ

            // Fixed-output changes reuse the full EQ snapshot, whose IsFixed flag is the negation
            // of sender.isValid().
            FixedOutputChanged = new EventWrapper<EQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONFIXEDOUTPUT_EVENT,
                GenerateEventArgs = x => GenerateDeviceEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            // AddEventWrapper hands the wrapper to the base sink; the property assignment above
            // only keeps a typed reference for handlers.
            AddEventWrapper(FixedOutputChanged);


            // Balance events also carry ShowBalance, so a handler can decide from the same args
            // whether the balance control is shown.
            BalanceChanged = new EventWrapper<EQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONBALANCELEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateDeviceEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(BalanceChanged);

            // Treble, bass and loudness share GenerateDeviceEQEventArgs. Each arrives with
            // balance, loudness, treble, bass, ShowBalance and IsFixed, not only the level that
            // changed.
            TrebleChanged = new EventWrapper<EQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONTREBLELEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateDeviceEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(TrebleChanged);

            // Because bass uses the shared EQ generator, a new field set in
            // GenerateDeviceEQEventArgs reaches all five EQ events at once.
            BassChanged = new EventWrapper<EQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONBASSLEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateDeviceEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(BassChanged);

            // Loudness is read through getLoudnessBoost into EQEventArgs.Loudness.
            LoudnessChanged = new EventWrapper<EQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONLOUDNESSCHANGED_EVENT,
                GenerateEventArgs = x => GenerateDeviceEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(LoudnessChanged);

            #endregion

            #region SUB 

            // Subwoofer events switch to SubEQEventArgs and GenerateSubEQEventArgs. The wrapper's
            // args type and the generator's return type must match for the lambda to compile.
            SubGainChanged = new EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSUBGAINCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSubEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(SubGainChanged);

            // Crossover changes carry CrossoverIndex together with ShowCrossover, which is read
            // from shouldShowCrossoverAdjust.
            CrossoverChanged = new EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONCROSSOVERCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSubEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(CrossoverChanged);

            // Polarity events carry the same five sub values as the gain and crossover events.
            SubPolarityChanged = new EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSUBPOLARITYCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSubEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(SubPolarityChanged);

            // IsEnabledChanged listens for the sub-enabled event id and reports
            // SubEQEventArgs.IsEnabled from getSubEnabled.
            IsEnabledChanged = new EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSubEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(IsEnabledChanged);

            #endregion

            #region Soundbar

            // Soundbar events use SoundbarEQEventArgs. Its generator fills audio delay, surround
            // level, music surround level, surround enabled and surround mode.
            DialogEnhancementChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONTVDIALOGLEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(DialogEnhancementChanged);

            // Audio delay is read from getTVAudioDelay.
            AudioDelayChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONTVAUDIODELAYCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(AudioDelayChanged);

            // Surround level and music surround level come from separate getters into separate
            // args fields, under separate event ids.
            SurroundLevelChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSURROUNDLEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(SurroundLevelChanged);

            MusicSurroundLevelChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONMUSICSURROUNDLEVELCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(MusicSurroundLevelChanged);

            // Unlike IsEnabledChanged, this wrapper uses the soundbar surround-enabled event id
            // and reports SurroundEnabled.
            SurroundEnabledChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSURROUNDENABLEDCHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(SurroundEnabledChanged);

            // Last wrapper registered; its args include SurroundMode from getSurroundMode.
            SurroundModeChanged = new EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization>(this)
            {
                EventId = sclib.SCIDEVICEMUSICEQUALIZATION_ONSURROUNDMODECHANGED_EVENT,
                GenerateEventArgs = x => GenerateSoundbarEQEventArgs(x),
                ShouldSendOnSubscribe = true,
            };

            AddEventWrapper(SurroundModeChanged);

            #endregion
        }

        /// <summary>
        /// Each event has a backing field and a property with a private setter. Within the shown
        /// code, only the constructor assigns them, once each.
        /// </summary>
        private EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> _FixedOutputChanged;
        public EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> FixedOutputChanged
        {
            get { return _FixedOutputChanged; }
            private set { _FixedOutputChanged = value; }
        }

        private EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> _BalanceChanged;
        public EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> BalanceChanged
        {
            get { return _BalanceChanged; }
            private set { _BalanceChanged = value; }
        }

        private EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> _TrebleChanged;
        public EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> TrebleChanged
        {
            get { return _TrebleChanged; }
            private set { _TrebleChanged = value; }
        }

        private EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> _BassChanged;
        public EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> BassChanged
        {
            get { return _BassChanged; }
            private set { _BassChanged = value; }
        }

        private EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> _LoudnessChanged;
        public EventWrapper<EQEventArgs, SCIDeviceMusicEqualization> LoudnessChanged
        {
            get { return _LoudnessChanged; }
            private set { _LoudnessChanged = value; }
        }

        /// <summary>
        /// Sub properties are typed with SubEQEventArgs, so handlers attached here receive the
        /// subwoofer snapshot.
        /// </summary>
        private EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> _SubGainChanged;
        public EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> SubGainChanged
        {
            get { return _SubGainChanged; }
            private set { _SubGainChanged = value; }
        }

        private EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> _CrossoverChanged;
        public EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> CrossoverChanged
        {
            get { return _CrossoverChanged; }
            private set { _CrossoverChanged = value; }
        }

        private EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> _SubPolarityChanged;
        public EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> SubPolarityChanged
        {
            get { return _SubPolarityChanged; }
            private set { _SubPolarityChanged = value; }
        }

        private EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> _IsEnabledChanged;
        public EventWrapper<SubEQEventArgs, SCIDeviceMusicEqualization> IsEnabledChanged
        {
            get { return _IsEnabledChanged; }
            private set { _IsEnabledChanged = value; }
        }

        /// <summary>
        /// Soundbar properties are typed with SoundbarEQEventArgs.
        /// </summary>
        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _DialogEnhancementChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> DialogEnhancementChanged
        {
            get { return _DialogEnhancementChanged; }
            private set { _DialogEnhancementChanged = value; }
        }

        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _AudioDelayChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> AudioDelayChanged
        {
            get { return _AudioDelayChanged; }
            private set { _AudioDelayChanged = value; }
        }

        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _SurroundLevelChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> SurroundLevelChanged
        {
            get { return _SurroundLevelChanged; }
            private set { _SurroundLevelChanged = value; }
        }

        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _MusicSurroundLevelChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> MusicSurroundLevelChanged
        {
            get { return _MusicSurroundLevelChanged; }
            private set { _MusicSurroundLevelChanged = value; }
        }

        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _SurroundEnabledChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> SurroundEnabledChanged
        {
            get { return _SurroundEnabledChanged; }
            private set { _SurroundEnabledChanged = value; }
        }

        private EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> _SurroundModeChanged;
        public EventWrapper<SoundbarEQEventArgs, SCIDeviceMusicEqualization> SurroundModeChanged
        {
            get { return _SurroundModeChanged; }
            private set { _SurroundModeChanged = value; }
        }


        /// <summary>
        /// Builds the speaker EQ snapshot by calling six getters on the sender at the moment of the
        /// call. A null sender throws InvalidOperationException instead of yielding empty args.
        /// </summary>
        protected EQEventArgs GenerateDeviceEQEventArgs(SCIDeviceMusicEqualization sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            EQEventArgs args = new EQEventArgs();
            args.ShowBalance = sender.shouldShowBalance();
            args.Balance = sender.getLeftRightBalanceLevel();
            args.Loudness = sender.getLoudnessBoost();
            args.Treble = sender.getTrebleLevel();
            args.Bass = sender.getBassLevel();
            // IsFixed is derived. When isValid() returns false, the args report IsFixed true; a
            // valid EQ reports false.
            args.IsFixed = !sender.isValid();

            return args;
        }

        /// <summary>
        /// Reads the five subwoofer values; a null sender throws, as in the other generators.
        /// </summary>
        protected SubEQEventArgs GenerateSubEQEventArgs(SCIDeviceMusicEqualization sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            SubEQEventArgs args = new SubEQEventArgs();
            args.IsEnabled = sender.getSubEnabled();
            args.CrossoverIndex = sender.getCrossoverIndex();
            args.ShowCrossover = sender.shouldShowCrossoverAdjust();
            args.SubGain = sender.getSubGain();
            args.SubPolarity = sender.getSubPolarity();

            return args;
        }

        /// <summary>
        /// Same null rule. Each call queries the sender anew, so the args reflect the state at
        /// generation time.
        /// </summary>
        protected SoundbarEQEventArgs GenerateSoundbarEQEventArgs(SCIDeviceMusicEqualization sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            SoundbarEQEventArgs args = new SoundbarEQEventArgs();
            args.AudioDelay = sender.getTVAudioDelay();
            args.SurroundLevel = sender.getSurroundLevel();
            args.MusicSurroundLevel = sender.getMusicSurroundLevel();
            args.SurroundEnabled = sender.getSurroundEnabled();
            args.SurroundMode = sender.getSurroundMode();

            return args;
        }

        /// <summary>
        /// Hands this sink object to sender.subscribe. Unsubscribe below passes the same object to
        /// sender.unsubscribe to reverse it.
        /// </summary>
        protected override void Subscribe(SCIDeviceMusicEqualization sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIDeviceMusicEqualization sender)
        {
            sender.unsubscribe(this);
        }
    }
}
