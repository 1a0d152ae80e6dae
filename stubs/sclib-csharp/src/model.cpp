// Stand-in for the native controller library sclib-csharp: reads the household data file into
// the in-memory household (rooms, groups, what they play, queues, alarms, shares, settings).
#include "model.h"
#include <fstream>
#include <sstream>
#ifndef _WIN32
#include <dlfcn.h>
#endif

Household* g_hh = nullptr;

Device::Device(const std::string& i) : Obj("SCIDevice"), id(i) {
    also = {"SCIDeviceMusicEqualization", "SCIDeviceLineOut", "SCIDeviceLineIn", "SCIDeviceAutoplay",
            "SCIPortableDevice"};
    vol = new DeviceVolume(this);
    keep(this);
    keep(vol);
}

NowPlaying::NowPlaying(Group* g) : Obj("SCINowPlaying"), group(g) {
    also = {"SCINowPlayingSource", "SCINowPlayingTransport", "SCINowPlayingRatings",
            "SCINowPlayingBehaviors", "SCINowPlayingSleepTimer"};
}

GroupVolume::GroupVolume(Group* g) : Obj("SCIGroupVolume"), group(g) {
    main = new DeviceVolume(nullptr);
    main->mainOf = g;
    keep(main);
}

QueueMgr* new_queue_mgr(Group* g);

Group::Group(const std::string& i) : Obj("SCIZoneGroup"), id(i) {
    np = new NowPlaying(this);
    gv = new GroupVolume(this);
    queueMgr = new_queue_mgr(this);
    keep(this);
    keep(np);
    keep(gv);
    keep(queueMgr);
}

std::string Group::title() const {
    std::string t;
    for (size_t n = 0; n < members.size(); n++) {
        if (n) t += " + ";
        t += members[n]->name;
    }
    return t;
}

Household::Household() : Obj("SCIHousehold") {
    keep(this);
    zgMgr = new Obj("SCIZoneGroupMgr");
    alarmMgr = new Obj("SCIAlarmManager");
    dateTimeMgr = new Obj("SCIDateTimeManager");
    shareMgr = new Obj("SCIShareManager");
    indexMgr = new Obj("SCIIndexManager");
    for (Obj* o : {zgMgr, alarmMgr, dateTimeMgr, shareMgr, indexMgr}) keep(o);
}

Device* Household::device(const std::string& i) const {
    for (Device* d : devices)
        if (d->id == i) return d;
    return nullptr;
}

Group* Household::group(const std::string& i) const {
    for (Group* g : groups)
        if (g->id == i) return g;
    return nullptr;
}

Group* Household::current() const {
    Group* g = group(currentGroup);
    return g ? g : (groups.empty() ? nullptr : groups[0]);
}

void Household::moveDevice(Device* d, Group* g) {
    Group* old = d->group;
    if (old == g) return;
    if (old) {
        for (size_t n = 0; n < old->members.size(); n++)
            if (old->members[n] == d) { old->members.erase(old->members.begin() + n); break; }
        if (old->members.empty()) {
            for (size_t n = 0; n < groups.size(); n++)
                if (groups[n] == old) { groups.erase(groups.begin() + n); break; }
            if (currentGroup == old->id) currentGroup = g ? g->id : "";
        }
    }
    d->group = g;
    if (g) g->members.push_back(d);
}

Group* Household::newGroupFor(Device* d) {
    int n = 1;
    std::string id;
    do id = d->id + ":" + std::to_string(n++); while (group(id));
    Group* g = new Group(id);
    g->source = "none";
    groups.push_back(g);
    moveDevice(d, g);
    return g;
}

static std::string trim(const std::string& s) {
    size_t a = s.find_first_not_of(" \t\r\n"), b = s.find_last_not_of(" \t\r\n");
    return a == std::string::npos ? "" : s.substr(a, b - a + 1);
}

static std::vector<std::string> split(const std::string& s, char sep) {
    std::vector<std::string> r;
    std::stringstream ss(s);
    std::string part;
    while (std::getline(ss, part, sep)) r.push_back(trim(part));
    return r;
}

static bool flag(const std::string& v) { return v == "1" || v == "true" || v == "yes"; }
static int num(const std::string& v) { return atoi(v.c_str()); }

// The data file: SCLIB_STUB_DATA, else household.txt beside the library, else the one in the
// source folder the library was built from.
std::string data_file_path() {
    const char* env = getenv("SCLIB_STUB_DATA");
    if (env && *env) return env;
#ifndef _WIN32
    Dl_info info;
    if (dladdr((void*)&data_file_path, &info) && info.dli_fname) {
        std::string p = info.dli_fname;
        size_t slash = p.find_last_of('/');
        p = (slash == std::string::npos ? std::string(".") : p.substr(0, slash)) + "/household.txt";
        if (std::ifstream(p)) return p;
    }
#endif
#ifdef SCLIB_STUB_DEFAULT_DATA
    return SCLIB_STUB_DEFAULT_DATA;
#else
    return "household.txt";
#endif
}

static void set_room(Device* d, const std::string& k, const std::string& v) {
    if (k == "name") d->name = v;
    else if (k == "model") d->model = v;
    else if (k == "icon") d->icon = v;
    else if (k == "volume") d->volume = num(v);
    else if (k == "mute") d->mute = flag(v);
    else if (k == "bass") d->bass = num(v);
    else if (k == "treble") d->treble = num(v);
    else if (k == "loudness") d->loudness = flag(v);
    else if (k == "balance") d->balance = num(v);
    else if (k == "hometheater") d->homeTheater = flag(v);
    else if (k == "sub") d->subPresent = flag(v);
    else if (k == "subenabled") d->subEnabled = flag(v);
    else if (k == "subgain") d->subGain = num(v);
    else if (k == "subpolarity") d->subPolarity = flag(v);
    else if (k == "crossover") d->subCrossover = num(v);
    else if (k == "surround") d->surroundPresent = flag(v);
    else if (k == "surroundenabled") d->surroundEnabled = flag(v);
    else if (k == "surroundlevel") d->surroundLevel = num(v);
    else if (k == "rearlevel") d->rearLevel = num(v);
    else if (k == "tvdelay") d->tvDelay = num(v);
    else if (k == "nightmode") d->nightMode = flag(v);
    else if (k == "dialog") d->dialog = flag(v);
    else if (k == "portable") d->portable = flag(v);
    else if (k == "battery") d->battery = num(v);
    else if (k == "visible") d->visible = flag(v);
    else if (k == "fixedoutput") d->fixedOutput = flag(v);
    // A room whose software is not the controller's needs an update.
    else if (k == "compatible") d->compatible = flag(v);
}

static QueueItem item_of(const std::string& v) {
    std::vector<std::string> p = split(v, '|');
    p.resize(5);
    QueueItem it{p[0], p[1], p[2], p[3]};
    for (const std::string& r : split(p[4], ','))
        if (!r.empty()) it.ratings.push_back(r);
    return it;
}

bool load_household(const std::string& path) {
    // A household read again replaces the one there was; objects of the old one stay until
    // SCLibTerm, as the program may still hold them.
    g_hh = new Household();
    std::ifstream in(path);
    if (!in) return false;
    std::string line, kind, name, date, tod;
    Device* dev = nullptr;
    Group* grp = nullptr;
    Alarm* alarm = nullptr;
    Share* share = nullptr;
    std::vector<QueueItem>* items = nullptr;
    std::map<std::string, std::vector<QueueItem>> queues;
    std::vector<std::pair<std::string, std::string>> members;
    while (std::getline(in, line)) {
        line = trim(line);
        if (line.empty() || line[0] == '#') continue;
        if (line[0] == '[') {
            std::string head = trim(line.substr(1, line.find(']') - 1));
            size_t sp = head.find(' ');
            kind = head.substr(0, sp);
            name = sp == std::string::npos ? "" : trim(head.substr(sp + 1));
            dev = nullptr; grp = nullptr; alarm = nullptr; share = nullptr; items = nullptr;
            if (kind == "room") {
                dev = new Device(name);
                dev->name = name;
                g_hh->devices.push_back(dev);
            } else if (kind == "group") {
                grp = new Group(name);
                g_hh->groups.push_back(grp);
            } else if (kind == "queue") {
                items = &queues[name];
            } else if (kind == "playlist") {
                g_hh->playlists.push_back({name, ""});
            } else if (kind == "alarm") {
                alarm = new Alarm();
                alarm->id = g_hh->nextAlarmId++;
                keep(alarm);
                g_hh->alarms.push_back(alarm);
            } else if (kind == "share") {
                share = new Share();
                keep(share);
                g_hh->shares.push_back(share);
            }
            continue;
        }
        size_t eq = line.find('=');
        if (eq == std::string::npos) continue;
        std::string k = trim(line.substr(0, eq)), v = trim(line.substr(eq + 1));
        if (kind == "household") {
            if (k == "id") g_hh->id = v;
            else if (k == "name") g_hh->name = v;
            else if (k == "date") date = v;
            else if (k == "time") tod = v;
            else if (k == "dateformat") g_hh->dateFormat = num(v);
            else if (k == "timeformat") g_hh->timeFormat = num(v);
            else if (k == "timezone") g_hh->timeZone = num(v);
            else if (k == "autodst") g_hh->autoDst = flag(v);
            else if (k == "timeserver") g_hh->timeServer = v;
            else if (k == "usagedata") g_hh->usageData = flag(v);
            else if (k == "current") g_hh->currentGroup = v;
            else if (k == "updateavailable") g_hh->updateAvailable = flag(v);
            else if (k == "updateurl") g_hh->updateUrl = v;
            else g_hh->settings[k] = v;
        } else if (dev) {
            set_room(dev, k, v);
        } else if (grp) {
            if (k == "members") members.push_back({grp->id, v});
            else if (k == "source") grp->source = v;
            else if (k == "state") grp->state = v;
            else if (k == "current") grp->current = num(v);
            else if (k == "art") grp->art = v;
            else if (k == "shuffle") grp->shuffle = flag(v);
            else if (k == "repeat") grp->repeat = num(v);
            else if (k == "crossfade") grp->crossfade = flag(v);
            else if (k.size() == 5 && k.compare(0, 4, "line") == 0 && k[4] >= '1' && k[4] <= '4')
                grp->line[k[4] - '1'] = v;
        } else if (items && k == "item") {
            items->push_back(item_of(v));
        } else if (kind == "playlist" && k == "item") {
            std::string& tracks = g_hh->playlists.back().second;
            tracks += (tracks.empty() ? "" : "\n") + v;
        } else if (alarm) {
            if (k == "time") sscanf(v.c_str(), "%d:%d:%d", &alarm->hour, &alarm->minute, &alarm->second);
            else if (k == "duration") alarm->durationMins = num(v);
            else if (k == "room") alarm->deviceId = v;
            else if (k == "recurrence") alarm->recurrence = v;
            else if (k == "music") alarm->musicTitle = v;
            else if (k == "volume") alarm->volume = num(v);
            else if (k == "enabled") alarm->enabled = flag(v);
        } else if (share) {
            if (k == "name") share->name = v;
            else if (k == "path") share->path = v;
        }
    }
    for (auto& m : members) {
        Group* g = g_hh->group(m.first);
        for (const std::string& id : split(m.second, ','))
            if (Device* d = g_hh->device(id)) g_hh->moveDevice(d, g);
    }
    for (auto& q : queues)
        if (Group* g = g_hh->group(q.first)) { g->queue = q.second; queue_changed(g); }
    // A room in no group plays on its own.
    for (Device* d : g_hh->devices)
        if (!d->group) g_hh->newGroupFor(d);
    if (!date.empty()) {
        struct tm t = {};
        sscanf(date.c_str(), "%d-%d-%d", &t.tm_year, &t.tm_mon, &t.tm_mday);
        sscanf(tod.c_str(), "%d:%d:%d", &t.tm_hour, &t.tm_min, &t.tm_sec);
        t.tm_year -= 1900;
        t.tm_mon -= 1;
#ifdef _WIN32
        time_t set = _mkgmtime(&t);
#else
        time_t set = timegm(&t);
#endif
        g_hh->clockOffset = (long)(set - time(nullptr));
    }
    return true;
}
