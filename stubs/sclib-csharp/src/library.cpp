// Stand-in for the native controller library sclib-csharp: SCLibParameters, SCLibInit/SCLibTerm,
// the library object (SCILibrary) and the sclib statics, the program's service app interop and
// the About text (SCIOpGetAboutWelratraString).
#include "model.h"

struct Library : Obj {
    Obj* params = nullptr;
    Obj* actionFactory = nullptr;
    Obj* appInterop = nullptr;   // the program's SCIServiceAppInterop
    std::string hostDeviceId;
    Library() : Obj("SCILibrary") { also = {"SCISystem", "SCIDebug", "SCINetworkManagement", "SCIDealerMode", "SCIArtworkCacheManager"}; }
};

Library* g_lib = nullptr;
int g_generation = 0;
void free_kept();
Obj* new_strarray_obj();

// ---- SCLibParameters: fields as the program sets them, read back by the library ----

struct Params : Obj {
    Params() : Obj("SCLibParameters") {}
};

EXPORT Obj* CSharp_new_SCLibParameters() { return new Params(); }

void param_set_str(Obj* p, const char* f, const wch* v) { if (p) p->fields[f] = u8(v); }
wch* param_get_str(Obj* p, const char* f) { return ret_str(p && p->fields.count(f) ? p->fields[f] : ""); }
void param_set_int(Obj* p, const char* f, long v) { if (p) p->fields[f] = std::to_string(v); }
long param_get_int(Obj* p, const char* f) { return p && p->fields.count(f) ? atol(p->fields[f].c_str()) : 0; }
void param_set_ptr(Obj* p, const char* f, Obj* v) {
    if (!p) return;
    addref(v);
    if (p->ptrFields.count(f)) release(p->ptrFields[f]);
    p->ptrFields[f] = v;
}
Obj* param_get_ptr(Obj* p, const char* f) { return p && p->ptrFields.count(f) ? p->ptrFields[f] : nullptr; }

Obj* lib_param(const char* field) { return g_lib ? param_get_ptr(g_lib->params, field) : nullptr; }
Director* lib_director(const char* field) { return dynamic_cast<Director*>(lib_param(field)); }

// ---- init and term ----

typedef void (*LogFn)(const wch* module, int level, const wch* msg);

EXPORT Obj* CSharp_SCLibInit(Obj* params) {
    if (g_lib) return g_lib;
    g_generation++;
    g_lib = new Library();
    keep(g_lib);
    addref(params);
    g_lib->params = params;
    g_lib->hostDeviceId = params ? params->fields["m_sHostDeviceID"] : "";
    if (!load_household(data_file_path())) {
        // No household to be had: the library runs with none (the program offers setup).
        Director* log = lib_director("m_pLoggerCB");
        if (log && log->fn(0)) {
            wch* mod = tmp_wstr("sclib-csharp");
            wch* m = tmp_wstr("stand-in: cannot read the household data file " + data_file_path());
            ((LogFn)log->fn(0))(mod, 2, m);
            free_wstr(mod);
            free_wstr(m);
        }
    }
    return g_lib;
}

EXPORT void CSharp_SCLibTerm(Obj* lib) {
    if (!g_lib || lib != g_lib) return;
    drain();
    release(g_lib->params);
    release(g_lib->actionFactory);
    release(g_lib->appInterop);
    g_lib = nullptr;
    g_hh = nullptr;
    free_kept();
}

// ---- SCILibrary ----

EXPORT void CSharp_SCILibrary_SCLibUIThreadCallback(Obj*) { drain(); }

EXPORT Obj* CSharp_SCILibrary_queryInterface(Obj* self, const wch* ifc) { return qi_owned(self, u8(ifc)); }

EXPORT Obj* CSharp_SCILibrary_getHousehold(Obj*) {
    // An empty household (no data file, or no rooms in it) is still the household: its zone group
    // manager's state (ZM_STATE_NO_PLAYERS) tells that there is none established yet.
    return give(g_hh);
}

EXPORT void CSharp_SCILibrary_setActionFactory(Obj* self, Obj* factory) {
    Library* l = dynamic_cast<Library*>(self);
    if (!l) return;
    addref(factory);
    release(l->actionFactory);
    l->actionFactory = factory;
}

Director* action_factory() { return g_lib ? dynamic_cast<Director*>(g_lib->actionFactory) : nullptr; }


EXPORT wch* CSharp_SCILibrary_getHostDeviceID(Obj*) { return ret_str(g_lib ? g_lib->hostDeviceId : ""); }
EXPORT void CSharp_SCILibrary_setHostDeviceID(Obj*, const wch* id) { if (g_lib) g_lib->hostDeviceId = u8(id); }
EXPORT wch* CSharp_SCILibrary_getLanguageId(Obj*) {
    return ret_str(g_lib && g_lib->params ? g_lib->params->fields["m_sLanguageID"] : "");
}
EXPORT wch* CSharp_SCILibrary_getClientOSVersionString(Obj*) {
    return ret_str(g_lib && g_lib->params ? g_lib->params->fields["m_sOSVersion"] : "");
}

// Recommended texts and URLs are household settings ("text.N", "url.N" in the data file).
EXPORT wch* CSharp_SCILibrary_getRecommendedText(Obj*, int id) {
    std::string k = "text." + std::to_string(id);
    return ret_str(g_hh && g_hh->settings.count(k) ? g_hh->settings[k] : "");
}
EXPORT wch* CSharp_SCILibrary_getRecommendedURL(Obj*, int id) {
    std::string k = "url." + std::to_string(id);
    return ret_str(g_hh && g_hh->settings.count(k) ? g_hh->settings[k] : "");
}
static const char* const kMarketingVersion = "1.0 (stand-in)";
EXPORT wch* CSharp_SCILibrary_getMarketingVersion(Obj*) { return ret_str(kMarketingVersion); }

// The program's service app interop (how the library asks it about other apps): kept until
// SCLibTerm.
EXPORT void CSharp_SCILibrary_createServiceAppInteropManager(Obj* self, Obj* interop) {
    Library* l = dynamic_cast<Library*>(self);
    if (!l) return;
    addref(interop);
    release(l->appInterop);
    l->appInterop = interop;
}

// ---- About: the text is composed, when the operation runs, from the library's version, the
// household and its rooms; the parts are read back through the operation's getters ----

static std::string labelled(sbool label, const char* name, const std::string& v) { return B(label) ? std::string(name) + ": " + v : v; }
static Device* associated_device() {
    if (!g_hh) return nullptr;
    if (g_lib)
        if (Device* d = g_hh->device(g_lib->hostDeviceId)) return d;
    Group* g = g_hh->current();
    return g ? g->coordinator() : nullptr;
}
static std::string about_devices() {
    std::string s;
    if (g_hh)
        for (Device* d : g_hh->devices)
            s += (s.empty() ? "" : "\n") + d->name + ": " + d->model + ", software " + d->swVersion + ", hardware " + d->hwVersion;
    return s;
}
static std::string about_text() {
    std::string s = "Version: " + std::string(kMarketingVersion);
    if (g_lib && g_lib->params && !g_lib->params->fields["m_sOSVersion"].empty()) s += "\nOS: " + g_lib->params->fields["m_sOSVersion"];
    if (g_hh) {
        s += "\nHousehold: " + g_hh->name + " (" + g_hh->id + ")";
        if (Device* d = associated_device()) s += "\nAssociated room: " + d->name;
        std::string devs = about_devices();
        if (!devs.empty()) s += "\n" + devs;
    }
    return s;
}

typedef void (*AboutFn)(const wch* text);
EXPORT Obj* CSharp_SCIHousehold_createGetAboutWelratraStringOp(Obj*) {
    return make_op("SCIOpGetAboutWelratraString", [](Op* op) -> uint16_t {
        if (!g_hh) return SC_RET_FAIL;
        op->resultString = about_text();
        Director* d = dynamic_cast<Director*>(op->ptrFields["aboutCB"]);
        if (d && d->fn(0)) {
            wch* w = tmp_wstr(op->resultString);
            ((AboutFn)d->fn(0))(w);
            free_wstr(w);
        }
        return SC_RET_OK;
    });
}
static Op* about_op(Obj* o) { Op* op = dynamic_cast<Op*>(o); return op && op->is("SCIOpGetAboutWelratraString") ? op : nullptr; }
EXPORT void CSharp_SCIOpGetAboutWelratraString_setCallback(Obj* self, Obj* cb) {
    Op* op = about_op(self);
    if (!op) return;
    addref(cb);
    release(op->ptrFields["aboutCB"]);
    op->ptrFields["aboutCB"] = cb;
}
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getString(Obj* self) { return ret_str(about_op(self) ? about_op(self)->resultString : ""); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getWelratraID(Obj*, sbool label) { return ret_str(labelled(label, "Household ID", g_hh ? g_hh->id : "")); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getMarketingVersion(Obj*, sbool label) { return ret_str(labelled(label, "Version", kMarketingVersion)); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getInternalVersion(Obj*, sbool label) { return ret_str(labelled(label, "Internal version", kMarketingVersion)); }
// The stand-in knows no addresses: the associated room's name.
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getAssociatedDeviceIP(Obj*, sbool label) {
    Device* d = associated_device();
    return ret_str(labelled(label, "Associated room", d ? d->name : ""));
}
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getDevicesString(Obj*) { return ret_str(about_devices()); }
// A copyright, its link and partners' copyrights are household settings (copyright, copyrightlink,
// partnercopyright), empty when the data file gives none.
static std::string setting(const char* k) { return g_hh && g_hh->settings.count(k) ? g_hh->settings[k] : ""; }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getCopyright(Obj*) { return ret_str(setting("copyright")); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getCopyrightLegalLink(Obj*) { return ret_str(setting("copyrightlink")); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getPartnerCopyrightString(Obj*) { return ret_str(setting("partnercopyright")); }
EXPORT wch* CSharp_SCIOpGetAboutWelratraString_getControllerSWGen(Obj*) { return ret_str(setting("swgen")); }
// The callback interface's own method (a call on the base class) does nothing: the program's
// override is reached through its director slot, as the operation above calls it.
EXPORT void CSharp_SCIGetAboutWelratraStringCB_updateGetAboutWelratraString(Obj*, const wch*) {}

EXPORT Obj* CSharp_SCLibGetSupportedLanguageIDs() {
    StrArray* a = new StrArray();
    a->v = {"en-US", "de-DE"};
    return a;
}

// The debug console's "crash the library": the stand-in ends the process as a crash would.
EXPORT void CSharp_SCIDebug_forceCrash(Obj*) { abort(); }
