// Stand-in for the native controller library sclib-csharp: the household it keeps in memory,
// read at SCLibInit from the data file (household.txt beside this folder's CMakeLists.txt, or the
// file named by the environment variable SCLIB_STUB_DATA).
#pragma once
#include "stub.h"
#include <ctime>

struct Group;
struct Device;
struct QueueMgr;

// A device's volume; the one with mainOf set is the group's (its members together).
struct DeviceVolume : Obj {
    Device* dev;
    Group* mainOf = nullptr;
    explicit DeviceVolume(Device* d) : Obj("SCIDeviceVolume"), dev(d) {}
    Obj* qi(const std::string& ifc) override;
};

// A player (room). It also answers as its music equalization and line-in/line-out settings.
struct Device : Obj {
    std::string id, name, model, icon, swVersion = "1.0", hwVersion = "1.0";
    bool visible = true, compatible = true, configured = true, registered = true;
    bool homeTheater = false, portable = false, fixedOutput = false, led = true;
    int battery = 100;
    int volume = 20;
    bool mute = false;
    int bass = 0, treble = 0, balance = 0;
    bool loudness = true;
    bool subPresent = false, subEnabled = false, subPolarity = false;
    int subGain = 0, subCrossover = 80;
    bool surroundPresent = false, surroundEnabled = false;
    int surroundLevel = 0, rearLevel = 0, tvDelay = 0;
    bool nightMode = false, dialog = false;
    Group* group = nullptr;
    DeviceVolume* vol;
    explicit Device(const std::string& i);
    Obj* qi(const std::string& ifc) override;
};

struct QueueItem {
    std::string title, artist, album, art;
    std::vector<std::string> ratings;   // the ratings offered for the track (thumbsup, love, ...)
    int rated = -1;                     // the rating chosen, or -1
};

// What a group plays, its transport and sleep timer. One object answers for SCINowPlaying and
// its Source, Transport, Ratings, Behaviors and SleepTimer interfaces.
struct NowPlaying : Obj {
    Group* group;
    explicit NowPlaying(Group* g);
    Obj* qi(const std::string& ifc) override;
};

struct GroupVolume : Obj {
    Group* group;
    DeviceVolume* main;
    explicit GroupVolume(Group* g);
    Obj* qi(const std::string& ifc) override;
};

struct Group : Obj {
    std::string id;
    std::vector<Device*> members;
    std::string source = "queue";     // queue, radio, linein, tv or none
    std::string line[4];              // metadata lines when not playing from the queue
    std::string art;
    std::string state = "stopped";   // playing, paused, stopped
    bool shuffle = false, crossfade = false;
    int repeat = 0;
    std::vector<QueueItem> queue;
    int current = 0;
    int positionSecs = 0;
    time_t sleepEnd = 0;              // 0: no sleep timer
    int sleepGeneration = 0;
    bool alarmRunning = false, snoozeRunning = false;
    NowPlaying* np;
    GroupVolume* gv;
    QueueMgr* queueMgr;               // the queue as a browse data source (SCIPlayQueueMgr)
    explicit Group(const std::string& i);
    Obj* qi(const std::string& ifc) override;
    Device* coordinator() const { return members.empty() ? nullptr : members[0]; }
    std::string title() const;
    bool playing() const { return state == "playing"; }
};

struct Alarm : Obj {
    int id = 0;
    int hour = 7, minute = 0, second = 0;
    int durationMins = 60;
    std::string deviceId, recurrence = "DAILY", musicTitle = "Radio", musicUri;
    int volume = 20;
    bool enabled = true, includeLinked = false, shuffle = false;
    Alarm() : Obj("SCIAlarm") {}
};

// An alarm's music: what it plays (a browse item's URI) and the title shown for it.
struct AlarmMusic : Obj {
    std::string uri, title;
    AlarmMusic(const std::string& u, const std::string& t) : Obj("SCIAlarmMusic"), uri(u), title(t) {}
};

struct Share : Obj {
    std::string name, path;
    Share() : Obj("SCIShare") {}
};

struct Household : Obj {
    std::string id, name;
    std::vector<Device*> devices;
    std::vector<Group*> groups;
    std::string currentGroup;
    std::vector<Alarm*> alarms;
    int nextAlarmId = 1;
    std::vector<Share*> shares;
    // Date and time: the household's clock runs from the value set, offset from the system's.
    long clockOffset = 0;
    int dateFormat = 0, timeFormat = 0, timeZone = 0;
    bool autoDst = true;
    std::string timeServer = "time.local";
    bool usageData = true;
    std::map<std::string, std::string> settings;   // other settings by name
    std::vector<std::pair<std::string, std::string>> playlists; // saved queues: name, tracks
    bool updateAvailable = false;
    std::string updateUrl;
    Obj* zgMgr;
    Obj* alarmMgr;
    Obj* dateTimeMgr;
    Obj* shareMgr;
    Obj* indexMgr;
    Household();
    Obj* qi(const std::string& ifc) override;
    Device* device(const std::string& id) const;
    Group* group(const std::string& id) const;
    Group* current() const;
    time_t now() const { return time(nullptr) + clockOffset; }
    // Moves a device into group g (out of its old group; an emptied group goes away).
    void moveDevice(Device* d, Group* g);
    Group* newGroupFor(Device* d);
};

extern Household* g_hh;
// Reads the data file; returns false (and leaves an empty household) when it can't be read.
bool load_household(const std::string& path);
void free_household();
std::string data_file_path();

// Browsing: an item, a data source (a URI's children) and a group's queue as a data source.
struct BItem : Obj {
    std::string uri, title, subtitle, art;
    bool canPush = false;
    BItem() : Obj("SCIBrowseItem") {}
};

struct DataSource : Obj {
    std::string uri, title, search;
    std::vector<BItem*> items;
    DataSource() : Obj("SCIBrowseDataSource") {}
    ~DataSource() { clear(); }
    void clear() { for (BItem* i : items) release(i); items.clear(); }
};

// An action a browse level offers (its button bar): a no-argument descriptor whose action
// context is made when the program asks for it.
struct LevelAction : Obj {
    std::string id, label;
    std::function<Obj*()> make;
    LevelAction() : Obj("SCIActionNoArgDescriptor") { also = {"SCIActionDescriptor"}; }
};

// An action on a group (SCIActionOnGroupDescriptor): its action context is made for the group the
// program names.
struct GroupAction : LevelAction {
    std::function<Obj*(Group*)> makeFor;
    GroupAction() { cls = "SCIActionOnGroupDescriptor"; }
};

struct QueueMgr : DataSource {
    Group* group;
    explicit QueueMgr(Group* g);
};
// The queue's items are read again and its sinks told (onBrowseChanged).
void queue_changed(Group* g);
