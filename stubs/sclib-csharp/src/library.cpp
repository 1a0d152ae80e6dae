// Stand-in for the native controller library sclib-csharp: SCLibParameters, SCLibInit/SCLibTerm,
// the library object (SCILibrary) and the sclib statics.
#include "model.h"

struct Library : Obj {
    Obj* params = nullptr;
    Obj* actionFactory = nullptr;
    std::string hostDeviceId;
    Library() : Obj("SCILibrary") { also = {"SCISystem", "SCIDebug", "SCINetworkManagement", "SCIDealerMode"}; }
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
    g_lib = nullptr;
    g_hh = nullptr;
    free_kept();
}

// ---- SCILibrary ----

EXPORT void CSharp_SCILibrary_SCLibUIThreadCallback(Obj*) { drain(); }

EXPORT Obj* CSharp_SCILibrary_queryInterface(Obj* self, const wch* ifc) { return qi_owned(self, u8(ifc)); }

EXPORT Obj* CSharp_SCILibrary_getHousehold(Obj*) {
    // An empty household (no data file, or no rooms in it) means there is no household yet.
    return g_hh && !g_hh->devices.empty() ? give(g_hh) : nullptr;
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
EXPORT wch* CSharp_SCILibrary_getMarketingVersion(Obj*) { return ret_str("1.0 (stand-in)"); }

EXPORT Obj* CSharp_SCLibGetSupportedLanguageIDs() {
    StrArray* a = new StrArray();
    a->v = {"en-US"};
    return a;
}
