// Stand-in for the native controller library sclib-csharp: the library's own interfaces beside
// SCILibrary (SCISystem, SCINetworkManagement, SCIDealerMode, SCIDebug), the feature manager, and
// the zone group manager's state.
#include "model.h"

void topology_changed();

struct Features : Obj { Features() : Obj("SCIFeatureManager") {} };
static Features* g_features = nullptr;
static int g_featuresMade = 0;
static Features* features() { return per_library(g_features, g_featuresMade); }

// What the program tells the library of the network; a change makes the library look for the
// household again (in the data file) when it has no rooms. The household the program holds stays
// while the data file still gives none.
static std::string g_network;
static void network_changed(const std::string& name) {
    g_network = name;
    if (g_hh && g_hh->devices.empty()) {
        Household* was = g_hh;
        load_household(data_file_path());
        if (g_hh->devices.empty()) g_hh = was;
        else topology_changed();
    }
}
EXPORT void CSharp_SCINetworkManagement_networkChanged__SWIG_0(Obj*, const wch* n, const wch*, const wch*) { network_changed(u8(n)); }
EXPORT void CSharp_SCINetworkManagement_networkChanged__SWIG_1(Obj*, const wch* n, const wch*) { network_changed(u8(n)); }
EXPORT void CSharp_SCINetworkManagement_networkChanged__SWIG_2(Obj*, const wch* n) { network_changed(u8(n)); }
EXPORT void CSharp_SCINetworkManagement_networkChanged__SWIG_3(Obj*) { network_changed(g_network); }
EXPORT void CSharp_SCILibrary_setNetworkManagementDelegate(Obj* self, Obj* d) {
    if (!self) return;
    addref(d);
    release(self->ptrFields["networkdelegate"]);
    self->ptrFields["networkdelegate"] = d;
}

// Resetting the controller's configuration: the household as the data file has it again.
EXPORT void CSharp_SCISystem_factoryResetConfigFiles(Obj*, sbool) {
    if (!g_hh) return;
    load_household(data_file_path());
    topology_changed();
}

// Dealer lock, a household setting; the feature manager's sinks hear of a change.
static bool dealer_lock() { return g_hh && g_hh->settings["dealerlock"] == "1"; }
EXPORT sbool CSharp_SCIDealerMode_isDealerLock(Obj*) { return dealer_lock(); }
EXPORT void CSharp_SCIDealerMode_setDealerLock(Obj*, sbool on) {
    if (!g_hh || dealer_lock() == B(on)) return;
    g_hh->settings["dealerlock"] = B(on) ? "1" : "0";
    fire(features(), "SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT");
}
EXPORT Obj* CSharp_SCILibrary_getFeatureManager(Obj*) { return give(features()); }
EXPORT sbool CSharp_SCIFeatureManager_isDealerLock(Obj*) { return dealer_lock(); }
EXPORT sbool CSharp_SCIFeatureManager_isFeatureAvailable(Obj*, const wch* name) {
    return !g_hh || g_hh->settings["feature." + u8(name)] != "0";
}

// The debug console's reads and settings.
int live_object_count();
EXPORT int CSharp_SCIDebug_getSCLibObjectCount(Obj*) { return live_object_count(); }
EXPORT void CSharp_SCIDebug_setGlobalOpsDelay(Obj* self, int ms) { if (self) self->fields["opsdelay"] = std::to_string(ms); }
EXPORT void CSharp_SCIDebug_setMaxListenerCountThreshold(Obj* self, int n) { if (self) self->fields["maxlisteners"] = std::to_string(n); }
EXPORT void CSharp_SCIDebug_setNetworkIOFailureCondition(Obj* self, int a, int b, const wch* c) {
    if (self) self->fields["iofailure"] = std::to_string(a) + "," + std::to_string(b) + "," + u8(c);
}

// The zone group manager's state (ZMState): normal, or no players, or all rooms hidden.
EXPORT int CSharp_SCIZoneGroupMgr_getState(Obj*) {
    if (!g_hh || g_hh->devices.empty()) return 3;   // ZM_STATE_NO_PLAYERS
    for (Device* d : g_hh->devices)
        if (d->visible) return 0;                   // ZM_STATE_NORMAL
    return 1;                                       // ZM_STATE_ALL_ZONES_HIDDEN
}
EXPORT int CSharp_SCIDebug_getZoneGroupMgrState(Obj* self) { return CSharp_SCIZoneGroupMgr_getState(self); }
EXPORT sbool CSharp_SCIZoneGroupMgr_getAllowUpdates(Obj*) { return 1; }
EXPORT sbool CSharp_SCIZoneGroupMgr_getAnyIncompatible(Obj*) {
    if (g_hh)
        for (Device* d : g_hh->devices)
            if (!d->compatible) return 1;
    return 0;
}
EXPORT sbool CSharp_SCIZoneGroupMgr_getAllIncompatible(Obj*) {
    if (!g_hh || g_hh->devices.empty()) return 0;
    for (Device* d : g_hh->devices)
        if (d->compatible) return 0;
    return 1;
}
EXPORT sbool CSharp_SCIZoneGroupMgr_getOlderDeviceExists(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroupMgr_getOlderCompatibleDeviceExists(Obj*) { return 0; }
EXPORT sbool CSharp_SCIZoneGroupMgr_getNewerDeviceExists(Obj*) { return 0; }
EXPORT void CSharp_SCIZoneGroupMgr_allowSomeIncompatibleDevices(Obj* self, sbool on) { if (self) self->fields["allowincompatible"] = B(on) ? "1" : "0"; }
EXPORT wch* CSharp_SCILibrary_getAccessibilityBatteryString(Obj*, sbool charging, int level) {
    return ret_str("Battery " + std::to_string(level) + "%" + (B(charging) ? ", charging" : ""));
}
