// Stand-in for the native controller library sclib-csharp: what each group plays, its transport,
// ratings and sleep timer (SCINowPlaying*), group and room volume and mute (SCIGroupVolume,
// SCIDeviceVolume), and the queue (SCIPlayQueueMgr) with the saved playlists (SCIWelratraPlaylist).
#include "model.h"
#include <algorithm>

StrArray* new_strarray();
PropBag* new_propbag();
void topology_changed();

static NowPlaying* np(Obj* o) { return dynamic_cast<NowPlaying*>(o); }
static Group* npg(Obj* o) { return np(o) ? np(o)->group : nullptr; }

// SCNPSourceType, SCNPPlaybackState, SCPlayPauseDisplayState, SCNPRepeatMode as the interop has them.
enum { NP_TYPE_NONE = 0, NP_TYPE_NO_SOURCE = 1, NP_TYPE_QUEUE = 2, NP_TYPE_RADIO = 3, NP_TYPE_LINE_IN = 4,
       NP_TYPE_HT = 11 };
enum { PLAYING = 0, PAUSED = 1, STOPPED = 2 };
enum { DISPLAY_PLAY = 0, DISPLAY_PAUSE = 1, DISPLAY_STOP = 2 };

static bool has_music(Group* g) {
    if (!g) return false;
    if (g->source == "queue") return g->current >= 0 && g->current < (int)g->queue.size();
    return g->source != "none";
}

static const QueueItem* current_item(Group* g) {
    return g && g->source == "queue" && has_music(g) ? &g->queue[g->current] : nullptr;
}

// The metadata lines shown for a group: the track, artist and album from the queue, else the
// lines the data file gives for the source.
static std::string line(Group* g, int n) {
    if (const QueueItem* it = current_item(g)) {
        const std::string* f[] = {&it->title, &it->artist, &it->album};
        return n < 3 ? *f[n] : "";
    }
    return g && n < 4 ? g->line[n] : "";
}

static std::string art(Group* g) {
    if (const QueueItem* it = current_item(g)) return it->art;
    return g ? g->art : "";
}

static void music_changed(Group* g) { fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT"); }

// ---- SCINowPlaying ----

EXPORT Obj* CSharp_SCINowPlaying_getInterface(Obj* holder) { return qi_owned(holder, "SCINowPlaying"); }
EXPORT sbool CSharp_SCINowPlaying_isValid(Obj* self) { return npg(self) && g_hh && g_hh->group(npg(self)->id); }
EXPORT wch* CSharp_SCINowPlaying_getGroupID(Obj* self) { return ret_str(npg(self) ? npg(self)->id : ""); }

// ---- SCINowPlayingSource ----

static int source_type(Group* g) {
    if (!g) return NP_TYPE_NONE;
    if (g->source == "queue") return NP_TYPE_QUEUE;
    if (g->source == "radio") return NP_TYPE_RADIO;
    if (g->source == "linein") return NP_TYPE_LINE_IN;
    if (g->source == "tv") return NP_TYPE_HT;
    return NP_TYPE_NO_SOURCE;
}

EXPORT int CSharp_SCINowPlayingSource_getType(Obj* self) { return source_type(npg(self)); }
EXPORT sbool CSharp_SCINowPlayingSource_hasMusic(Obj* self) { return has_music(npg(self)); }
EXPORT sbool CSharp_SCINowPlayingSource_isInQueue(Obj* self) { return current_item(npg(self)) != nullptr; }
EXPORT sbool CSharp_SCINowPlayingSource_isAlarmRunning(Obj* self) { return npg(self) && npg(self)->alarmRunning; }
EXPORT sbool CSharp_SCINowPlayingSource_isSnoozeRunning(Obj* self) { return npg(self) && npg(self)->snoozeRunning; }

// The value of an SCNPMetadataType property, or false when the source has none.
static bool property(Group* g, int id, std::string& v) {
    if (!g) return false;
    const QueueItem* it = current_item(g);
    switch (id) {
    case 0: case 1: case 2: case 3: v = line(g, id); break;               // SIMPLE_STRING_1..4
    case 9: v = line(g, 0) + (line(g, 1).empty() ? "" : " - " + line(g, 1)); break;  // COMPOUND_STRING_2
    case 16: v = it ? it->title : ""; break;                               // TRACK_NAME
    case 17: v = it ? it->artist : ""; break;                              // ARTIST_NAME
    case 18: v = it ? it->album : ""; break;                               // ALBUM_NAME
    case 19: v = art(g); break;                                             // ALBUM_ART_URI
    case 28: v = g->source == "radio" ? g->line[0] : ""; break;            // RADIO_STATION_NAME
    case 29: v = g->source == "radio" ? g->line[1] : ""; break;            // RADIO_SHOW_NAME
    case 31: v = std::to_string(g->positionSecs); break;                   // TRACK_TIME_ELAPSED
    case 33: v = it ? std::to_string(g->queue.size()) : ""; break;          // NUMBER_OF_TRACKS
    case 34: v = it ? std::to_string(g->current + 1) : ""; break;           // CURRENT_TRACK
    case 41: v = g->alarmRunning ? "true" : "false"; return true;          // ALARM_RUNNING
    case 42: v = g->snoozeRunning ? "true" : "false"; return true;         // SNOOZE_RUNNING
    case 43: v = std::to_string(g->sleepGeneration); return true;          // SLEEP_TIMER_GENERATION
    case 45: v = it ? it->album : ""; break;                               // ENQUEUED_CONTAINER_NAME
    default: v = ""; return false;
    }
    return !v.empty();
}

EXPORT int CSharp_SCINowPlayingSource_getProperty(Obj* self, int id, wch** out) {
    std::string v;
    bool ok = property(npg(self), id, v);
    *out = ret_str(v);
    return ok ? SC_RET_OK : SC_RET_FAIL;
}
EXPORT int CSharp_SCINowPlayingSource_getNextTrackProperty(Obj* self, int id, wch** out) {
    Group* g = npg(self);
    std::string v;
    if (g && g->source == "queue" && g->current + 1 < (int)g->queue.size()) {
        const QueueItem& it = g->queue[g->current + 1];
        v = id == 16 || id == 0 ? it.title : id == 17 || id == 1 ? it.artist : id == 18 || id == 2 ? it.album
            : id == 19 ? it.art : "";
    }
    *out = ret_str(v);
    return v.empty() ? SC_RET_FAIL : SC_RET_OK;
}
EXPORT wch* CSharp_SCINowPlayingSource_getPropertyLabel(Obj*, int id) {
    static const char* labels[] = {"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "Track",
                                   "Artist", "Album", "", "Genre", "Composer", "Narrator"};
    return ret_str(id >= 0 && id < (int)(sizeof labels / sizeof *labels) ? labels[id] : "");
}
EXPORT int CSharp_SCINowPlayingSource_getOneLineMetadata(Obj* self, wch** l1) {
    Group* g = npg(self);
    std::string v = line(g, 0);
    if (!line(g, 1).empty()) v += " - " + line(g, 1);
    *l1 = ret_str(v);
    return has_music(g) ? SC_RET_OK : SC_RET_FAIL;
}
EXPORT int CSharp_SCINowPlayingSource_getTwoLineMetadata(Obj* self, wch** l1, wch** l2) {
    Group* g = npg(self);
    *l1 = ret_str(line(g, 0));
    *l2 = ret_str(line(g, 1));
    return has_music(g) ? SC_RET_OK : SC_RET_FAIL;
}
EXPORT int CSharp_SCINowPlayingSource_getThreeLineMetadata(Obj* self, wch** l1, wch** l2, wch** l3) {
    Group* g = npg(self);
    *l1 = ret_str(line(g, 0));
    *l2 = ret_str(line(g, 1));
    *l3 = ret_str(line(g, 2));
    return has_music(g) ? SC_RET_OK : SC_RET_FAIL;
}
EXPORT wch* CSharp_SCINowPlayingSource_getAlbumArtURL__SWIG_0(Obj* self) { return ret_str(art(npg(self))); }
EXPORT wch* CSharp_SCINowPlayingSource_getAlbumArtURL__SWIG_1(Obj* self, uint32_t) { return ret_str(art(npg(self))); }
EXPORT wch* CSharp_SCINowPlayingSource_getTrackURI(Obj* self, sbool) {
    Group* g = npg(self);
    const QueueItem* it = current_item(g);
    return ret_str(it ? "x-stand-in-track:" + g->id + "/" + std::to_string(g->current) : "");
}
EXPORT sbool CSharp_SCINowPlayingSource_showExplicitBadgeForPropertyId(Obj*, int) { return 0; }

// Info on what a group plays: the program's text pane (its factory's createDisplayTextPaneAction)
// with the lines of the track or source the group plays when the action is performed.
static std::string info_text(Group* g) {
    std::string t;
    if (const QueueItem* it = current_item(g))
        t = "Track: " + it->title + "\nArtist: " + it->artist + "\nAlbum: " + it->album + "\nTrack " +
            std::to_string(g->current + 1) + " of " + std::to_string(g->queue.size());
    else
        for (int n = 0; n < 4; n++)
            if (!line(g, n).empty()) t += (t.empty() ? "" : "\n") + line(g, n);
    return t;
}
typedef void* (*FnTextPane)(const wch* title, const wch* text, void* metadata);
EXPORT Obj* CSharp_SCINowPlayingSource_getInfoViewActionDescriptor(Obj* self) {
    Group* g = npg(self);
    if (!has_music(g)) return nullptr;
    GroupAction* a = new GroupAction();
    a->id = const_str("SC_ACTIONID_INFOVIEW_WRAPPER");
    a->label = current_item(g) ? "About This Track" : g->source == "radio" ? "About This Station" : "About This Source";
    a->makeFor = [](Group* g) -> Obj* {
        return make_action([g](ActionCtx* ctx) {
            Director* f = action_factory();
            FnTextPane fn = f ? (FnTextPane)f->fn(16) : nullptr;
            Obj* ui = nullptr;
            if (fn && g_hh && g_hh->group(g->id) && has_music(g)) {
                wch* title = tmp_wstr(line(g, 0));
                wch* text = tmp_wstr(info_text(g));
                ui = (Obj*)fn(title, text, nullptr);
                free_wstr(title);
                free_wstr(text);
            }
            return perform_ui(ctx, ui, [](ActionCtx*) {});
        });
    };
    return a;
}
// The action of a descriptor on a group, for the group the program names.
EXPORT Obj* CSharp_SCIActionOnGroupDescriptor_getAction(Obj* self, const wch* groupId) {
    GroupAction* a = dynamic_cast<GroupAction*>(self);
    Group* g = a && g_hh ? g_hh->group(u8(groupId)) : nullptr;
    return g ? a->makeFor(g) : nullptr;
}

// Night sound and speech enhancement belong to the group's home theater player.
static Device* ht(Group* g) {
    if (g)
        for (Device* d : g->members)
            if (d->homeTheater) return d;
    return nullptr;
}
EXPORT sbool CSharp_SCINowPlayingSource_getNightMode(Obj* self) { Device* d = ht(npg(self)); return d && d->nightMode; }
EXPORT sbool CSharp_SCINowPlayingSource_getTVDialogEnhancement(Obj* self) { Device* d = ht(npg(self)); return d && d->dialog; }
EXPORT void CSharp_SCINowPlayingSource_setNightMode(Obj* self, sbool on) {
    Device* d = ht(npg(self));
    if (!d || d->nightMode == B(on)) return;
    d->nightMode = B(on);
    music_changed(npg(self));
}
EXPORT void CSharp_SCINowPlayingSource_setTVDialogEnhancement(Obj* self, sbool on) {
    Device* d = ht(npg(self));
    if (!d || d->dialog == B(on)) return;
    d->dialog = B(on);
    music_changed(npg(self));
}

// ---- SCINowPlayingTransport ----

static int playback_state(Group* g) {
    if (!g || g->state == "stopped") return STOPPED;
    return g->state == "playing" ? PLAYING : PAUSED;
}

static Op* transport_op(Obj* self, std::function<bool(Group*)> change) {
    Group* g = npg(self);
    return make_op("SCIOp", [g, change](Op*) -> uint16_t {
        if (!g || !g_hh || !g_hh->group(g->id)) return SC_RET_FAIL;
        if (!change(g)) return SC_RET_FAIL;
        music_changed(g);
        return SC_RET_OK;
    });
}

EXPORT Obj* CSharp_SCINowPlayingTransport_createPlayOp(Obj* self) {
    return transport_op(self, [](Group* g) { if (!has_music(g)) return false; g->state = "playing"; return true; });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createPauseOp(Obj* self) {
    return transport_op(self, [](Group* g) { if (!has_music(g)) return false; g->state = "paused"; return true; });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createTogglePlayPauseOp(Obj* self) {
    return transport_op(self, [](Group* g) {
        if (!has_music(g)) return false;
        g->state = g->playing() ? "paused" : "playing";
        return true;
    });
}
static bool skip(Group* g, int by) {
    if (g->source != "queue" || g->queue.empty()) return false;
    int n = g->current + by;
    if (n < 0 || n >= (int)g->queue.size()) {
        if (g->repeat != 1) return false;
        n = (n + (int)g->queue.size()) % (int)g->queue.size();
    }
    g->current = n;
    g->positionSecs = 0;
    fire((Obj*)g->queueMgr, "SCIBROWSEDATASOURCE_ONQUEUECURRENTITEMCHANGED_EVENT");
    return true;
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createNextTrackOp__SWIG_0(Obj* self) {
    return transport_op(self, [](Group* g) { return skip(g, 1); });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createNextTrackOp__SWIG_1(Obj* self, sbool) {
    return CSharp_SCINowPlayingTransport_createNextTrackOp__SWIG_0(self);
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createPrevTrackOp(Obj* self) {
    return transport_op(self, [](Group* g) { return skip(g, -1); });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createRewindToStartOrPrevTrackOp(Obj* self, uint32_t pos) {
    return transport_op(self, [pos](Group* g) {
        if (pos > 3) { g->positionSecs = 0; return true; }
        return skip(g, -1);
    });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createSetShuffleModeOp(Obj* self, sbool on) {
    bool v = B(on);
    return transport_op(self, [v](Group* g) { g->shuffle = v; return true; });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createSetRepeatModeOp(Obj* self, int mode) {
    return transport_op(self, [mode](Group* g) { g->repeat = mode; return true; });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createSetCrossfadeModeOp(Obj* self, sbool on) {
    bool v = B(on);
    return transport_op(self, [v](Group* g) { g->crossfade = v; return true; });
}
EXPORT Obj* CSharp_SCINowPlayingTransport_createSeekToTimeWithinTrackOp(Obj* self, uint32_t secs) {
    return transport_op(self, [secs](Group* g) { if (!current_item(g)) return false; g->positionSecs = secs; return true; });
}
EXPORT sbool CSharp_SCINowPlayingTransport_hasMusic(Obj* self) { return has_music(npg(self)); }
EXPORT sbool CSharp_SCINowPlayingTransport_isPlayPauseEnabled(Obj* self) { return has_music(npg(self)); }
EXPORT sbool CSharp_SCINowPlayingTransport_isNextTrackEnabled(Obj* self) {
    Group* g = npg(self);
    return g && current_item(g) && (g->current + 1 < (int)g->queue.size() || g->repeat == 1);
}
EXPORT sbool CSharp_SCINowPlayingTransport_isPreviousTrackEnabled(Obj* self) {
    Group* g = npg(self);
    return g && current_item(g) && (g->current > 0 || g->repeat == 1);
}
EXPORT sbool CSharp_SCINowPlayingTransport_isShuffleEnabled(Obj* self) { return current_item(npg(self)) != nullptr; }
EXPORT sbool CSharp_SCINowPlayingTransport_isRepeatEnabled(Obj* self) { return current_item(npg(self)) != nullptr; }
EXPORT sbool CSharp_SCINowPlayingTransport_isCrossfadeEnabled(Obj* self) { return current_item(npg(self)) != nullptr; }
EXPORT sbool CSharp_SCINowPlayingTransport_isSeekEnabled(Obj* self) { return current_item(npg(self)) != nullptr; }
// The state the play/pause button shows, which a press leads to: PLAY when the group is paused or
// stopped, PAUSE while it plays, STOP while a live source that can only be stopped plays (radio,
// line-in, TV).
EXPORT int CSharp_SCINowPlayingTransport_getPlayPauseDisplayState(Obj* self) {
    Group* g = npg(self);
    if (playback_state(g) != PLAYING) return DISPLAY_PLAY;
    return g->source == "radio" || g->source == "linein" || g->source == "tv" ? DISPLAY_STOP : DISPLAY_PAUSE;
}
EXPORT int CSharp_SCINowPlayingTransport_getPlaybackState(Obj* self) { return playback_state(npg(self)); }
EXPORT sbool CSharp_SCINowPlayingTransport_getShuffleMode(Obj* self) { return npg(self) && npg(self)->shuffle; }
EXPORT int CSharp_SCINowPlayingTransport_getRepeatMode(Obj* self) { return npg(self) ? npg(self)->repeat : 0; }
EXPORT sbool CSharp_SCINowPlayingTransport_getCrossfadeMode(Obj* self) { return npg(self) && npg(self)->crossfade; }
EXPORT int CSharp_SCINowPlayingTransport_getTrackURI(Obj* self, wch** uri) {
    Group* g = npg(self);
    const QueueItem* it = current_item(g);
    *uri = ret_str(it ? "x-stand-in-track:" + g->id + "/" + std::to_string(g->current) : "");
    return it ? SC_RET_OK : SC_RET_FAIL;
}
EXPORT wch* CSharp_SCINowPlayingTransport_getAsynchronousErrorString__SWIG_1(Obj*) { return ret_str(""); }
EXPORT wch* CSharp_SCINowPlayingTransport_getAsynchronousErrorString__SWIG_0(Obj*, wch** id) {
    *id = ret_str("");
    return ret_str("");
}
// The text for an operation's result: empty when it succeeded.
static std::string error_text(int res) {
    return res == SC_RET_OK ? "" : "The player could not do this now (error " + std::to_string(res) + ").";
}
static std::string error_id(int res) { return res == SC_RET_OK ? "" : "SCERR_" + std::to_string(res); }
EXPORT void CSharp_SCINowPlayingTransport_getErrorStringFromOpResultAndURI__SWIG_0(Obj*, uint16_t res, const wch*, wch** s, wch** id) {
    *s = ret_str(error_text(res));
    *id = ret_str(error_id(res));
}
EXPORT void CSharp_SCINowPlayingTransport_getErrorStringFromOpResultAndURI__SWIG_1(Obj*, uint16_t res, const wch*, wch** s) {
    *s = ret_str(error_text(res));
}
EXPORT void CSharp_SCINowPlayingTransport_getErrorString__SWIG_0(Obj*, int id, wch** s, wch** eid) {
    *s = ret_str(error_text(id));
    *eid = ret_str(error_id(id));
}
EXPORT void CSharp_SCINowPlayingTransport_getErrorString__SWIG_1(Obj*, int id, wch** s) {
    *s = ret_str(error_text(id));
}

// ---- SCINowPlayingRatings: the ratings the data file offers for the track playing ----

// The rating types (RatingType, from RATING_STAR = 1) by the names the data file gives them.
static const char* kRatingNames[] = {"star", "thumbsup", "thumbsdown", "love", "hate", "ban"};
static const char* kRatingLabels[] = {"Star", "Thumbs Up", "Thumbs Down", "Love", "Hate", "Ban"};

static QueueItem* rated_item(Obj* self, int i) {
    Group* g = npg(self);
    QueueItem* it = current_item(g) ? &g->queue[g->current] : nullptr;
    return it && i >= 0 && i < (int)it->ratings.size() ? it : nullptr;
}
static int rating_type(Obj* self, int i) {
    QueueItem* it = rated_item(self, i);
    for (int t = 0; it && t < 6; t++)
        if (it->ratings[i] == kRatingNames[t]) return t + 1;
    return 0;   // RATING_UNKNOWN
}

EXPORT int CSharp_SCINowPlayingRatings_numberOfRatings(Obj* self) {
    QueueItem* it = rated_item(self, 0);
    return it ? (int)it->ratings.size() : 0;
}
EXPORT int CSharp_SCINowPlayingRatings_getRatingType(Obj* self, int i) { return rating_type(self, i); }
EXPORT wch* CSharp_SCINowPlayingRatings_getRatingDisplayString(Obj* self, int i) {
    int t = rating_type(self, i);
    QueueItem* it = rated_item(self, i);
    return ret_str(t ? kRatingLabels[t - 1] : it ? it->ratings[i] : "");
}
EXPORT sbool CSharp_SCINowPlayingRatings_isRatingVisible(Obj* self, int i) { return rated_item(self, i) != nullptr; }
EXPORT sbool CSharp_SCINowPlayingRatings_isRated(Obj* self, int i) { QueueItem* it = rated_item(self, i); return it && it->rated == i; }
// Choosing a rating records it for the track (the group's queue position when it was asked for).
EXPORT Obj* CSharp_SCINowPlayingRatings_getActionForRating(Obj* self, int i) {
    Group* g = npg(self);
    if (!rated_item(self, i)) return nullptr;
    int pos = g->current;
    return make_action([g, pos, i](ActionCtx*) {
        if (g_hh && g_hh->group(g->id) && pos < (int)g->queue.size() && i < (int)g->queue[pos].ratings.size()) {
            g->queue[pos].rated = i;
            music_changed(g);
        }
        return (int)DONE_WITH_ACTION;
    });
}
// A rating's image: its name, and whether it is the one chosen.
static std::string rating_image(Obj* self, int i) {
    QueueItem* it = rated_item(self, i);
    return it ? "x-stand-in-rating:" + it->ratings[i] + (it->rated == i ? "/rated" : "") : "";
}
Obj* new_image_resource(const std::string& url);
EXPORT Obj* CSharp_SCINowPlayingRatings_getRatingImage(Obj* self, int i) { return new_image_resource(rating_image(self, i)); }
EXPORT int CSharp_SCINowPlayingRatings_getRatingImageType(Obj*, int) { return 0; }   // ART_URL
EXPORT wch* CSharp_SCINowPlayingRatings_getRatingImageURL(Obj* self, int i) { return ret_str(rating_image(self, i)); }

// ---- SCINowPlayingSleepTimer ----

static const int kSleepMinutes[] = {0, 15, 30, 45, 60, 120, 180};
static const int kSleepCount = sizeof kSleepMinutes / sizeof *kSleepMinutes;

static int remaining(Group* g) {
    if (!g || !g->sleepEnd || !g_hh) return 0;
    long r = (long)(g->sleepEnd - g_hh->now());
    return r > 0 ? (int)r : 0;
}

static std::string duration_text(int secs, int format) {
    int h = secs / 3600, m = (secs % 3600) / 60, s = secs % 60;
    char buf[64];
    if (format == 2 || format == 3) snprintf(buf, sizeof buf, "%d:%02d:%02d", h, m, s);   // digital, UPnP
    else if (format == 1) snprintf(buf, sizeof buf, "%d hours %d minutes", h, m);      // long
    else if (h) snprintf(buf, sizeof buf, "%dh %02dm", h, m);                            // short
    else snprintf(buf, sizeof buf, "%d min", m);
    return buf;
}

EXPORT int CSharp_SCINowPlayingSleepTimer_getTimesCount(Obj*) { return kSleepCount; }
EXPORT int CSharp_SCINowPlayingSleepTimer_getTimeForIndex(Obj*, int i) {
    return i >= 0 && i < kSleepCount ? kSleepMinutes[i] * 60 : 0;
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_formatDuration(Obj*, int secs, int format, sbool) {
    return ret_str(secs <= 0 ? "Off" : duration_text(secs, format));
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_getTitleString__SWIG_0(Obj* self) {
    int r = remaining(npg(self));
    return ret_str(r ? "Sleep Timer: " + duration_text(r, 0) : "Sleep Timer");
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_getTitleString__SWIG_1(Obj*, int secs) {
    return ret_str(secs > 0 ? "Sleep Timer: " + duration_text(secs, 0) : "Sleep Timer");
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_getShortenedTitleString(Obj* self) {
    int r = remaining(npg(self));
    return ret_str(r ? duration_text(r, 0) : "");
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_getRemainingString(Obj*, int secs) {
    return ret_str(duration_text(secs, 0) + " remaining");
}
EXPORT wch* CSharp_SCINowPlayingSleepTimer_getInstructionsString(Obj*, const wch* name) {
    return ret_str("Choose when music in " + u8(name) + " stops playing.");
}
EXPORT Obj* CSharp_SCINowPlayingSleepTimer_createConfigureSleepTimerOp(Obj* self, int index) {
    Group* g = npg(self);
    return make_op("SCIOp", [g, index](Op*) -> uint16_t {
        if (!g || index < 0 || index >= kSleepCount) return SC_RET_FAIL;
        g->sleepEnd = kSleepMinutes[index] ? g_hh->now() + kSleepMinutes[index] * 60 : 0;
        g->sleepGeneration++;
        fire(g->np, "SCINOWPLAYING_ONSLEEPTIMERGENERATIONCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCINowPlayingSleepTimer_createGetRemainingSleepTimerDurationOp(Obj* self) {
    Group* g = npg(self);
    Op* op = make_op("SCIOpAVTransportGetRemainingSleepTimerDuration", [g](Op* op) -> uint16_t {
        if (!g) return SC_RET_FAIL;
        op->out["remaining"] = std::to_string(remaining(g));
        op->out["generation"] = std::to_string(g->sleepGeneration);
        return SC_RET_OK;
    });
    return op;
}
// The remaining time as H:MM:SS.
EXPORT wch* CSharp_SCIOpAVTransportGetRemainingSleepTimerDuration_getRemainingSleepTimerDuration(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    int r = op ? atoi(op->out["remaining"].c_str()) : 0;
    char b[32];
    snprintf(b, sizeof b, "%d:%02d:%02d", r / 3600, (r % 3600) / 60, r % 60);
    return ret_str(op && !op->running ? b : "");
}
EXPORT uint32_t CSharp_SCIOpAVTransportGetRemainingSleepTimerDuration_getCurrentSleepTimerGeneration(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return op ? (uint32_t)atol(op->out["generation"].c_str()) : 0;
}

// ---- SCIGroupVolume / SCIDeviceVolume ----

// SCIDeviceOutputMode and SCIGroupVolumeMode as the interop has them.
enum { OUTPUT_DEFAULT = 1, OUTPUT_FIXED = 3 };
enum { GV_DEFAULT = 0, GV_FIXED = 1 };

static GroupVolume* gvol(Obj* o) { return dynamic_cast<GroupVolume*>(o); }
static DeviceVolume* dvol(Obj* o) { return dynamic_cast<DeviceVolume*>(o); }

static int group_volume(Group* g) {
    if (!g || g->members.empty()) return 0;
    int sum = 0;
    for (Device* d : g->members) sum += d->volume;
    return (sum + (int)g->members.size() / 2) / (int)g->members.size();
}

static void volume_changed(Group* g, const char* ev) {
    if (g) fire(g->gv, ev);
}

EXPORT sbool CSharp_SCIGroupVolume_isValid(Obj* self) { return gvol(self) && g_hh && g_hh->group(gvol(self)->group->id); }
EXPORT sbool CSharp_SCIGroupVolume_isZoneGroupValid(Obj* self) { return CSharp_SCIGroupVolume_isValid(self); }
EXPORT wch* CSharp_SCIGroupVolume_getGroupID(Obj* self) { return ret_str(gvol(self) ? gvol(self)->group->id : ""); }
EXPORT Obj* CSharp_SCIGroupVolume_getMainDeviceVolume(Obj* self) { return gvol(self) ? give(gvol(self)->main) : nullptr; }
EXPORT Obj* CSharp_SCIGroupVolume_getDeviceVolume(Obj* self, const wch* id) {
    GroupVolume* v = gvol(self);
    if (v && u8(id) == const_str("SCIGROUPVOLUME_GROUPID")) return give(v->main);
    if (v)
        for (Device* d : v->group->members)
            if (d->id == u8(id)) return give(d->vol);
    return nullptr;
}
EXPORT Obj* CSharp_SCIGroupVolume_getDeviceVolumesEnum(Obj* self) {
    Enumer* e = new Enumer();
    if (GroupVolume* v = gvol(self))
        for (Device* d : v->group->members) e->add(d->vol);
    return e;
}
EXPORT int CSharp_SCIGroupVolume_getGroupVolumeMode(Obj* self) {
    GroupVolume* v = gvol(self);
    if (!v) return GV_DEFAULT;
    for (Device* d : v->group->members)
        if (!d->fixedOutput) return GV_DEFAULT;
    return GV_FIXED;
}
EXPORT sbool CSharp_SCIGroupVolume_isGroupVolumeAdjustable(Obj* self) { return CSharp_SCIGroupVolume_getGroupVolumeMode(self) == GV_DEFAULT; }
EXPORT sbool CSharp_SCIGroupVolume_areAllGroupVolumesAdjustable(Obj* self) { return CSharp_SCIGroupVolume_isGroupVolumeAdjustable(self); }
// The group's members' volumes are taken as they stand when the program starts adjusting.
EXPORT void CSharp_SCIGroupVolume_prepareForGroupVolumeAdjustments(Obj* self) {
    if (GroupVolume* v = gvol(self))
        for (Device* d : v->group->members) d->fields["volbase"] = std::to_string(d->volume);
}

static Group* vol_group(DeviceVolume* v) { return v->mainOf ? v->mainOf : (v->dev ? v->dev->group : nullptr); }

EXPORT wch* CSharp_SCIDeviceVolume_getDeviceID(Obj* self) {
    DeviceVolume* v = dvol(self);
    return ret_str(v && v->dev ? v->dev->id : v && v->mainOf ? v->mainOf->id : "");
}
EXPORT wch* CSharp_SCIDeviceVolume_getPresentationText(Obj* self, int) {
    DeviceVolume* v = dvol(self);
    return ret_str(v && v->dev ? v->dev->name : v && v->mainOf ? v->mainOf->title() : "");
}
EXPORT int CSharp_SCIDeviceVolume_getVolume(Obj* self) {
    DeviceVolume* v = dvol(self);
    return !v ? 0 : v->dev ? v->dev->volume : group_volume(v->mainOf);
}
EXPORT sbool CSharp_SCIDeviceVolume_isMuted(Obj* self) {
    DeviceVolume* v = dvol(self);
    if (!v) return 0;
    if (v->dev) return v->dev->mute;
    for (Device* d : v->mainOf->members)
        if (!d->mute) return 0;
    return !v->mainOf->members.empty();
}
EXPORT int CSharp_SCIDeviceVolume_outputMode(Obj* self) {
    DeviceVolume* v = dvol(self);
    return v && v->dev && v->dev->fixedOutput ? OUTPUT_FIXED : OUTPUT_DEFAULT;
}
EXPORT sbool CSharp_SCIDeviceVolume_isVolumeAdjustable(Obj* self) { return CSharp_SCIDeviceVolume_outputMode(self) != OUTPUT_FIXED; }

static int clamp(int v) { return v < 0 ? 0 : v > 100 ? 100 : v; }

EXPORT int CSharp_SCIDeviceVolume_setAbsoluteVolume(Obj* self, int volume) {
    DeviceVolume* v = dvol(self);
    if (!v) return SC_RET_FAIL;
    volume = clamp(volume);
    if (v->dev) {
        if (v->dev->fixedOutput) return SC_RET_FAIL;
        if (v->dev->volume == volume) return SC_RET_OK;
        v->dev->volume = volume;
    } else {
        // The group's volume moves every member by the same step, as far as each can go.
        int delta = volume - group_volume(v->mainOf);
        if (!delta) return SC_RET_OK;
        for (Device* d : v->mainOf->members)
            if (!d->fixedOutput) d->volume = clamp(d->volume + delta);
    }
    volume_changed(vol_group(v), "SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT");
    return SC_RET_OK;
}
EXPORT int CSharp_SCIDeviceVolume_setRelativeVolume(Obj* self, int inc) {
    return CSharp_SCIDeviceVolume_setAbsoluteVolume(self, CSharp_SCIDeviceVolume_getVolume(self) + inc);
}
EXPORT int CSharp_SCIDeviceVolume_rampToVolume(Obj* self, int volume) { return CSharp_SCIDeviceVolume_setAbsoluteVolume(self, volume); }
EXPORT void CSharp_SCIDeviceVolume_beginContinuousVolumeAdjustments(Obj*) {}
EXPORT void CSharp_SCIDeviceVolume_endContinuousVolumeAdjustments(Obj*) {}
EXPORT int CSharp_SCIDeviceVolume_setMute(Obj* self, sbool mute) {
    DeviceVolume* v = dvol(self);
    if (!v) return SC_RET_FAIL;
    bool m = B(mute), changed = false;
    if (v->dev) { changed = v->dev->mute != m; v->dev->mute = m; }
    else
        for (Device* d : v->mainOf->members) { changed |= d->mute != m; d->mute = m; }
    if (changed) volume_changed(vol_group(v), "SCIGROUPVOLUME_ONMUTECHANGED_EVENT");
    return SC_RET_OK;
}

// ---- the queue: SCIPlayQueueMgr (a browse data source of the group's queue) ----

static Group* qg(Obj* o) {
    QueueMgr* q = dynamic_cast<QueueMgr*>(o);
    return q ? q->group : nullptr;
}

EXPORT int CSharp_SCIPlayQueueMgr_getCurrentItemIndex(Obj* self) {
    Group* g = qg(self);
    return g && g->source == "queue" ? g->current : -1;
}
EXPORT sbool CSharp_SCIPlayQueueMgr_isInUse(Obj* self) { Group* g = qg(self); return g && g->source == "queue"; }
EXPORT wch* CSharp_SCIPlayQueueMgr_getRecommendedTitle(Obj* self) {
    Group* g = qg(self);
    return ret_str(g ? "Queue - " + g->title() : "Queue");
}
EXPORT wch* CSharp_SCIPlayQueueMgr_getTrackCountTitle(Obj* self) {
    Group* g = qg(self);
    size_t n = g ? g->queue.size() : 0;
    return ret_str(std::to_string(n) + (n == 1 ? " track" : " tracks"));
}
// A saved queue's name: not empty and within the library's length for a playlist name.
static const int kPlaylistMaxUtf8 = 100;
Obj* new_text_input(int maxChars, std::function<std::string(const std::string&)> check);
EXPORT int CSharp_SCILibrary_getWelratraPlaylistMaxUTF8Length(Obj*) { return kPlaylistMaxUtf8; }
EXPORT Obj* CSharp_SCIPlayQueueMgr_getWelratraPlaylistValidator(Obj*) {
    return new_text_input(kPlaylistMaxUtf8, [](const std::string& v) -> std::string {
        if (v.find_first_not_of(" \t") == std::string::npos) return "Enter a name for the playlist.";
        if ((int)v.size() > kPlaylistMaxUtf8) return "The name is too long.";
        return "";
    });
}
void browse_changed(const std::string& uri);
// The saved playlists (those of the data file and the queues saved as playlists); a playlist's
// ID is its name, as the save operation takes it.
struct SavedPlaylist : Obj {
    std::string name;
    explicit SavedPlaylist(const std::string& n) : Obj("SCIWelratraPlaylist"), name(n) {}
};
static SavedPlaylist* spl(Obj* o) { return dynamic_cast<SavedPlaylist*>(o); }
EXPORT Obj* CSharp_SCIPlayQueueMgr_getWelratraPlaylistsEnum(Obj*) {
    Enumer* e = new Enumer();
    if (g_hh)
        for (auto& p : g_hh->playlists) {
            SavedPlaylist* s = new SavedPlaylist(p.first);
            e->add(s);
            release(s);
        }
    return e;
}
EXPORT wch* CSharp_SCIWelratraPlaylist_getTitle(Obj* self) { return ret_str(spl(self) ? spl(self)->name : ""); }
EXPORT wch* CSharp_SCIWelratraPlaylist_getID(Obj* self) { return ret_str(spl(self) ? spl(self)->name : ""); }
EXPORT Obj* CSharp_SCIPlayQueueMgr_createSaveToWelratraPlaylistOp(Obj* self, const wch* title, const wch* id) {
    Group* g = qg(self);
    std::string name = u8(title), existing = u8(id);
    return make_op("SCIOp", [g, name, existing](Op*) -> uint16_t {
        if (!g || !g_hh || name.empty() || g->queue.empty()) return SC_RET_FAIL;
        std::string tracks;
        for (const QueueItem& it : g->queue)
            tracks += (tracks.empty() ? "" : "\n") + it.title + " | " + it.artist + " | " + it.album + " | " + it.art;
        std::string key = existing.empty() ? name : existing;
        for (auto& p : g_hh->playlists)
            if (p.first == key) { p.second = tracks; browse_changed("sc:playlist:" + key); return SC_RET_OK; }
        g_hh->playlists.push_back({name, tracks});
        browse_changed("sc:fixed:Playlists");
        browse_changed("sc:fixed:MyPlaylists");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIPlayQueueMgr_createRemoveAllItemsOp(Obj* self, uint32_t) {
    Group* g = qg(self);
    return make_op("SCIOp", [g](Op*) -> uint16_t {
        if (!g) return SC_RET_FAIL;
        g->queue.clear();
        g->current = 0;
        if (g->source == "queue") g->state = "stopped";
        queue_changed(g);
        fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIPlayQueueMgr_createRemoveItemsOp(Obj* self, uint32_t start, uint32_t count, uint32_t) {
    Group* g = qg(self);
    return make_op("SCIOp", [g, start, count](Op*) -> uint16_t {
        if (!g || start >= g->queue.size()) return SC_RET_FAIL;
        size_t end = std::min((size_t)start + count, g->queue.size());
        g->queue.erase(g->queue.begin() + start, g->queue.begin() + end);
        if (g->current >= (int)end) g->current -= (int)(end - start);
        else if (g->current >= (int)start) g->current = (int)start < (int)g->queue.size() ? (int)start : 0;
        queue_changed(g);
        fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIPlayQueueMgr_createReorderItemsOp(Obj* self, uint32_t from, uint32_t count, uint32_t to, uint32_t) {
    Group* g = qg(self);
    return make_op("SCIOp", [g, from, count, to](Op*) -> uint16_t {
        if (!g || from + count > g->queue.size() || to > g->queue.size()) return SC_RET_FAIL;
        std::string cur = g->current < (int)g->queue.size() ? g->queue[g->current].title : "";
        std::vector<QueueItem> moved(g->queue.begin() + from, g->queue.begin() + from + count);
        g->queue.erase(g->queue.begin() + from, g->queue.begin() + from + count);
        size_t at = to > from ? to - count : to;
        if (at > g->queue.size()) at = g->queue.size();
        g->queue.insert(g->queue.begin() + at, moved.begin(), moved.end());
        queue_changed(g);
        return SC_RET_OK;
    });
}
