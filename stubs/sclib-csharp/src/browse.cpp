// Stand-in for the native controller library sclib-csharp: browsing (SCIBrowseStackManager,
// SCIBrowseDataSource, SCIBrowseItem) over a tree made from the household: music (shares,
// playlists, radio stations, each group's queue), settings (rooms and their pages, shares, alarms,
// date and time; the rows are in settingsrows.cpp) and the alarm music choices
// (SCIAlarmMusicBrowseItem), with the actions a level offers. A fixed SC URI is "sc:fixed:" and
// the SCFixedSCUriID member's name.
#include "model.h"
#include <cctype>

void fill(DataSource* ds);
bool settings_rows(DataSource* ds);   // a room's page, date and time, usage data and shares (settingsrows.cpp)

// A browse stack. The program pushes and pops it itself; the stack tells its sinks
// (onBrowseInvalidation) only when the household changed under its levels.
struct Stack;
static std::set<Stack*> g_stacks;
struct Stack : Obj {
    std::vector<DataSource*> levels;
    int invalidated = 0;   // levels read again at the last invalidation
    Stack() : Obj("SCIBrowseStackManager") { g_stacks.insert(this); }
    ~Stack() { g_stacks.erase(this); for (DataSource* d : levels) release(d); }
};

// The members of SCFixedSCUriID in order (their values).
const char* fixed_uri_name(int id);


static std::string fixed(const char* name) { return std::string("sc:fixed:") + name; }

static std::string title_of_fixed(const std::string& name) {
    // Settings_DateAndTime -> Date And Time: the last part, split at capitals.
    std::string part = name.substr(name.find_last_of('_') == std::string::npos ? 0 : name.find_last_of('_') + 1);
    std::string t;
    for (size_t i = 0; i < part.size(); i++) {
        if (i && isupper((unsigned char)part[i]) && !isupper((unsigned char)part[i - 1])) t += ' ';
        t += part[i];
    }
    return t;
}

EXPORT wch* CSharp_SCLibGetFixedSCUri(int id) {
    const char* n = fixed_uri_name(id);
    return ret_str(n ? fixed(n) : "");
}
EXPORT wch* CSharp_SCLibGetFixedSCUriTitle(int id) {
    const char* n = fixed_uri_name(id);
    return ret_str(n ? title_of_fixed(n) : "");
}
static bool starts(const std::string& s, const std::string& p) { return s.compare(0, p.size(), p) == 0; }
EXPORT sbool CSharp_SCLibMatchesFixedSCUri(const wch* uri, int id, sbool children) {
    const char* n = fixed_uri_name(id);
    if (!n) return 0;
    std::string u = u8(uri), f = fixed(n);
    return u == f || (B(children) && starts(u, f + "_"));
}
EXPORT wch* CSharp_SCLibGetDeviceIDFromDeviceSettingsSCUri(const wch* uri) {
    // sc:room:ID, or a page or row below it (sc:room:ID/...).
    std::string u = u8(uri);
    if (!starts(u, "sc:room:")) return ret_str("");
    size_t slash = u.find('/');
    return ret_str(u.substr(8, slash == std::string::npos ? std::string::npos : slash - 8));
}

static BItem* item(DataSource* ds, const std::string& uri, const std::string& title, const std::string& sub = "",
                   bool canPush = false, const std::string& art = "") {
    BItem* i = new BItem();
    i->uri = uri; i->title = title; i->subtitle = sub; i->canPush = canPush; i->art = art;
    ds->items.push_back(i);
    return i;
}

static void track_items(DataSource* ds, const std::string& prefix, const std::vector<QueueItem>& tracks) {
    for (size_t n = 0; n < tracks.size(); n++)
        item(ds, prefix + std::to_string(n), tracks[n].title, tracks[n].artist, false, tracks[n].art);
}

static std::vector<QueueItem> playlist_tracks(const std::string& text) {
    std::vector<QueueItem> r;
    size_t start = 0;
    while (start < text.size()) {
        size_t end = text.find('\n', start);
        std::string line = text.substr(start, end == std::string::npos ? std::string::npos : end - start);
        QueueItem q;
        size_t a = line.find('|'), b = a == std::string::npos ? a : line.find('|', a + 1);
        auto trim = [](std::string s) { size_t x = s.find_first_not_of(' '), y = s.find_last_not_of(' '); return x == std::string::npos ? std::string() : s.substr(x, y - x + 1); };
        q.title = trim(line.substr(0, a));
        if (a != std::string::npos) q.artist = trim(line.substr(a + 1, b == std::string::npos ? std::string::npos : b - a - 1));
        size_t c = b == std::string::npos ? b : line.find('|', b + 1);
        if (b != std::string::npos) q.album = trim(line.substr(b + 1, c == std::string::npos ? std::string::npos : c - b - 1));
        if (c != std::string::npos) q.art = trim(line.substr(c + 1));
        r.push_back(q);
        if (end == std::string::npos) break;
        start = end + 1;
    }
    return r;
}

static void stations(DataSource* ds) {
    if (!g_hh) return;
    for (auto& s : g_hh->settings)
        if (starts(s.first, "radio.")) item(ds, "x-stand-in-radio:" + s.first.substr(6), s.first.substr(6), s.second);
}

// The alarm music choices for alarm ID: the saved playlists and the radio stations, each an
// SCIAlarmMusicBrowseItem.
static void alarm_music(DataSource* ds, const std::string& id) {
    size_t from = ds->items.size();
    for (auto& p : g_hh->playlists) item(ds, "sc:playlist:" + p.first, p.first);
    stations(ds);
    for (size_t n = from; n < ds->items.size(); n++) {
        ds->items[n]->also.insert("SCIAlarmMusicBrowseItem");
        ds->items[n]->fields["alarm"] = id;
    }
}

// Fills a data source with the children of its URI, from the household as it stands.
void fill(DataSource* ds) {
    ds->clear();
    const std::string& u = ds->uri;
    if (!g_hh) return;
    if (u == fixed("Root")) {
        item(ds, fixed("Root_Music"), "Music", "", true);
        item(ds, fixed("Settings"), "Settings", "", true);
    } else if (u == fixed("Root_Music")) {
        item(ds, fixed("MusicLibrary"), "Music Library", "", true);
        item(ds, fixed("Playlists"), "Playlists", "", true);
        item(ds, "sc:radio", "Radio", "", true);
        // The music service accounts added (the music service wizard).
        for (auto& s : g_hh->settings)
            if (starts(s.first, "service.")) item(ds, "sc:service:" + s.first.substr(8), s.second, "Music Service");
    } else if (u == fixed("MusicLibrary")) {
        for (Share* s : g_hh->shares) item(ds, "sc:share:" + s->path, s->name, s->path);
    } else if (u == fixed("Playlists") || u == fixed("MyPlaylists")) {
        for (auto& p : g_hh->playlists) item(ds, "sc:playlist:" + p.first, p.first, "", true);
    } else if (starts(u, "sc:playlist:")) {
        for (auto& p : g_hh->playlists)
            if ("sc:playlist:" + p.first == u) track_items(ds, u + "/", playlist_tracks(p.second));
    } else if (u == "sc:radio") {
        stations(ds);
    } else if (starts(u, "sc:queue:")) {
        if (Group* g = g_hh->group(u.substr(9))) track_items(ds, u + "/", g->queue);
    } else if (u == fixed("Settings")) {
        for (const char* n : {"Settings_ZonePlayers", "Settings_MusicShares", "Settings_Alarms", "Settings_DateAndTime",
                              "Settings_Advanced", "Settings_UsageData"})
            item(ds, fixed(n), title_of_fixed(n), "", true);
    } else if (settings_rows(ds)) {
        // a page of settings rows
    } else if (u == fixed("Settings_ZonePlayers")) {
        for (Device* d : g_hh->devices) item(ds, "sc:room:" + d->id, d->name, d->model, true);
    } else if (u == fixed("Settings_Alarms")) {
        for (Alarm* a : g_hh->alarms) {
            Device* d = g_hh->device(a->deviceId);
            item(ds, "sc:alarm:" + std::to_string(a->id), a->musicTitle, d ? d->name : "");
        }
    } else if (starts(u, "x-stand-in-browse:alarm-music/")) {
        alarm_music(ds, u.substr(u.find('/') + 1));
    }
    if (!ds->search.empty()) {
        std::vector<BItem*> keep;
        for (BItem* i : ds->items) {
            std::string a = i->title + " " + i->subtitle, b = ds->search;
            for (auto& c : a) c = tolower(c);
            for (auto& c : b) c = tolower(c);
            if (a.find(b) != std::string::npos) keep.push_back(i);
            else release(i);
        }
        ds->items = keep;
    }
}

QueueMgr::QueueMgr(Group* g) : group(g) {
    cls = "SCIPlayQueueMgr";
    also = {"SCIBrowseDataSource"};
    uri = "sc:queue:" + g->id;
    title = "Queue";
}
QueueMgr* new_queue_mgr(Group* g) { return new QueueMgr(g); }

void queue_changed(Group* g) {
    fill(g->queueMgr);
    fire(g->queueMgr, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT");
}

static DataSource* new_source(const std::string& uri, const std::string& title) {
    // A group's queue is one data source, the group's own.
    if (starts(uri, "sc:queue:") && g_hh)
        if (Group* g = g_hh->group(uri.substr(9))) {
            fill(g->queueMgr);
            return (DataSource*)give(g->queueMgr);
        }
    DataSource* ds = new DataSource();
    ds->uri = uri;
    ds->title = title;
    fill(ds);
    return ds;
}

static DataSource* dsrc(Obj* o) { return dynamic_cast<DataSource*>(o); }
static BItem* bit(Obj* o) { return dynamic_cast<BItem*>(o); }
static Stack* stk(Obj* o) { return dynamic_cast<Stack*>(o); }

EXPORT Obj* CSharp_SCIHousehold_createBrowseStackWithRoot(Obj*, const wch* uri) {
    Stack* s = new Stack();
    std::string u = u8(uri);
    s->levels.push_back(new_source(u, starts(u, "sc:fixed:") ? title_of_fixed(u.substr(9)) : u));
    return s;
}
EXPORT Obj* CSharp_SCILibrary_createBrowseDataSource__SWIG_0(Obj*, const wch* uri, const wch* title) {
    return new_source(u8(uri), u8(title));
}
EXPORT Obj* CSharp_SCILibrary_createBrowseDataSource__SWIG_2(Obj*, Obj* it) {
    BItem* i = bit(it);
    return i ? new_source(i->uri, i->title) : nullptr;
}

// ---- the stack ----

static int push(Obj* self, const std::string& uri, const std::string& title) {
    Stack* s = stk(self);
    if (!s || uri.empty()) return SC_RET_FAIL;
    std::string t = title;
    if (t.empty() && !s->levels.empty())
        for (BItem* i : s->levels.back()->items)
            if (i->uri == uri) t = i->title;
    s->levels.push_back(new_source(uri, t));
    return SC_RET_OK;
}
EXPORT int CSharp_SCIBrowseStackManager_push__SWIG_0(Obj* self, const wch* uri) { return push(self, u8(uri), ""); }
EXPORT int CSharp_SCIBrowseStackManager_push__SWIG_1(Obj* self, const wch* uri, const wch* title) { return push(self, u8(uri), u8(title)); }
EXPORT sbool CSharp_SCIBrowseStackManager_pop(Obj* self) {
    Stack* s = stk(self);
    if (!s || s->levels.size() <= 1) return 0;
    release(s->levels.back());
    s->levels.pop_back();
    return 1;
}
EXPORT int CSharp_SCIBrowseStackManager_popToSCUri(Obj* self, const wch* uri) {
    Stack* s = stk(self);
    std::string u = u8(uri);
    int popped = 0;
    while (s && s->levels.size() > 1 && s->levels.back()->uri != u) {
        release(s->levels.back());
        s->levels.pop_back();
        popped++;
    }
    return popped;
}
EXPORT void CSharp_SCIBrowseStackManager_clear(Obj* self) {
    Stack* s = stk(self);
    while (s && s->levels.size() > 1) { release(s->levels.back()); s->levels.pop_back(); }
}
EXPORT Obj* CSharp_SCIBrowseStackManager_getTopDataSource(Obj* self) {
    Stack* s = stk(self);
    return s && !s->levels.empty() ? give(s->levels.back()) : nullptr;
}
EXPORT wch* CSharp_SCIBrowseStackManager_getTopUri(Obj* self) { Stack* s = stk(self); return ret_str(s && !s->levels.empty() ? s->levels.back()->uri : ""); }
EXPORT wch* CSharp_SCIBrowseStackManager_getTopTitle(Obj* self) { Stack* s = stk(self); return ret_str(s && !s->levels.empty() ? s->levels.back()->title : ""); }
EXPORT sbool CSharp_SCIBrowseStackManager_isTopUriASearch(Obj* self) { Stack* s = stk(self); return s && !s->levels.empty() && !s->levels.back()->search.empty(); }
EXPORT sbool CSharp_SCIBrowseStackManager_setSearchTerm(Obj* self, const wch* term) {
    Stack* s = stk(self);
    if (!s || s->levels.empty()) return 0;
    DataSource* top = s->levels.back();
    top->search = u8(term);
    fill(top);
    fire(top, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT");
    return 1;
}
EXPORT sbool CSharp_SCIBrowseStackManager_canPushExternalSources(Obj*) { return 0; }
EXPORT int CSharp_SCIBrowseStackManager_getNumberOfStackLevelsInvalidated(Obj* self) { Stack* s = stk(self); return s ? s->invalidated : 0; }

// The household's rooms or groups changed: every level of every stack is read again, and the
// stacks' sinks are told how many levels that was.
void stacks_invalidated() {
    std::vector<Stack*> all(g_stacks.begin(), g_stacks.end());
    for (Stack* s : all) addref(s);
    for (Stack* s : all) {
        for (DataSource* d : s->levels) fill(d);
        s->invalidated = (int)s->levels.size();
        fire(s, "SCIBROWSESTACKMANAGER_ONBROWSEINVALIDATION_EVENT");
    }
    for (Stack* s : all) release(s);
}

// The children of uri changed (a playlist saved, a station added): every open level showing it
// is read again and its sinks told.
void browse_changed(const std::string& uri) {
    std::vector<Stack*> all(g_stacks.begin(), g_stacks.end());
    for (Stack* s : all) addref(s);
    for (Stack* s : all)
        for (DataSource* d : s->levels)
            if (d->uri == uri) { fill(d); fire(d, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT"); }
    for (Stack* s : all) release(s);
}

// ---- data sources ----

// A data source tells its sinks once its items are there (after the subscription, as loading
// completes in the library).
EXPORT void CSharp_SCIBrowseDataSource_subscribe(Obj* self, Obj* sink) {
    subscribe(self, sink);
    DataSource* ds = dsrc(self);
    if (!ds) return;
    addref(ds);
    post([ds]() { fire(ds, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT"); release(ds); });
}
EXPORT int CSharp_SCIBrowseDataSource_getNumItems(Obj* self) { return dsrc(self) ? (int)dsrc(self)->items.size() : 0; }
EXPORT Obj* CSharp_SCIBrowseDataSource_getItemAtIndex(Obj* self, int i) {
    DataSource* ds = dsrc(self);
    return ds && i >= 0 && i < (int)ds->items.size() ? give(ds->items[i]) : nullptr;
}
EXPORT wch* CSharp_SCIBrowseDataSource_getSCUri(Obj* self) { return ret_str(dsrc(self) ? dsrc(self)->uri : ""); }
EXPORT void CSharp_SCIBrowseDataSource_setTitle(Obj* self, const wch* t) { if (DataSource* ds = dsrc(self)) ds->title = u8(t); }
EXPORT sbool CSharp_SCIBrowseDataSource_isValid(Obj* self) { return dsrc(self) != nullptr; }
EXPORT sbool CSharp_SCIBrowseDataSource_isLoading(Obj*) { return 0; }
EXPORT sbool CSharp_SCIBrowseDataSource_isEnabled(Obj*) { return 1; }
EXPORT sbool CSharp_SCIBrowseDataSource_isReadOnly(Obj*) { return 1; }
EXPORT sbool CSharp_SCIBrowseDataSource_isSearchResult(Obj* self) { return dsrc(self) && !dsrc(self)->search.empty(); }
EXPORT sbool CSharp_SCIBrowseDataSource_refreshBrowse(Obj* self) {
    DataSource* ds = dsrc(self);
    if (!ds) return 0;
    fill(ds);
    fire(ds, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT");
    return 1;
}
EXPORT void CSharp_SCIBrowseDataSource_filterItems(Obj* self, const wch* f) {
    if (DataSource* ds = dsrc(self)) { ds->search = u8(f); fill(ds); fire(ds, "SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT"); }
}
EXPORT sbool CSharp_SCIBrowseDataSource_supportsFiltering(Obj*) { return 1; }
// Text for the data source (SCIBrowseDataSource presentation text types): its title.
EXPORT wch* CSharp_SCIBrowseDataSource_getPresentationText(Obj* self, int) { return ret_str(dsrc(self) ? dsrc(self)->title : ""); }
EXPORT sbool CSharp_SCIBrowseDataSource_isPresentationTextValid(Obj* self, int) { return dsrc(self) && !dsrc(self)->title.empty(); }

// ---- items ----

EXPORT void CSharp_SCIBrowseItem_subscribe(Obj* self, Obj* sink, sbool notifyIfAvailable) {
    subscribe(self, sink);
    if (!B(notifyIfAvailable) || !bit(self)) return;
    Obj* i = self;
    addref(i);
    post([i]() { fire(i, "SCIBROWSEITEM_ONITEMCHANGED_EVENT"); release(i); });
}
EXPORT wch* CSharp_SCIBrowseItem_getPrimaryTitle(Obj* self) { return ret_str(bit(self) ? bit(self)->title : ""); }
EXPORT wch* CSharp_SCIBrowseItem_getPrimaryAdornedTitle(Obj* self) { return ret_str(bit(self) ? bit(self)->title : ""); }
EXPORT wch* CSharp_SCIBrowseItem_getSecondaryTitle(Obj* self) { return ret_str(bit(self) ? bit(self)->subtitle : ""); }
EXPORT sbool CSharp_SCIBrowseItem_isSecondaryTitleValid(Obj* self) { return bit(self) && !bit(self)->subtitle.empty(); }
EXPORT wch* CSharp_SCIBrowseItem_getSCUri(Obj* self) { return ret_str(bit(self) ? bit(self)->uri : ""); }
EXPORT sbool CSharp_SCIBrowseItem_canPush(Obj* self) { return bit(self) && bit(self)->canPush; }
EXPORT sbool CSharp_SCIBrowseItem_canActOn(Obj* self) { return bit(self) && !bit(self)->canPush; }
EXPORT sbool CSharp_SCIBrowseItem_isDataAvailable(Obj* self) { return bit(self) != nullptr; }
EXPORT sbool CSharp_SCIBrowseItem_isLoading(Obj*) { return 0; }
EXPORT wch* CSharp_SCIBrowseItem_getAlbumArtURL__SWIG_0(Obj* self) { return ret_str(bit(self) ? bit(self)->art : ""); }
EXPORT wch* CSharp_SCIBrowseItem_getAlbumArtURL__SWIG_1(Obj* self, uint32_t) { return ret_str(bit(self) ? bit(self)->art : ""); }
EXPORT int CSharp_SCIBrowseItem_getAlbumArtType__SWIG_0(Obj*) { return 0; }   // ART_URL
EXPORT wch* CSharp_SCIBrowseItem_getBrowseItemText__SWIG_1(Obj* self, int which) {
    BItem* i = bit(self);
    if (!i) return ret_str("");
    return ret_str(which == 2 || which == 5 ? i->subtitle : which == 0 || which == 1 || which == 4 ? i->title : "");
}
EXPORT wch* CSharp_SCIBrowseItem_getBrowseItemText__SWIG_0(Obj* self, int which, sbool) {
    return CSharp_SCIBrowseItem_getBrowseItemText__SWIG_1(self, which);
}
EXPORT Obj* CSharp_SCIBrowseItem_getChildDataSource(Obj* self) {
    BItem* i = bit(self);
    return i && i->canPush ? new_source(i->uri, i->title) : nullptr;
}

// ---- alarm music items ----

static BItem* alarm_item(Obj* o) { BItem* i = bit(o); return i && i->is("SCIAlarmMusicBrowseItem") ? i : nullptr; }
EXPORT int CSharp_SCIAlarmMusicBrowseItem_getAlarmId(Obj* self) { BItem* i = alarm_item(self); return i ? atoi(i->fields["alarm"].c_str()) : 0; }
EXPORT Obj* CSharp_SCIAlarmMusicBrowseItem_getAlarmMusic(Obj* self) { BItem* i = alarm_item(self); return i ? new AlarmMusic(i->uri, i->title) : nullptr; }
EXPORT wch* CSharp_SCIAlarmMusicBrowseItem_getMusicTitle(Obj* self) { BItem* i = alarm_item(self); return ret_str(i ? i->title : ""); }

// ---- the actions a level offers ----

EXPORT Obj* CSharp_SCIHousehold_createAddCustomRadioStationAction(Obj*);

// Puts tracks in a group's queue (after what is there, or in its place and playing from the first).
static void queue_tracks(Group* g, const std::vector<QueueItem>& tracks, bool replace) {
    if (replace) {
        g->queue = tracks;
        g->current = 0;
        g->source = "queue";
        g->state = g->queue.empty() ? "stopped" : "playing";
    } else {
        g->queue.insert(g->queue.end(), tracks.begin(), tracks.end());
    }
    queue_changed(g);
    fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
}

// Puts a playlist's tracks in the current group's queue.
static int queue_playlist(const std::string& name, bool replace) {
    Group* g = g_hh ? g_hh->current() : nullptr;
    if (!g) return SC_RET_FAIL;
    for (auto& p : g_hh->playlists) {
        if (p.first != name) continue;
        queue_tracks(g, playlist_tracks(p.second), replace);
        return SC_RET_OK;
    }
    return SC_RET_FAIL;
}

// The actions of a music item on a group (what a drop on a room runs): a playlist or one of its
// tracks is played now or added at the queue's end, a radio station played now.
static void group_action(Enumer* e, const char* id, const std::string& label, std::function<void(Group*)> run) {
    GroupAction* a = new GroupAction();
    a->id = const_str(id);
    a->label = label;
    a->makeFor = [run](Group* g) -> Obj* { return make_action([run, g](ActionCtx*) { run(g); return (int)DONE_WITH_ACTION; }); };
    e->add(a);
    release(a);
}
void music_item_actions(Obj* self, Enumer* e) {
    BItem* i = bit(self);
    if (!i || !g_hh) return;
    if (starts(i->uri, "sc:playlist:")) {
        // A playlist (sc:playlist:NAME) or one of its tracks (sc:playlist:NAME/N).
        std::string rest = i->uri.substr(12);
        size_t slash = rest.find('/');
        std::string name = rest.substr(0, slash);
        int track = slash == std::string::npos ? -1 : atoi(rest.c_str() + slash + 1);
        auto tracks = [name, track]() {
            std::vector<QueueItem> r;
            for (auto& p : g_hh->playlists)
                if (p.first == name) r = playlist_tracks(p.second);
            if (track >= 0) r = track < (int)r.size() ? std::vector<QueueItem>{r[track]} : std::vector<QueueItem>();
            return r;
        };
        group_action(e, "SC_ACTIONID_PLAY_NOW", "Play Now", [tracks](Group* g) { queue_tracks(g, tracks(), true); });
        group_action(e, "SC_ACTIONID_PLAYMENU_ADD_TO_QUEUE", "Add to Queue", [tracks](Group* g) { queue_tracks(g, tracks(), false); });
    } else if (starts(i->uri, "x-stand-in-radio:")) {
        std::string name = i->title;
        group_action(e, "SC_ACTIONID_PLAY_NOW", "Play Now", [name](Group* g) {
            g->source = "radio";
            g->line[0] = name;
            g->line[1] = g->line[2] = g->line[3] = g->art = "";
            g->state = "playing";
            fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
        });
    }
}

static void level_action(Enumer* e, const std::string& id, const std::string& label, std::function<Obj*()> make) {
    LevelAction* a = new LevelAction();
    a->id = id;
    a->label = label;
    a->make = make;
    e->add(a);
    release(a);
}

// The actions of the level showing uri: a playlist is played or queued, a queue cleared, a
// station added to the radio stations; other levels have none.
static Obj* level_actions(const std::string& uri) {
    Enumer* e = new Enumer();
    if (!g_hh) return e;
    if (starts(uri, "sc:playlist:")) {
        std::string name = uri.substr(12);
        level_action(e, uri + "#play", "Play Now", [name]() { return make_action([name](ActionCtx*) { queue_playlist(name, true); return (int)DONE_WITH_ACTION; }); });
        level_action(e, uri + "#queue", "Add to Queue", [name]() { return make_action([name](ActionCtx*) { queue_playlist(name, false); return (int)DONE_WITH_ACTION; }); });
    } else if (starts(uri, "sc:queue:")) {
        std::string id = uri.substr(9);
        level_action(e, uri + "#clear", "Clear Queue", [id]() {
            return make_action([id](ActionCtx*) {
                if (Group* g = g_hh ? g_hh->group(id) : nullptr) {
                    g->queue.clear();
                    g->current = 0;
                    if (g->source == "queue") g->state = "stopped";
                    queue_changed(g);
                    fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
                }
                return (int)DONE_WITH_ACTION;
            });
        });
    } else if (uri == "sc:radio") {
        level_action(e, uri + "#add", "Add Radio Station", []() { return CSharp_SCIHousehold_createAddCustomRadioStationAction(g_hh); });
    }
    return e;
}
EXPORT Obj* CSharp_SCIBrowseStackManager_getActions(Obj* self) {
    Stack* s = stk(self);
    return s && !s->levels.empty() ? level_actions(s->levels.back()->uri) : nullptr;
}
EXPORT Obj* CSharp_SCIBrowseDataSource_getActions(Obj* self) { return dsrc(self) ? level_actions(dsrc(self)->uri) : nullptr; }
