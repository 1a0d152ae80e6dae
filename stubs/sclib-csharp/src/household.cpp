// Stand-in for the native controller library sclib-csharp: the household, its zone groups and
// their devices (SCIHousehold, SCIZoneGroupMgr, SCIZoneGroup, SCIDevice, SCIPortableDevice).
#include "model.h"

StrArray* new_strarray();

static Household* hh(Obj* o) { return dynamic_cast<Household*>(o); }
static Group* grp(Obj* o) { return dynamic_cast<Group*>(o); }
static Device* dev(Obj* o) { return dynamic_cast<Device*>(o); }
static wch* str(const std::string& s) { return ret_str(s); }

Obj* Household::qi(const std::string& ifc) {
    if (ifc == "SCIZoneGroupMgr") return zgMgr;
    if (ifc == "SCIAlarmManager") return alarmMgr;
    if (ifc == "SCIDateTimeManager") return dateTimeMgr;
    if (ifc == "SCIShareManager") return shareMgr;
    if (ifc == "SCIIndexManager") return indexMgr;
    return Obj::qi(ifc);
}

Obj* Group::qi(const std::string& ifc) {
    if (ifc == "SCIGroupVolume") return gv;
    if (ifc == "SCIPlayQueueMgr") return (Obj*)queueMgr;
    if (np->is(ifc)) return np;
    return Obj::qi(ifc);
}

Obj* Device::qi(const std::string& ifc) {
    if (ifc == "SCIDeviceVolume") return vol;
    return Obj::qi(ifc);
}

Obj* NowPlaying::qi(const std::string& ifc) {
    if (ifc == "SCIGroupVolume" || ifc == "SCIZoneGroup") return group->qi(ifc);
    return Obj::qi(ifc);
}

Obj* GroupVolume::qi(const std::string& ifc) {
    if (ifc == "SCIZoneGroup" || ifc == "SCINowPlaying") return group->qi(ifc);
    return Obj::qi(ifc);
}

Obj* DeviceVolume::qi(const std::string& ifc) {
    if (ifc == "SCIDevice") return dev;
    if (ifc == "SCIGroupVolume" && mainOf) return mainOf->gv;
    return Obj::qi(ifc);
}

void stacks_invalidated();

void topology_changed() {
    if (!g_hh) return;
    stacks_invalidated();
    for (Group* g : g_hh->groups) fire(g->gv, "SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT");
    fire(g_hh, "SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT");
    fire(g_hh->zgMgr, "SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT");
}

static void pause_group(Group* g) {
    if (g->state != "playing") return;
    g->state = "paused";
    fire(g->np, "SCINOWPLAYING_ONMUSICCHANGED_EVENT");
}

// ---- SCIHousehold ----

EXPORT wch* CSharp_SCIHousehold_getID(Obj* self) { return str(hh(self) ? hh(self)->id : ""); }

EXPORT Obj* CSharp_SCIHousehold_getZoneGroups(Obj* self) {
    Household* h = hh(self);
    Enumer* e = new Enumer();
    if (h)
        for (Group* g : h->groups) e->add(g);
    return e;
}

EXPORT wch* CSharp_SCIHousehold_getCurrentZoneGroupID(Obj* self) {
    Household* h = hh(self);
    Group* g = h ? h->current() : nullptr;
    return str(g ? g->id : "");
}

EXPORT void CSharp_SCIHousehold_setCurrentZoneGroup(Obj* self, const wch* id, const wch*) {
    Household* h = hh(self);
    if (!h || !h->group(u8(id)) || h->currentGroup == u8(id)) return;
    h->currentGroup = u8(id);
    fire(h, "SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT");
}

// The current group is kept as a household setting, so a later start selects it again.
EXPORT void CSharp_SCIHousehold_saveCurrentZoneGroup(Obj* self) {
    if (Household* h = hh(self)) h->settings["savedcurrent"] = h->currentGroup;
}

EXPORT Obj* CSharp_SCIHousehold_getDevices(Obj* self, int filter) {
    // The stand-in's household has no bridges or satellites: every filter gives every room.
    Household* h = hh(self);
    Enumer* e = new Enumer();
    if (h)
        for (Device* d : h->devices) e->add(d);
    return e;
}

EXPORT Obj* CSharp_SCIHousehold_lookupDevice(Obj* self, const wch* id) {
    Household* h = hh(self);
    return h ? give(h->device(u8(id))) : nullptr;
}

EXPORT Obj* CSharp_SCIHousehold_createPauseOp(Obj* self) {
    return make_op("SCIOp", [](Op*) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        for (Group* g : g_hh->groups) pause_group(g);
        return SC_RET_OK;
    });
}

EXPORT sbool CSharp_SCIHousehold_isControllerUpdateAvailable(Obj* self) { return hh(self) && hh(self)->updateAvailable; }
EXPORT wch* CSharp_SCIHousehold_getControllerUpdateURL(Obj* self) { return str(hh(self) ? hh(self)->updateUrl : ""); }

EXPORT Obj* CSharp_SCIHousehold_getAlarmManager(Obj* self) { return hh(self) ? give(hh(self)->alarmMgr) : nullptr; }
EXPORT Obj* CSharp_SCIHousehold_getDateTimeManager(Obj* self) { return hh(self) ? give(hh(self)->dateTimeMgr) : nullptr; }
EXPORT Obj* CSharp_SCIHousehold_getShareManager(Obj* self) { return hh(self) ? give(hh(self)->shareMgr) : nullptr; }
EXPORT Obj* CSharp_SCIHousehold_getIndexManager(Obj* self) { return hh(self) ? give(hh(self)->indexMgr) : nullptr; }

// ---- SCIZoneGroupMgr ----

EXPORT Obj* CSharp_SCIZoneGroupMgr_getInterface(Obj* holder) { return qi_owned(holder, "SCIZoneGroupMgr"); }
EXPORT sbool CSharp_SCIZoneGroupMgr_isInCrossVersionMode(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroupMgr_isFullyCompatible(Obj*) {
    if (!g_hh) return 1;
    for (Device* d : g_hh->devices)
        if (!d->compatible) return 0;
    return 1;
}
EXPORT sbool CSharp_SCIZoneGroupMgr_hasNoPlayers(Obj*) { return !g_hh || g_hh->devices.empty(); }
EXPORT sbool CSharp_SCIZoneGroupMgr_getAnyVisibleAndCompatible(Obj*) {
    if (g_hh)
        for (Device* d : g_hh->devices)
            if (d->visible && d->compatible) return 1;
    return 0;
}

// Makes the devices named the members of group groupId: each joins it, and a member not named
// leaves for a group of its own.
static bool set_group_members(const std::string& groupId, StrArray* ids) {
    if (!g_hh) return false;
    Group* g = g_hh->group(groupId);
    if (!g) return false;
    std::vector<Device*> wanted;
    if (ids)
        for (const std::string& id : ids->v)
            if (Device* d = g_hh->device(id)) wanted.push_back(d);
    if (wanted.empty()) return false;
    std::vector<Device*> old = g->members;
    for (Device* d : old) {
        bool stays = false;
        for (Device* w : wanted) stays |= (w == d);
        if (!stays && g->members.size() > 1) g_hh->newGroupFor(d);
    }
    for (Device* d : wanted) g_hh->moveDevice(d, g);
    topology_changed();
    return true;
}

EXPORT Obj* CSharp_SCIZoneGroupMgr_createSetGroupMembersOp__SWIG_0(Obj*, const wch* groupId, Obj* devices, Obj*, sbool) {
    std::string id = u8(groupId);
    StrArray* ids = dynamic_cast<StrArray*>(devices);
    std::vector<std::string> list = ids ? ids->v : std::vector<std::string>();
    return make_op("SCIOp", [id, list](Op*) -> uint16_t {
        StrArray tmp;
        tmp.v = list;
        return set_group_members(id, &tmp) ? SC_RET_OK : SC_RET_FAIL;
    });
}
EXPORT Obj* CSharp_SCIZoneGroupMgr_createSetGroupMembersOp__SWIG_1(Obj* self, const wch* groupId, Obj* devices, Obj* areas) {
    return CSharp_SCIZoneGroupMgr_createSetGroupMembersOp__SWIG_0(self, groupId, devices, areas, 0);
}

EXPORT Obj* CSharp_SCIZoneGroupMgr_createSetGroupMembersAction(Obj*, const wch* groupId, Obj* devices, Obj*) {
    std::string id = u8(groupId);
    StrArray* ids = dynamic_cast<StrArray*>(devices);
    std::vector<std::string> list = ids ? ids->v : std::vector<std::string>();
    return make_action([id, list](ActionCtx* a) {
        StrArray tmp;
        tmp.v = list;
        set_group_members(id, &tmp);
        return 0;
    });
}

// The groups the proposed members come from, in order: the ones the change would touch.
EXPORT Obj* CSharp_SCIZoneGroupMgr_groupsForProposedDevices(Obj*, const wch* groupId, Obj* devices, Obj*) {
    StrArray* r = new_strarray();
    StrArray* ids = dynamic_cast<StrArray*>(devices);
    if (!g_hh) return r;
    auto addId = [r](const std::string& s) {
        for (auto& x : r->v)
            if (x == s) return;
        r->v.push_back(s);
    };
    addId(u8(groupId));
    if (ids)
        for (const std::string& id : ids->v)
            if (Device* d = g_hh->device(id))
                if (d->group) addId(d->group->id);
    return r;
}

ActionCtx* run_wizard_action(int type);
EXPORT Obj* CSharp_SCIZoneGroupMgr_getActionForZoneGroup(Obj*, const wch* groupId) {
    std::string id = u8(groupId);
    // A group with a room that needs an update: its action is the online update, which the
    // program runs.
    if (Group* g = g_hh ? g_hh->group(id) : nullptr)
        for (Device* d : g->members)
            if (!d->compatible) return run_wizard_action(22);   // SCACTN_RUNWIZ_ONLINEUPDATE_FROM_ZONEMENU
    return make_action([id](ActionCtx*) {
        if (g_hh && g_hh->group(id) && g_hh->currentGroup != id) {
            g_hh->currentGroup = id;
            fire(g_hh, "SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT");
        }
        return 0;
    });
}

EXPORT Obj* CSharp_SCIZoneGroupMgr_getZoneGroupNameForID(Obj*, const wch* groupId) {
    StrArray* r = new_strarray();
    Group* g = g_hh ? g_hh->group(u8(groupId)) : nullptr;
    if (g)
        for (Device* d : g->members) r->v.push_back(d->name);
    return r;
}

// ---- SCIZoneGroup ----

EXPORT wch* CSharp_SCIZoneGroup_getID(Obj* self) { return str(grp(self) ? grp(self)->id : ""); }
EXPORT Obj* CSharp_SCIZoneGroup_getPrimaryDevice(Obj* self) { return grp(self) ? give(grp(self)->coordinator()) : nullptr; }
EXPORT Obj* CSharp_SCIZoneGroup_getMasterDevice(Obj* self) { return CSharp_SCIZoneGroup_getPrimaryDevice(self); }
EXPORT Obj* CSharp_SCIZoneGroup_getDevice(Obj* self, const wch* id) {
    Group* g = grp(self);
    if (g)
        for (Device* d : g->members)
            if (d->id == u8(id)) return give(d);
    return nullptr;
}
EXPORT Obj* CSharp_SCIZoneGroup_getDevices(Obj* self) {
    Enumer* e = new Enumer();
    if (Group* g = grp(self))
        for (Device* d : g->members) e->add(d);
    return e;
}
EXPORT Obj* CSharp_SCIZoneGroup_getOfflineDevices(Obj*) { return new Enumer(); }
EXPORT Obj* CSharp_SCIZoneGroup_getDisplayNames(Obj* self) {
    StrArray* r = new_strarray();
    if (Group* g = grp(self))
        for (Device* d : g->members) r->v.push_back(d->name);
    return r;
}
EXPORT wch* CSharp_SCIZoneGroup_getStatusDisplayDeviceID(Obj* self) {
    Group* g = grp(self);
    return str(g && g->coordinator() ? g->coordinator()->id : "");
}
static bool all_members(Obj* self, bool Device::*flag) {
    Group* g = grp(self);
    if (!g) return false;
    for (Device* d : g->members)
        if (!(d->*flag)) return false;
    return true;
}
EXPORT sbool CSharp_SCIZoneGroup_isCompatible(Obj* self) { return all_members(self, &Device::compatible); }
EXPORT sbool CSharp_SCIZoneGroup_isCompatibleAndVisible(Obj* self) {
    return all_members(self, &Device::compatible) && all_members(self, &Device::visible);
}
EXPORT sbool CSharp_SCIZoneGroup_isSelectable(Obj* self) { return all_members(self, &Device::compatible); }
EXPORT sbool CSharp_SCIZoneGroup_isGroupable(Obj* self) { return all_members(self, &Device::compatible); }
EXPORT sbool CSharp_SCIZoneGroup_isUnconfigured(Obj* self) { return !all_members(self, &Device::configured); }
EXPORT sbool CSharp_SCIZoneGroup_isUnregistered(Obj* self) { return !all_members(self, &Device::registered); }
EXPORT sbool CSharp_SCIZoneGroup_isUnbondedSUB(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroup_isQuarantined(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroup_isOffline(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroup_isLoading(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroup_isBusy(Obj*) { return 0; }
EXPORT int CSharp_SCIZoneGroup_getNumOfflineDevicesInGroup(Obj*) { return 0; }

// ---- SCIDevice ----

EXPORT wch* CSharp_SCIDevice_getID(Obj* self) { return str(dev(self) ? dev(self)->id : ""); }
EXPORT wch* CSharp_SCIDevice_getTitle(Obj* self) { return str(dev(self) ? dev(self)->name : ""); }
EXPORT wch* CSharp_SCIDevice_getTitleForZPSettingsMenu(Obj* self) { return str(dev(self) ? dev(self)->name : ""); }
EXPORT wch* CSharp_SCIDevice_getIconURI(Obj* self) { return str(dev(self) ? dev(self)->icon : ""); }
EXPORT wch* CSharp_SCIDevice_getDeviceModelDisplayString(Obj* self) { return str(dev(self) ? dev(self)->model : ""); }
EXPORT wch* CSharp_SCIDevice_getSoftwareVersionStr(Obj* self) { return str(dev(self) ? dev(self)->swVersion : ""); }
EXPORT wch* CSharp_SCIDevice_getHardwareVersionStr(Obj* self) { return str(dev(self) ? dev(self)->hwVersion : ""); }
EXPORT sbool CSharp_SCIDevice_isVisible(Obj* self) { return dev(self) && dev(self)->visible; }
EXPORT sbool CSharp_SCIDevice_isCompatible(Obj* self) { return dev(self) && dev(self)->compatible; }
EXPORT sbool CSharp_SCIDevice_isConfigured(Obj* self) { return dev(self) && dev(self)->configured; }
EXPORT sbool CSharp_SCIDevice_isRegistered(Obj* self) { return dev(self) && dev(self)->registered; }
EXPORT sbool CSharp_SCIDevice_isHomeTheaterSource(Obj* self) { return dev(self) && dev(self)->homeTheater; }
EXPORT sbool CSharp_SCIDevice_isPortable(Obj* self) { return dev(self) && dev(self)->portable; }
EXPORT sbool CSharp_SCIDevice_isOffline(Obj*) { return 0; }
EXPORT sbool CSharp_SCIDevice_isGroupable(Obj* self) { return dev(self) && dev(self)->compatible; }
EXPORT sbool CSharp_SCIDevice_isSonarConfigured(Obj*) { return 0; }
EXPORT sbool CSharp_SCIDevice_isSonarConfiguredAndOn(Obj*) { return 0; }
EXPORT Obj* CSharp_SCIDevice_getLowestBatteryDevice(Obj* self) {
    Device* d = dev(self);
    return d && d->portable ? give(d) : nullptr;
}
EXPORT Obj* CSharp_SCIDevice_createPauseOp(Obj* self) {
    Device* d = dev(self);
    return make_op("SCIOp", [d](Op*) -> uint16_t {
        if (!d->group) return SC_RET_FAIL;
        pause_group(d->group);
        return SC_RET_OK;
    });
}
EXPORT Obj* CSharp_SCIDevice_createRenameOp(Obj* self, const wch* name, const wch*) {
    Device* d = dev(self);
    std::string n = u8(name);
    return make_op("SCIOp", [d, n](Op*) -> uint16_t {
        if (n.empty()) return SC_RET_FAIL;
        d->name = n;
        topology_changed();
        return SC_RET_OK;
    });
}

// ---- SCIPortableDevice ----

EXPORT int CSharp_SCIPortableDevice_getCurrentBatteryLevel(Obj* self) { return dev(self) ? dev(self)->battery : 0; }
EXPORT int CSharp_SCIPortableDevice_getCurrentChargeState(Obj*) { return 0; }
EXPORT wch* CSharp_SCIPortableDevice_getAccessibilityBatteryString(Obj* self) {
    return str(dev(self) ? "Battery " + std::to_string(dev(self)->battery) + "%" : "");
}
