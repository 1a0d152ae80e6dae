// Stand-in for the native controller library sclib-csharp: a room's sound settings (basic EQ,
// sub, surround, TV dialog and night sound) through SCIDeviceMusicEqualization, read from and kept
// in the household's rooms.
#include "model.h"

static Device* eq(Obj* o) { return dynamic_cast<Device*>(o); }

// The ranges of the settings.
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_BASS_LEVEL_get() { return -10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_BASS_LEVEL_get() { return 10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_TREBLE_LEVEL_get() { return -10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_TREBLE_LEVEL_get() { return 10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_BALANCE_LEVEL_get() { return -100; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_BALANCE_LEVEL_get() { return 100; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_SUB_GAIN_get() { return -15; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_SUB_GAIN_get() { return 15; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_SURROUND_LEVEL_get() { return -15; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_SURROUND_LEVEL_get() { return 15; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_HEIGHT_CHANNEL_LEVEL_get() { return -10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_HEIGHT_CHANNEL_LEVEL_get() { return 10; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_TV_AUDIO_DELAY_get() { return 0; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_TV_AUDIO_DELAY_get() { return 5; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MIN_CROSSOVER_FREQ_get() { return 50; }
EXPORT int CSharp_SCIDeviceMusicEqualization_MAX_CROSSOVER_FREQ_get() { return 110; }
EXPORT int CSharp_SCIDeviceMusicEqualization_DEFAULT_CROSSOVER_FREQ_get() { return 80; }

static int clampi(int v, int lo, int hi) { return v < lo ? lo : v > hi ? hi : v; }

// Sets an int setting of the room; a change calls the sinks with the setting's event.
static void set_int(Obj* self, int Device::*f, int v, int lo, int hi, const char* ev) {
    Device* d = eq(self);
    if (!d) return;
    v = clampi(v, lo, hi);
    if (d->*f == v) return;
    d->*f = v;
    if (ev) fire(d, ev);
}
static void set_bool(Obj* self, bool Device::*f, bool v, const char* ev) {
    Device* d = eq(self);
    if (!d || d->*f == v) return;
    d->*f = v;
    if (ev) fire(d, ev);
}

EXPORT sbool CSharp_SCIDeviceMusicEqualization_isValid(Obj* self) { return eq(self) != nullptr; }
EXPORT wch* CSharp_SCIDeviceMusicEqualization_getRecommendedTitle(Obj* self) { return ret_str(eq(self) ? eq(self)->name + " EQ" : ""); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getBassLevel(Obj* self) { return eq(self) ? eq(self)->bass : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setBassLevel(Obj* self, int v) { set_int(self, &Device::bass, v, -10, 10, "SCIDEVICEMUSICEQUALIZATION_ONBASSLEVELCHANGED_EVENT"); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getTrebleLevel(Obj* self) { return eq(self) ? eq(self)->treble : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setTrebleLevel(Obj* self, int v) { set_int(self, &Device::treble, v, -10, 10, "SCIDEVICEMUSICEQUALIZATION_ONTREBLELEVELCHANGED_EVENT"); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getLeftRightBalanceLevel(Obj* self) { return eq(self) ? eq(self)->balance : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setLeftRightBalanceLevel(Obj* self, int v) { set_int(self, &Device::balance, v, -100, 100, "SCIDEVICEMUSICEQUALIZATION_ONBALANCELEVELCHANGED_EVENT"); }
EXPORT sbool CSharp_SCIDeviceMusicEqualization_getLoudnessBoost(Obj* self) { return eq(self) && eq(self)->loudness; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setLoudnessBoost(Obj* self, sbool v) { set_bool(self, &Device::loudness, B(v), "SCIDEVICEMUSICEQUALIZATION_ONLOUDNESSCHANGED_EVENT"); }
// Balance is for a room that plays stereo on its own (not a home theater set).
EXPORT sbool CSharp_SCIDeviceMusicEqualization_shouldShowBalance(Obj* self) { return eq(self) && !eq(self)->homeTheater; }
EXPORT sbool CSharp_SCIDeviceMusicEqualization_shouldShowCrossoverAdjust(Obj* self) { return eq(self) && eq(self)->subPresent; }

EXPORT sbool CSharp_SCIDeviceMusicEqualization_getSubEnabled(Obj* self) { return eq(self) && eq(self)->subPresent && eq(self)->subEnabled; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSubEnabled(Obj* self, sbool v) {
    if (eq(self) && eq(self)->subPresent) set_bool(self, &Device::subEnabled, B(v), "SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT");
}
EXPORT int CSharp_SCIDeviceMusicEqualization_getSubGain(Obj* self) { return eq(self) ? eq(self)->subGain : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSubGain(Obj* self, int v) { set_int(self, &Device::subGain, v, -15, 15, "SCIDEVICEMUSICEQUALIZATION_ONSUBGAINCHANGED_EVENT"); }
EXPORT sbool CSharp_SCIDeviceMusicEqualization_getSubPolarity(Obj* self) { return eq(self) && eq(self)->subPolarity; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSubPolarity(Obj* self, sbool v) { set_bool(self, &Device::subPolarity, B(v), "SCIDEVICEMUSICEQUALIZATION_ONSUBPOLARITYCHANGED_EVENT"); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getCrossover(Obj* self) { return eq(self) ? eq(self)->subCrossover : 80; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setCrossover(Obj* self, int v) { set_int(self, &Device::subCrossover, v, 50, 110, "SCIDEVICEMUSICEQUALIZATION_ONCROSSOVERCHANGED_EVENT"); }
// The crossover in 10 Hz steps from 50 Hz.
EXPORT int CSharp_SCIDeviceMusicEqualization_getCrossoverIndex(Obj* self) { return (CSharp_SCIDeviceMusicEqualization_getCrossover(self) - 50) / 10; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setCrossoverIndex(Obj* self, int i) { CSharp_SCIDeviceMusicEqualization_setCrossover(self, 50 + i * 10); }
StrArray* new_strarray();
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_getCrossoverIndexLabels(Obj*) {
    StrArray* a = new_strarray();
    for (int f = 50; f <= 110; f += 10) a->v.push_back(std::to_string(f) + " Hz");
    return a;
}

EXPORT sbool CSharp_SCIDeviceMusicEqualization_getSurroundEnabled(Obj* self) { return eq(self) && eq(self)->surroundPresent && eq(self)->surroundEnabled; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSurroundEnabled(Obj* self, sbool v) {
    if (eq(self) && eq(self)->surroundPresent) set_bool(self, &Device::surroundEnabled, B(v), nullptr);
}
EXPORT int CSharp_SCIDeviceMusicEqualization_getSurroundLevel(Obj* self) { return eq(self) ? eq(self)->surroundLevel : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSurroundLevel(Obj* self, int v) { set_int(self, &Device::surroundLevel, v, -15, 15, nullptr); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getMusicSurroundLevel(Obj* self) { return eq(self) ? eq(self)->rearLevel : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setMusicSurroundLevel(Obj* self, int v) { set_int(self, &Device::rearLevel, v, -15, 15, nullptr); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getSurroundMode(Obj* self) { Device* d = eq(self); return d ? atoi(d->fields["surroundmode"].c_str()) : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setSurroundMode(Obj* self, int m) { if (Device* d = eq(self)) d->fields["surroundmode"] = std::to_string(m); }
EXPORT int CSharp_SCIDeviceMusicEqualization_getTVAudioDelay(Obj* self) { return eq(self) ? eq(self)->tvDelay : 0; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setTVAudioDelay(Obj* self, int v) { set_int(self, &Device::tvDelay, v, 0, 5, nullptr); }
EXPORT sbool CSharp_SCIDeviceMusicEqualization_getTVDialogEnhancement(Obj* self) { return eq(self) && eq(self)->dialog; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setTVDialogEnhancement(Obj* self, sbool v) {
    if (eq(self) && eq(self)->homeTheater) set_bool(self, &Device::dialog, B(v), nullptr);
}
EXPORT sbool CSharp_SCIDeviceMusicEqualization_getNightMode(Obj* self) { return eq(self) && eq(self)->nightMode; }
EXPORT void CSharp_SCIDeviceMusicEqualization_setNightMode(Obj* self, sbool v) {
    if (eq(self) && eq(self)->homeTheater) set_bool(self, &Device::nightMode, B(v), nullptr);
}

EXPORT void CSharp_SCIDeviceMusicEqualization_resetBasicEq(Obj* self) {
    CSharp_SCIDeviceMusicEqualization_setBassLevel(self, 0);
    CSharp_SCIDeviceMusicEqualization_setTrebleLevel(self, 0);
    CSharp_SCIDeviceMusicEqualization_setLeftRightBalanceLevel(self, 0);
    CSharp_SCIDeviceMusicEqualization_setLoudnessBoost(self, 1);
}
EXPORT void CSharp_SCIDeviceMusicEqualization_resetSubEq(Obj* self) {
    CSharp_SCIDeviceMusicEqualization_setSubGain(self, 0);
    CSharp_SCIDeviceMusicEqualization_setSubPolarity(self, 0);
    CSharp_SCIDeviceMusicEqualization_setCrossover(self, 80);
}
EXPORT void CSharp_SCIDeviceMusicEqualization_resetSurround(Obj* self) {
    CSharp_SCIDeviceMusicEqualization_setSurroundLevel(self, 0);
    CSharp_SCIDeviceMusicEqualization_setMusicSurroundLevel(self, 0);
}
EXPORT void CSharp_SCIDeviceMusicEqualization_resetTVDialog(Obj* self) {
    CSharp_SCIDeviceMusicEqualization_setTVDialogEnhancement(self, 0);
    CSharp_SCIDeviceMusicEqualization_setTVAudioDelay(self, 0);
}

static Op* eq_op(Obj* self, std::function<void(Obj*)> set) {
    Device* d = eq(self);
    return make_op("SCIOp", [d, set](Op*) -> uint16_t {
        if (!d) return SC_RET_FAIL;
        set(d);
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createSetBassLevelOp(Obj* self, int v) { return eq_op(self, [v](Obj* d) { CSharp_SCIDeviceMusicEqualization_setBassLevel(d, v); }); }
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createSetTrebleLevelOp(Obj* self, int v) { return eq_op(self, [v](Obj* d) { CSharp_SCIDeviceMusicEqualization_setTrebleLevel(d, v); }); }
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createSetLeftRightBalanceLevelOp(Obj* self, int v) { return eq_op(self, [v](Obj* d) { CSharp_SCIDeviceMusicEqualization_setLeftRightBalanceLevel(d, v); }); }
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createSetLoudnessBoostOp(Obj* self, sbool v) { return eq_op(self, [v](Obj* d) { CSharp_SCIDeviceMusicEqualization_setLoudnessBoost(d, v); }); }
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createResetAllOp(Obj* self) {
    return eq_op(self, [](Obj* d) {
        CSharp_SCIDeviceMusicEqualization_resetBasicEq(d);
        CSharp_SCIDeviceMusicEqualization_resetSubEq(d);
    });
}
EXPORT Obj* CSharp_SCIDeviceMusicEqualization_createRefreshCacheOp(Obj* self) { return eq_op(self, [](Obj*) {}); }
