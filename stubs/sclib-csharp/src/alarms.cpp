// Stand-in for the native controller library sclib-csharp: alarms (SCIAlarmManager, SCIAlarm,
// SCIRecurrence, SCIAlarmMusic), times and the household clock (SCITime, SCISystemTime, SCITimeZone,
// SCIDateTimeManager), music shares (SCIShareManager, SCIShare) and the usage-data option.
#include "model.h"

// ---- SCITime (a time of day or a duration) and SCISystemTime (a date and time) ----

struct TimeVal : Obj {
    int h = 0, m = 0, s = 0;
    TimeVal(int hh = 0, int mm = 0, int ss = 0) : Obj("SCITime"), h(hh), m(mm), s(ss) {}
};
struct SysTime : Obj {
    struct tm t = {};
    int ms = 0;
    int dow = -1;   // a day of the week set (a transition rule's), else -1: the date's
    SysTime() : Obj("SCISystemTime") { t.tm_mday = 1; t.tm_year = 70; }
};
static TimeVal* tv(Obj* o) { return dynamic_cast<TimeVal*>(o); }
static SysTime* st(Obj* o) { return dynamic_cast<SysTime*>(o); }

static time_t to_time(const struct tm& t) {
    struct tm c = t;
#ifdef _WIN32
    return _mkgmtime(&c);
#else
    return timegm(&c);
#endif
}
static SysTime* systime_of(time_t when) {
    SysTime* s = new SysTime();
#ifdef _WIN32
    gmtime_s(&s->t, &when);
#else
    gmtime_r(&when, &s->t);
#endif
    return s;
}

EXPORT Obj* CSharp_createSCTime() { return new TimeVal(); }
EXPORT Obj* CSharp_createSCSystemTime() { return systime_of(g_hh ? g_hh->now() : time(nullptr)); }
EXPORT Obj* CSharp_SCITime_clone(Obj* self) { TimeVal* t = tv(self); return t ? new TimeVal(t->h, t->m, t->s) : nullptr; }
EXPORT int CSharp_SCITime_getHour(Obj* self) { return tv(self) ? tv(self)->h : 0; }
EXPORT int CSharp_SCITime_getMinute(Obj* self) { return tv(self) ? tv(self)->m : 0; }
EXPORT int CSharp_SCITime_getSecond(Obj* self) { return tv(self) ? tv(self)->s : 0; }
EXPORT int CSharp_SCITime_get12Hour(Obj* self) { int h = tv(self) ? tv(self)->h % 12 : 0; return h ? h : 12; }
EXPORT sbool CSharp_SCITime_isPm(Obj* self) { return tv(self) && tv(self)->h >= 12; }
EXPORT sbool CSharp_SCITime_isValid(Obj* self) { TimeVal* t = tv(self); return t && t->h >= 0 && t->h < 24 && t->m >= 0 && t->m < 60 && t->s >= 0 && t->s < 60; }
EXPORT void CSharp_SCITime_setHour(Obj* self, int v) { if (TimeVal* t = tv(self)) t->h = v; }
EXPORT void CSharp_SCITime_setMinute(Obj* self, int v) { if (TimeVal* t = tv(self)) t->m = v; }
EXPORT void CSharp_SCITime_setSecond(Obj* self, int v) { if (TimeVal* t = tv(self)) t->s = v; }
EXPORT void CSharp_SCITime_setPm(Obj* self, sbool pm) {
    if (TimeVal* t = tv(self)) { if (B(pm) && t->h < 12) t->h += 12; else if (!B(pm) && t->h >= 12) t->h -= 12; }
}
static int secs(TimeVal* t) { return t ? t->h * 3600 + t->m * 60 + t->s : 0; }
EXPORT sbool CSharp_SCITime_equalsTo(Obj* self, Obj* o) { return secs(tv(self)) == secs(tv(o)); }
EXPORT sbool CSharp_SCITime_isLessThan(Obj* self, Obj* o) { return secs(tv(self)) < secs(tv(o)); }

EXPORT Obj* CSharp_SCISystemTime_clone(Obj* self) { SysTime* s = st(self); if (!s) return nullptr; SysTime* c = new SysTime(); c->t = s->t; c->ms = s->ms; c->dow = s->dow; return c; }
EXPORT int CSharp_SCISystemTime_getYear(Obj* self) { return st(self) ? st(self)->t.tm_year + 1900 : 0; }
EXPORT int CSharp_SCISystemTime_getMonth(Obj* self) { return st(self) ? st(self)->t.tm_mon + 1 : 0; }
EXPORT int CSharp_SCISystemTime_getDay(Obj* self) { return st(self) ? st(self)->t.tm_mday : 0; }
EXPORT int CSharp_SCISystemTime_getDayOfWeek(Obj* self) { if (!st(self)) return 0; if (st(self)->dow >= 0) return st(self)->dow; time_t w = to_time(st(self)->t); struct tm x; SysTime* n = systime_of(w); x = n->t; release(n); return x.tm_wday; }
EXPORT int CSharp_SCISystemTime_getHour(Obj* self) { return st(self) ? st(self)->t.tm_hour : 0; }
EXPORT int CSharp_SCISystemTime_getMinute(Obj* self) { return st(self) ? st(self)->t.tm_min : 0; }
EXPORT int CSharp_SCISystemTime_getSecond(Obj* self) { return st(self) ? st(self)->t.tm_sec : 0; }
EXPORT int CSharp_SCISystemTime_getMillisecond(Obj* self) { return st(self) ? st(self)->ms : 0; }
EXPORT void CSharp_SCISystemTime_setYear(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_year = v - 1900; }
EXPORT void CSharp_SCISystemTime_setMonth(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_mon = v - 1; }
EXPORT void CSharp_SCISystemTime_setDay(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_mday = v; }
EXPORT void CSharp_SCISystemTime_setDayOfWeek(Obj* self, int v) { if (SysTime* s = st(self)) s->dow = v; }
EXPORT void CSharp_SCISystemTime_setHour(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_hour = v; }
EXPORT void CSharp_SCISystemTime_setMinute(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_min = v; }
EXPORT void CSharp_SCISystemTime_setSecond(Obj* self, int v) { if (SysTime* s = st(self)) s->t.tm_sec = v; }
EXPORT void CSharp_SCISystemTime_setMillisecond(Obj* self, int v) { if (SysTime* s = st(self)) s->ms = v; }
EXPORT sbool CSharp_SCISystemTime_isValid(Obj* self) {
    SysTime* s = st(self);
    return s && s->t.tm_mon >= 0 && s->t.tm_mon < 12 && s->t.tm_mday >= 1 && s->t.tm_mday <= 31 && s->t.tm_hour >= 0 && s->t.tm_hour < 24;
}
EXPORT int CSharp_SCISystemTime_getDaysInMonth(Obj*, int month, int year) {
    static const int d[] = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
    if (month < 1 || month > 12) return 0;
    bool leap = (year % 4 == 0 && year % 100 != 0) || year % 400 == 0;
    return d[month - 1] + (month == 2 && leap);
}
EXPORT wch* CSharp_SCISystemTime_getStringRepresentation(Obj* self) {
    SysTime* s = st(self);
    char b[32] = "";
    if (s) strftime(b, sizeof b, "%Y-%m-%dT%H:%M:%S", &s->t);
    return ret_str(b);
}
EXPORT Obj* CSharp_SCISystemTime_create(const wch* repr) {
    SysTime* s = new SysTime();
    sscanf(u8(repr).c_str(), "%d-%d-%dT%d:%d:%d", &s->t.tm_year, &s->t.tm_mon, &s->t.tm_mday, &s->t.tm_hour, &s->t.tm_min, &s->t.tm_sec);
    s->t.tm_year -= 1900;
    s->t.tm_mon -= 1;
    return s;
}

// ---- SCITimeZone ----

struct ZoneDef { const char* shortName; const char* name; int offsetMins; bool dst; };
static const ZoneDef kZones[] = {
    {"GMT", "(GMT) Greenwich Mean Time", 0, true},
    {"CET", "(GMT+01:00) Central European Time", 60, true},
    {"EET", "(GMT+02:00) Eastern European Time", 120, true},
    {"EST", "(GMT-05:00) Eastern Time", -300, true},
    {"CST", "(GMT-06:00) Central Time", -360, true},
    {"PST", "(GMT-08:00) Pacific Time", -480, true},
    {"JST", "(GMT+09:00) Japan Time", 540, false},
};
static const int kZoneCount = sizeof kZones / sizeof *kZones;

struct Zone : Obj {
    int index;
    bool autoDst;
    Zone(int i, bool a) : Obj("SCITimeZone"), index(i), autoDst(a) {}
};
static Zone* tz(Obj* o) { return dynamic_cast<Zone*>(o); }
static const ZoneDef& zdef(Obj* o) { int i = tz(o) ? tz(o)->index : 0; return kZones[i >= 0 && i < kZoneCount ? i : 0]; }

// A zone's daylight saving transitions as a rule: the month, the week of the month as the day
// (1-4, 5 the last), the day of the week and the local hour. European zones change on the last
// Sunday of March and October at 01:00 UTC, North American ones on the second Sunday of March and
// the first of November at 02:00 local; a zone without daylight saving has none.
static Obj* dst_rule(Obj* zone, bool start) {
    const ZoneDef& z = zdef(zone);
    if (!tz(zone) || !z.dst) return nullptr;
    SysTime* s = new SysTime();
    bool american = z.offsetMins < 0;
    s->t.tm_mon = (american ? (start ? 3 : 11) : (start ? 3 : 10)) - 1;
    s->t.tm_mday = american ? (start ? 2 : 1) : 5;
    s->dow = 0;
    s->t.tm_hour = american ? 2 : 1 + z.offsetMins / 60 + (start ? 0 : 1);
    return s;
}
EXPORT Obj* CSharp_SCITimeZone_getDSTStartTime(Obj* self) { return dst_rule(self, true); }
EXPORT Obj* CSharp_SCITimeZone_getDSTEndTime(Obj* self) { return dst_rule(self, false); }
EXPORT Obj* CSharp_SCITimeZone_clone(Obj* self) { return tz(self) ? new Zone(tz(self)->index, tz(self)->autoDst) : nullptr; }
EXPORT int CSharp_SCITimeZone_getIndex(Obj* self) { return tz(self) ? tz(self)->index : 0; }
EXPORT wch* CSharp_SCITimeZone_getShortName(Obj* self) { return ret_str(zdef(self).shortName); }
EXPORT wch* CSharp_SCITimeZone_getDisplayName(Obj* self) { return ret_str(zdef(self).name); }
EXPORT int CSharp_SCITimeZone_getUTCOffset(Obj* self) { return zdef(self).offsetMins; }
EXPORT int CSharp_SCITimeZone_getDSTOffset(Obj* self) { return zdef(self).dst ? 60 : 0; }
EXPORT sbool CSharp_SCITimeZone_getSupportsDST(Obj* self) { return zdef(self).dst; }
EXPORT sbool CSharp_SCITimeZone_getAutoAdjustForDST(Obj* self) { return tz(self) && tz(self)->autoDst; }
EXPORT void CSharp_SCITimeZone_setAutoAdjustForDST(Obj* self, sbool v) { if (Zone* z = tz(self)) z->autoDst = B(v); }

// ---- SCIDateTimeManager: the household clock (kept in UTC; local time is the zone's) ----

static time_t local_now() {
    if (!g_hh) return time(nullptr);
    return g_hh->now() + kZones[g_hh->timeZone >= 0 && g_hh->timeZone < kZoneCount ? g_hh->timeZone : 0].offsetMins * 60;
}
static std::string fmt_time(int h, int m, bool withSecs = false, int s = 0) {
    char b[32];
    if (g_hh && g_hh->timeFormat == 1) snprintf(b, sizeof b, withSecs ? "%02d:%02d:%02d" : "%02d:%02d", h, m, s);
    else if (withSecs) snprintf(b, sizeof b, "%d:%02d:%02d %s", h % 12 ? h % 12 : 12, m, s, h >= 12 ? "PM" : "AM");
    else snprintf(b, sizeof b, "%d:%02d %s", h % 12 ? h % 12 : 12, m, h >= 12 ? "PM" : "AM");
    return b;
}
static std::string fmt_date(const struct tm& t) {
    char b[32];
    int f = g_hh ? g_hh->dateFormat : 0;
    if (f == 1) snprintf(b, sizeof b, "%02d/%02d/%04d", t.tm_mday, t.tm_mon + 1, t.tm_year + 1900);       // DMY
    else if (f == 2) snprintf(b, sizeof b, "%04d/%02d/%02d", t.tm_year + 1900, t.tm_mon + 1, t.tm_mday);  // YMD
    else snprintf(b, sizeof b, "%02d/%02d/%04d", t.tm_mon + 1, t.tm_mday, t.tm_year + 1900);              // MDY
    return b;
}
void clock_rows_changed();   // settingsrows.cpp
static void time_changed(const char* ev) {
    if (!g_hh) return;
    fire(g_hh->dateTimeMgr, ev);
    clock_rows_changed();
}

EXPORT Obj* CSharp_SCIDateTimeManager_getCurrentLocalTime(Obj*) { return systime_of(local_now()); }
EXPORT Obj* CSharp_SCIDateTimeManager_getCurrentTime(Obj*) { return systime_of(g_hh ? g_hh->now() : time(nullptr)); }
EXPORT Obj* CSharp_SCIDateTimeManager_getTimeAsLocalTime(Obj*, Obj* utc) {
    SysTime* s = st(utc);
    if (!s) return nullptr;
    return systime_of(to_time(s->t) + (g_hh ? kZones[g_hh->timeZone].offsetMins * 60 : 0));
}
EXPORT int CSharp_SCIDateTimeManager_getDateFormat(Obj*) { return g_hh ? g_hh->dateFormat : 0; }
EXPORT int CSharp_SCIDateTimeManager_getTimeFormat(Obj*) { return g_hh ? g_hh->timeFormat : 0; }
EXPORT int CSharp_SCIDateTimeManager_getTimeStatus(Obj*) {
    if (!g_hh) return 1;
    return g_hh->settings["timesource"] == "manual" ? 4 : 2;   // SCTIMESTATUS_MANUAL / INTERNET
}
EXPORT sbool CSharp_SCIDateTimeManager_isTimeAvailable(Obj*) { return g_hh != nullptr; }
// The program's PlatformDateTimeProvider formats a date and time when it has that method
// (slot 3); the formats are -1 for a part it leaves out.
typedef wch* (*PlatformFormatFn)(void* date, int dateFormat, int timeFormat);
static bool platform_format(SysTime* s, int df, int tf, std::string& out) {
    Director* p = lib_director("m_pPlatformDateTimeProvider");
    PlatformFormatFn f = p ? (PlatformFormatFn)p->fn(3) : nullptr;
    if (!f) return false;
    addref(s);
    wch* r = f(s, df, tf);
    out = u8(r);
    if (r) free_managed_str(r);
    return !out.empty();
}
EXPORT wch* CSharp_SCIDateTimeManager_getFormattedLocalDate__SWIG_0(Obj*) {
    SysTime* s = systime_of(local_now());
    std::string r;
    if (!platform_format(s, g_hh ? g_hh->dateFormat : 0, -1, r)) r = fmt_date(s->t);
    release(s);
    return ret_str(r);
}
EXPORT wch* CSharp_SCIDateTimeManager_getFormattedLocalDate__SWIG_1(Obj*, sbool shortForm, sbool dow) {
    static const char* days[] = {"Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday"};
    SysTime* s = systime_of(local_now());
    std::string r = fmt_date(s->t);
    if (B(dow)) r = std::string(B(shortForm) ? std::string(days[s->t.tm_wday]).substr(0, 3) : days[s->t.tm_wday]) + ", " + r;
    release(s);
    return ret_str(r);
}
EXPORT wch* CSharp_SCIDateTimeManager_getFormattedLocalTime(Obj*) {
    SysTime* s = systime_of(local_now());
    std::string r;
    if (!platform_format(s, -1, g_hh ? g_hh->timeFormat : 0, r)) r = fmt_time(s->t.tm_hour, s->t.tm_min);
    release(s);
    return ret_str(r);
}
EXPORT wch* CSharp_SCIDateTimeManager_getFormattedDate(Obj*, Obj* t) { return ret_str(st(t) ? fmt_date(st(t)->t) : ""); }
EXPORT wch* CSharp_SCIDateTimeManager_getFormattedTime(Obj*, Obj* t) { return ret_str(tv(t) ? fmt_time(tv(t)->h, tv(t)->m) : ""); }
EXPORT Obj* CSharp_SCIDateTimeManager_getTimeZone(Obj*) { return new Zone(g_hh ? g_hh->timeZone : 0, g_hh ? g_hh->autoDst : true); }
EXPORT int CSharp_SCIDateTimeManager_getTimeZoneIndex(Obj*) { return g_hh ? g_hh->timeZone : 0; }
EXPORT Obj* CSharp_SCIDateTimeManager_getTimeZones(Obj*) {
    Enumer* e = new Enumer();
    for (int i = 0; i < kZoneCount; i++) {
        Zone* z = new Zone(i, true);
        e->add(z);
        release(z);
    }
    return e;
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSetCurrentLocalTimeOp(Obj*, Obj* t) {
    SysTime* s = st(t);
    struct tm when = s ? s->t : tm();
    bool ok = s != nullptr;
    return make_op("SCIOp", [when, ok](Op*) -> uint16_t {
        if (!ok || !g_hh) return SC_RET_FAIL;
        time_t utc = to_time(when) - kZones[g_hh->timeZone].offsetMins * 60;
        g_hh->clockOffset = (long)(utc - time(nullptr));
        g_hh->settings["timesource"] = "manual";
        time_changed("SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT");
        time_changed("SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSetDateFormatOp(Obj*, int f) {
    return make_op("SCIOp", [f](Op*) -> uint16_t {
        if (!g_hh || f < 0 || f > 2) return SC_RET_FAIL;
        g_hh->dateFormat = f;
        time_changed("SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSetTimeFormatOp(Obj*, int f) {
    return make_op("SCIOp", [f](Op*) -> uint16_t {
        if (!g_hh || f < 0 || f > 1) return SC_RET_FAIL;
        g_hh->timeFormat = f;
        time_changed("SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSetTimeZoneOp(Obj*, Obj* zone) {
    int i = tz(zone) ? tz(zone)->index : -1;
    bool dst = tz(zone) && tz(zone)->autoDst;
    return make_op("SCIOp", [i, dst](Op*) -> uint16_t {
        if (!g_hh || i < 0 || i >= kZoneCount) return SC_RET_FAIL;
        g_hh->timeZone = i;
        g_hh->autoDst = dst;
        time_changed("SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSwitchToInternetTimeOp(Obj*) {
    return make_op("SCIOp", [](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        g_hh->settings["timesource"] = "internet";
        g_hh->clockOffset = 0;
        time_changed("SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT");
        time_changed("SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT");
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDateTimeManager_createSwitchToManualTimeOp(Obj*) {
    return make_op("SCIOp", [](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        g_hh->settings["timesource"] = "manual";
        time_changed("SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT");
        return SC_RET_OK;
    });
}

// ---- the clock as the date and time settings rows read and set it ----

std::string clock_text(bool date) {
    SysTime* n = systime_of(local_now());
    std::string r = date ? fmt_date(n->t) : fmt_time(n->t.tm_hour, n->t.tm_min);
    release(n);
    return r;
}
Obj* clock_date() { return systime_of(local_now()); }
Obj* clock_time_of_day() {
    SysTime* n = systime_of(local_now());
    Obj* r = new TimeVal(n->t.tm_hour, n->t.tm_min, n->t.tm_sec);
    release(n);
    return r;
}
// Sets the local date and time; a part given as -1 keeps its value. The clock then runs as set.
bool set_clock(int year, int month, int day, int hour, int minute, int second) {
    if (!g_hh) return false;
    SysTime* n = systime_of(local_now());
    struct tm t = n->t;
    release(n);
    if (year >= 0) t.tm_year = year - 1900;
    if (month >= 0) t.tm_mon = month - 1;
    if (day >= 0) t.tm_mday = day;
    if (hour >= 0) t.tm_hour = hour;
    if (minute >= 0) t.tm_min = minute;
    if (second >= 0) t.tm_sec = second;
    if (t.tm_year < 1601 - 1900 || t.tm_mon < 0 || t.tm_mon > 11 || t.tm_mday < 1 ||
        t.tm_mday > CSharp_SCISystemTime_getDaysInMonth(nullptr, t.tm_mon + 1, t.tm_year + 1900) ||
        t.tm_hour < 0 || t.tm_hour > 23 || t.tm_min < 0 || t.tm_min > 59 || t.tm_sec < 0 || t.tm_sec > 59)
        return false;
    g_hh->clockOffset = (long)(to_time(t) - kZones[g_hh->timeZone].offsetMins * 60 - time(nullptr));
    g_hh->settings["timesource"] = "manual";
    time_changed("SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT");
    time_changed("SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT");
    return true;
}
std::vector<std::string> time_zone_names() {
    std::vector<std::string> r;
    for (const ZoneDef& z : kZones) r.push_back(z.name);
    return r;
}
// Sets the time zone (zone), date format (dateformat), time format (timeformat) or whether the
// clock is set from the internet (internettime).
bool set_clock_format(const std::string& which, int v) {
    if (!g_hh) return false;
    if (which == "zone" && v >= 0 && v < kZoneCount) {
        g_hh->timeZone = v;
        time_changed("SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT");
    } else if (which == "dateformat" && v >= 0 && v <= 2) {
        g_hh->dateFormat = v;
        time_changed("SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT");
    } else if (which == "timeformat" && v >= 0 && v <= 1) {
        g_hh->timeFormat = v;
        time_changed("SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT");
    } else if (which == "internettime") {
        g_hh->settings["timesource"] = v ? "internet" : "manual";
        if (v) g_hh->clockOffset = 0;
        time_changed("SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT");
        time_changed("SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT");
    } else {
        return false;
    }
    return true;
}

// ---- alarms ----

static Alarm* al(Obj* o) { return dynamic_cast<Alarm*>(o); }
static Alarm* stored(int id) {
    if (g_hh)
        for (Alarm* a : g_hh->alarms)
            if (a->id == id) return a;
    return nullptr;
}
static void assign(Alarm* c, Alarm* a) {
    c->id = a->id; c->hour = a->hour; c->minute = a->minute; c->second = a->second;
    c->durationMins = a->durationMins; c->deviceId = a->deviceId; c->recurrence = a->recurrence;
    c->musicTitle = a->musicTitle; c->musicUri = a->musicUri; c->volume = a->volume;
    c->enabled = a->enabled; c->includeLinked = a->includeLinked; c->shuffle = a->shuffle;
}
static Alarm* copy_alarm(Alarm* a) {
    Alarm* c = new Alarm();
    assign(c, a);
    return c;
}
static void alarms_changed() { if (g_hh) fire(g_hh->alarmMgr, "SCIALARMMANAGER_ONALARMSCHANGED_EVENT"); }

EXPORT Obj* CSharp_SCIAlarmManager_getAlarms(Obj*) {
    Enumer* e = new Enumer();
    if (g_hh)
        for (Alarm* a : g_hh->alarms) e->add(a);
    return e;
}
EXPORT sbool CSharp_SCIAlarmManager_areAlarmsLoaded(Obj*) { return g_hh != nullptr; }
EXPORT int CSharp_SCIAlarmManager_getActiveAlarmCount(Obj*) {
    int n = 0;
    if (g_hh)
        for (Alarm* a : g_hh->alarms) n += a->enabled;
    return n;
}
EXPORT Obj* CSharp_SCIAlarmManager_lookupAlarm(Obj*, int id) { return give(stored(id)); }
// A new alarm: the current room, an hour from now on the household clock; not stored until saved.
EXPORT Obj* CSharp_SCIAlarmManager_createNewAlarm(Obj*) {
    Alarm* a = new Alarm();
    a->id = 0;
    if (g_hh) {
        Group* g = g_hh->current();
        if (g && g->coordinator()) a->deviceId = g->coordinator()->id;
        time_t t = local_now() + 3600;
        SysTime* s = systime_of(t);
        a->hour = s->t.tm_hour;
        a->minute = 0;
        release(s);
    }
    return a;
}
static uint16_t delete_alarm(int id) {
    if (!g_hh) return SC_RET_FAIL;
    for (size_t n = 0; n < g_hh->alarms.size(); n++)
        if (g_hh->alarms[n]->id == id) {
            g_hh->alarms.erase(g_hh->alarms.begin() + n);
            alarms_changed();
            return SC_RET_OK;
        }
    return SC_RET_FAIL;
}
EXPORT Obj* CSharp_SCIAlarmManager_createDeleteAlarmAction(Obj*, Obj* alarm) {
    int id = al(alarm) ? al(alarm)->id : -1;
    return make_action([id](ActionCtx*) { delete_alarm(id); return 0; });
}
EXPORT Obj* CSharp_SCIAlarmManager_createDeleteAlarmOp(Obj*, Obj* alarm) {
    int id = al(alarm) ? al(alarm)->id : -1;
    return make_op("SCIOp", [id](Op*) { return delete_alarm(id); });
}

EXPORT sbool CSharp_SCIAlarm_isValid(Obj* self) { return al(self) != nullptr; }
EXPORT Obj* CSharp_SCIAlarm_clone(Obj* self) { return al(self) ? copy_alarm(al(self)) : nullptr; }
EXPORT int CSharp_SCIAlarm_getID(Obj* self) { return al(self) ? al(self)->id : 0; }
EXPORT sbool CSharp_SCIAlarm_getEnabled(Obj* self) { return al(self) && al(self)->enabled; }
EXPORT void CSharp_SCIAlarm_setEnabled(Obj* self, sbool v) { if (Alarm* a = al(self)) a->enabled = B(v); }
EXPORT Obj* CSharp_SCIAlarm_getStartTime(Obj* self) { Alarm* a = al(self); return a ? new TimeVal(a->hour, a->minute, a->second) : nullptr; }
EXPORT void CSharp_SCIAlarm_setStartTime(Obj* self, Obj* t) {
    if (Alarm* a = al(self)) if (TimeVal* v = tv(t)) { a->hour = v->h; a->minute = v->m; a->second = v->s; }
}
EXPORT Obj* CSharp_SCIAlarm_getDuration(Obj* self) { Alarm* a = al(self); return a ? new TimeVal(a->durationMins / 60, a->durationMins % 60, 0) : nullptr; }
EXPORT void CSharp_SCIAlarm_setDuration(Obj* self, Obj* t) {
    if (Alarm* a = al(self)) if (TimeVal* v = tv(t)) a->durationMins = v->h * 60 + v->m;
}
EXPORT wch* CSharp_SCIAlarm_getFormattedTime(Obj* self) { Alarm* a = al(self); return ret_str(a ? fmt_time(a->hour, a->minute) : ""); }
EXPORT wch* CSharp_SCIAlarm_getFormattedDuration(Obj* self) {
    Alarm* a = al(self);
    char b[32] = "";
    if (a) snprintf(b, sizeof b, "%d:%02d", a->durationMins / 60, a->durationMins % 60);
    return ret_str(b);
}
EXPORT wch* CSharp_SCIAlarm_getDeviceID(Obj* self) { return ret_str(al(self) ? al(self)->deviceId : ""); }
EXPORT void CSharp_SCIAlarm_setDeviceID(Obj* self, const wch* id) { if (Alarm* a = al(self)) a->deviceId = u8(id); }
EXPORT wch* CSharp_SCIAlarm_getMusicTitle(Obj* self) { return ret_str(al(self) ? al(self)->musicTitle : ""); }
EXPORT int CSharp_SCIAlarm_getVolume(Obj* self) { return al(self) ? al(self)->volume : 0; }
EXPORT void CSharp_SCIAlarm_setVolume(Obj* self, int v) { if (Alarm* a = al(self)) a->volume = v < 0 ? 0 : v > 100 ? 100 : v; }
EXPORT sbool CSharp_SCIAlarm_getIncludeLinkedZones(Obj* self) { return al(self) && al(self)->includeLinked; }
EXPORT void CSharp_SCIAlarm_setIncludeLinkedZones(Obj* self, sbool v) { if (Alarm* a = al(self)) a->includeLinked = B(v); }
EXPORT sbool CSharp_SCIAlarm_getShuffleMode(Obj* self) { return al(self) && al(self)->shuffle; }
EXPORT void CSharp_SCIAlarm_setShuffleMode(Obj* self, sbool v) { if (Alarm* a = al(self)) a->shuffle = B(v); }
// The music an alarm plays: set from the alarm music browse item chosen (SCIAlarmMusicBrowseItem).
static AlarmMusic* am(Obj* o) { return dynamic_cast<AlarmMusic*>(o); }
EXPORT Obj* CSharp_SCIAlarm_getAlarmMusic(Obj* self) { Alarm* a = al(self); return a ? new AlarmMusic(a->musicUri, a->musicTitle) : nullptr; }
EXPORT void CSharp_SCIAlarm_setAlarmMusic(Obj* self, Obj* music) {
    Alarm* a = al(self);
    AlarmMusic* m = am(music);
    if (!a || !m) return;
    a->musicUri = m->uri;
    a->musicTitle = m->title;
}
EXPORT wch* CSharp_SCIAlarmMusic_getMusicURI(Obj* self) { return ret_str(am(self) ? am(self)->uri : ""); }
EXPORT wch* CSharp_SCIAlarmMusic_getMusicMetadata(Obj* self) { return ret_str(am(self) ? am(self)->title : ""); }
EXPORT wch* CSharp_SCIAlarm_getSCUriForAlarmMusicBrowse(Obj* self) {
    return ret_str("x-stand-in-browse:alarm-music/" + std::to_string(al(self) ? al(self)->id : 0));
}
static std::string recurrence_text(const std::string& r, int form) {
    static const std::map<std::string, std::string> names = {
        {"ONCE", "Once"}, {"DAILY", "Every Day"}, {"WEEKDAYS", "Weekdays"}, {"WEEKENDS", "Weekends"}};
    auto it = names.find(r);
    std::string t = it != names.end() ? it->second : r;
    return form == 1 && t.size() > 3 && it != names.end() && r != "ONCE" ? t.substr(0, 3) + "." : t;
}
static std::string days_text(int days);
static int days_of(const std::string& r);
EXPORT wch* CSharp_SCIAlarm_getRecurrenceText__SWIG_0(Obj* self) { return ret_str(al(self) ? days_text(days_of(al(self)->recurrence)) : ""); }
EXPORT wch* CSharp_SCIAlarm_getRecurrenceText__SWIG_1(Obj* self, int form) { return ret_str(al(self) ? recurrence_text(al(self)->recurrence, form) : ""); }

// Saving writes the edited copy over the stored alarm of its id, or stores a new one.
static uint16_t save_alarm(Alarm* a) {
    if (!g_hh || !a || !g_hh->device(a->deviceId)) return SC_RET_FAIL;
    Alarm* s = a->id ? stored(a->id) : nullptr;
    if (!s) {
        s = new Alarm();
        keep(s);
        g_hh->alarms.push_back(s);
        a->id = s->id = g_hh->nextAlarmId++;
    }
    int id = s->id;
    assign(s, a);
    s->id = id;
    alarms_changed();
    fire(s, "SCIALARM_ONITEMCHANGED_EVENT");
    return SC_RET_OK;
}
EXPORT Obj* CSharp_SCIAlarm_createSaveAlarmAction(Obj* self) {
    Alarm* a = al(self);
    addref(a);
    return make_action([a](ActionCtx*) { save_alarm(a); release(a); return 0; });
}
EXPORT Obj* CSharp_SCIAlarm_createSaveAlarmOp(Obj* self) {
    Alarm* a = al(self);
    addref(a);
    return make_op("SCIOpAlarmSave", [a](Op*) { uint16_t r = save_alarm(a); release(a); return r; });
}

// ---- the music index: a change to the shares indexes them again ----

static bool g_indexing = false, g_preparing = false;
// Indexing runs on the library's queue; when it is done the index manager's sinks hear onIndex.
static void start_indexing() {
    if (!g_hh || g_indexing) return;
    g_indexing = true;
    g_preparing = false;
    Obj* im = g_hh->indexMgr;
    post([im]() {
        g_indexing = false;
        if (g_hh && g_hh->indexMgr == im) {
            g_hh->settings["indexed"] = std::to_string(g_hh->shares.size());
            fire(im, "SCIINDEXMANAGER_ONINDEX_EVENT");
        }
    });
}
EXPORT sbool CSharp_SCIIndexManager_isIndexingInProgress(Obj*) { return g_indexing || g_preparing; }
EXPORT sbool CSharp_SCIIndexManager_isIndexingScheduled(Obj*) { return g_hh && g_hh->settings["indextime"] != ""; }
EXPORT void CSharp_SCIIndexManager_setPreparingForIndexing(Obj*) { g_preparing = true; }
EXPORT wch* CSharp_SCIIndexManager_getErrorMessage(Obj*) { return ret_str(""); }
EXPORT Obj* CSharp_SCIIndexManager_createUpdateMusicIndexOp(Obj*, const wch*) {
    return make_op("SCIOp", [](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        start_indexing();
        return SC_RET_OK;
    });
}
// The daily index refresh time, a household setting (HH:MM).
EXPORT Obj* CSharp_SCIIndexManager_getIndexingTime(Obj*) {
    int h = 2, m = 0;
    if (g_hh) sscanf(g_hh->settings["indextime"].c_str(), "%d:%d", &h, &m);
    return new TimeVal(h, m, 0);
}
EXPORT Obj* CSharp_SCIIndexManager_createSetDailyIndexRefreshTimeOp(Obj*, Obj* t) {
    TimeVal* v = tv(t);
    int h = v ? v->h : -1, m = v ? v->m : 0;
    return make_op("SCIOp", [h, m](Op*) -> uint16_t {
        if (!g_hh || h < 0 || h > 23) return SC_RET_FAIL;
        char b[8];
        snprintf(b, sizeof b, "%02d:%02d", h, m);
        g_hh->settings["indextime"] = b;
        fire(g_hh->indexMgr, "SCIINDEXMANAGER_ONINDEXTIMECHANGED_EVENT");
        return SC_RET_OK;
    });
}

// ---- music shares ----

void browse_changed(const std::string& uri);

static void shares_changed() {
    if (!g_hh) return;
    fire(g_hh->shareMgr, "SCISHAREMANAGER_ONSHARESCHANGED_EVENT");
    browse_changed("sc:fixed:Settings_MusicShares");   // the settings pages of shares
    browse_changed("sc:fixed:Settings_MusicLibraryManagement");
    start_indexing();
}

EXPORT Obj* CSharp_SCIShareManager_getShares(Obj*) {
    Enumer* e = new Enumer();
    if (g_hh)
        for (Share* s : g_hh->shares) e->add(s);
    return e;
}
EXPORT sbool CSharp_SCIShareManager_hasShares(Obj*) { return g_hh && !g_hh->shares.empty(); }
EXPORT Obj* CSharp_SCIShareManager_createAddShareOp(Obj*, const wch* path, const wch*, const wch*) {
    std::string p = u8(path);
    return make_op("SCIOp", [p](Op*) -> uint16_t {
        if (!g_hh || p.empty()) return SC_RET_FAIL;
        for (Share* s : g_hh->shares)
            if (s->path == p) return SC_RET_FAIL;
        Share* s = new Share();
        keep(s);
        s->path = p;
        size_t cut = p.find_last_of("/\\", p.size() > 1 ? p.size() - 2 : 0);
        s->name = cut == std::string::npos ? p : p.substr(cut + 1);
        while (!s->name.empty() && (s->name.back() == '/' || s->name.back() == '\\')) s->name.pop_back();
        g_hh->shares.push_back(s);
        shares_changed();
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIShareManager_createRemoveShareOp(Obj*, Obj* share) {
    Share* s = dynamic_cast<Share*>(share);
    std::string p = s ? s->path : "";
    return make_op("SCIOp", [p](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        for (size_t n = 0; n < g_hh->shares.size(); n++)
            if (g_hh->shares[n]->path == p) {
                g_hh->shares.erase(g_hh->shares.begin() + n);
                shares_changed();
                return SC_RET_OK;
            }
        return SC_RET_FAIL;
    });
}
EXPORT wch* CSharp_SCIShare_getName(Obj* self) { Share* s = dynamic_cast<Share*>(self); return ret_str(s ? s->name : ""); }
EXPORT wch* CSharp_SCIShare_getPath(Obj* self) { Share* s = dynamic_cast<Share*>(self); return ret_str(s ? s->path : ""); }

// ---- usage data ----

EXPORT Obj* CSharp_SCIHousehold_createGetUsageDataShareOptionOp(Obj*) {
    return make_op("SCIOpGetUsageDataShareOption", [](Op* op) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        op->out["enabled"] = g_hh->usageData ? "1" : "0";
        return SC_RET_OK;
    });
}
EXPORT sbool CSharp_SCIOpGetUsageDataShareOption_isUsageDataShareEnabled(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return op && op->out["enabled"] == "1";
}
EXPORT Obj* CSharp_SCIHousehold_createSetUsageDataShareOptionOp(Obj*, sbool on) {
    bool v = B(on);
    return make_op("SCIOp", [v](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        g_hh->usageData = v;
        return SC_RET_OK;
    });
}

// ---- an alarm's recurrence (SCIRecurrence): once, or on days of the week ----

// The data file's recurrence codes: ONCE, DAILY, WEEKDAYS, WEEKENDS, or ON_ and the days'
// numbers (0 Sunday .. 6 Saturday).
static int days_of(const std::string& r) {
    if (r == "DAILY") return 0x7F;
    if (r == "WEEKDAYS") return 0x3E;
    if (r == "WEEKENDS") return 0x41;
    int m = 0;
    if (r.compare(0, 3, "ON_") == 0)
        for (char c : r.substr(3))
            if (c >= '0' && c <= '6') m |= 1 << (c - '0');
    return m;
}
static std::string code_of(int days) {
    if (days == 0) return "ONCE";
    if (days == 0x7F) return "DAILY";
    if (days == 0x3E) return "WEEKDAYS";
    if (days == 0x41) return "WEEKENDS";
    std::string r = "ON_";
    for (int d = 0; d < 7; d++)
        if (days & (1 << d)) r += (char)('0' + d);
    return r;
}
static std::string days_text(int days) {
    static const char* names[] = {"Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat"};
    std::string c = code_of(days);
    if (c.compare(0, 3, "ON_") != 0) return recurrence_text(c, 0);
    std::string t;
    for (int d = 0; d < 7; d++)
        if (days & (1 << d)) t += (t.empty() ? "" : ", ") + std::string(names[d]);
    return t;
}

struct Recurrence : Obj {
    int days = 0;
    Recurrence() : Obj("SCIRecurrence") {}
};
static Recurrence* rc(Obj* o) { return dynamic_cast<Recurrence*>(o); }
static Recurrence* recurrence(const std::string& code) { Recurrence* r = new Recurrence(); r->days = days_of(code); return r; }

EXPORT Obj* CSharp_SCIRecurrence_create(const wch* code) { return recurrence(u8(code)); }
EXPORT Obj* CSharp_SCIRecurrence_clone(Obj* self) { Recurrence* r = new Recurrence(); r->days = rc(self) ? rc(self)->days : 0; return r; }
EXPORT wch* CSharp_SCIRecurrence_getStringRepresentation(Obj* self) { return ret_str(code_of(rc(self) ? rc(self)->days : 0)); }
EXPORT wch* CSharp_SCIRecurrence_getText(Obj* self) { return ret_str(days_text(rc(self) ? rc(self)->days : 0)); }
EXPORT int CSharp_SCIRecurrence_getRecurrenceType(Obj* self) { return rc(self) && rc(self)->days ? 1 : 0; }
EXPORT void CSharp_SCIRecurrence_setRecurrenceType(Obj* self, int t) { if (Recurrence* r = rc(self)) if (t == 0) r->days = 0; }
EXPORT void CSharp_SCIRecurrence_enableForDayOfWeek(Obj* self, int day, sbool on) {
    Recurrence* r = rc(self);
    if (!r || day < 0 || day > 6) return;
    r->days = B(on) ? r->days | (1 << day) : r->days & ~(1 << day);
}
EXPORT sbool CSharp_SCIRecurrence_isEnabledForDayOfWeek(Obj* self, int day) { return rc(self) && day >= 0 && day < 7 && (rc(self)->days & (1 << day)); }
EXPORT void CSharp_SCIRecurrence_enableAllDays(Obj* self) { if (Recurrence* r = rc(self)) r->days = 0x7F; }
EXPORT void CSharp_SCIRecurrence_disableAllDays(Obj* self) { if (Recurrence* r = rc(self)) r->days = 0; }
EXPORT sbool CSharp_SCIRecurrence_allDaysEnabled(Obj* self) { return rc(self) && rc(self)->days == 0x7F; }
EXPORT sbool CSharp_SCIRecurrence_allDaysDisabled(Obj* self) { return !rc(self) || rc(self)->days == 0; }
EXPORT Obj* CSharp_SCIAlarm_getRecurrence(Obj* self) { return al(self) ? recurrence(al(self)->recurrence) : nullptr; }
EXPORT void CSharp_SCIAlarm_setRecurrence(Obj* self, Obj* r) { if (Alarm* a = al(self)) if (rc(r)) a->recurrence = code_of(rc(r)->days); }
