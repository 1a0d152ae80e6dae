// Stand-in for the native controller library sclib-csharp: wizards (SCIWizard and the setup,
// online update, music service, stereo pair, submit diagnostics, soundbar and language wizards).
// Each steps through its pages as the program drives it; a page may hand over to a custom
// sub-wizard the program makes through its SCLibCustomSubWizardCallback; completing a wizard
// does its work on the household.
#include "model.h"
#include <cctype>
#include <fstream>

StrArray* new_strarray();
PropBag* new_propbag();
void topology_changed();
PropBag* add_component(Enumer* list, int type, const std::string& text, int input);
Obj* new_sub_calibrator(Device* d);

struct Page {
    std::string name, title, body, next = "Next", prev = "Back";
    std::vector<std::string> choices;   // WIZ_INPUT_1 picks one
    std::string custom;                 // a custom sub-wizard's state name
};

struct Wizard : Obj {
    std::string evPrefix;               // e.g. SCISETUPWIZARD: its events are <prefix>_ONSTATECHANGED_EVENT
    std::vector<Page> pages;
    std::vector<int> states;            // the interop's state of each page; without, pages count on from 2
    int cur = -1;                       // -1: not run yet
    std::vector<int> history;
    bool running = false, completed = false, canceled = false, forward = true;
    int exitCode = 0;
    int sel[8] = {-1, -1, -1, -1, -1, -1, -1, -1};
    int selection = -1;
    std::map<std::string, std::string> props;
    std::function<void(Wizard*)> onComplete;
    std::function<void(Wizard*)> onEnter;   // each page entered
    Director* sub = nullptr;            // the running custom sub-wizard
    int subState = 0;
    explicit Wizard(const std::string& cls) : Obj(cls) { also.insert("SCIWizard"); }
    ~Wizard() { release(sub); }
};

static Wizard* wz(Obj* o) { return dynamic_cast<Wizard*>(o); }

// The wizard's text inputs (an email address, a postal code, a nickname, a page's input): one
// object a name, kept by the wizard, whose value the wizard reads when it completes.
Obj* new_text_input(int maxChars, std::function<std::string(const std::string&)> check);
std::string text_input_value(Obj* o);
static Obj* wizard_input(Obj* self, const std::string& name, int maxChars,
                         std::function<std::string(const std::string&)> check = nullptr) {
    Wizard* w = wz(self);
    if (!w) return nullptr;
    Obj*& in = w->ptrFields["input." + name];
    if (!in) {
        in = new_text_input(maxChars, check);
        w->props["inputpage." + name] = std::to_string(w->cur);   // the page it was asked for on
    }
    return give(in);
}
// A value the program set: through its input when it has one, else through the wizard's setter.
static std::string wizard_value(Wizard* w, const std::string& name) {
    auto it = w->ptrFields.find("input." + name);
    std::string v = it != w->ptrFields.end() && it->second ? text_input_value(it->second) : "";
    return v.empty() ? w->props[name] : v;
}

// Custom sub-wizard director slots (SCICustomSubWizardSwigBase) and callback slots.
typedef int (*SubEnter)(void* parent);
typedef void (*SubTrans)(int state);
typedef void (*SubVoid)();
typedef int (*SubInt)();
typedef void* (*SubPtr)();
typedef sbool (*SubBool)();
typedef void (*SubEvent)(const wch* name);
typedef sbool (*CbHas)(const wch* state);
typedef void* (*CbCreate)(const wch* state);

static int state_id(Wizard* w) {
    if (w->completed || w->canceled) return const_int("SC_WIZSTATE_COMPLETE");
    if (w->cur < 0) return const_int("SC_WIZSTATE_INIT");
    if (w->sub) return w->subState;
    return w->cur < (int)w->states.size() ? w->states[w->cur] : 2 + w->cur;   // 0 is the start, 1 the end
}

static void changed(Wizard* w) {
    fire(w, "SCIWIZARD_ONSTATECHANGED_EVENT");
    if (!w->evPrefix.empty()) fire_id(w, const_str((w->evPrefix + "_ONSTATECHANGED_EVENT").c_str()));
}

static void finish(Wizard* w) {
    w->running = false;
    w->completed = true;
    w->exitCode = const_int("SC_WIZ_EXITCODE_DEFAULT");
    if (w->onComplete) w->onComplete(w);
    changed(w);
}

// Enters page n: a custom page asks the program for its sub-wizard, starts it and announces its
// first state to it. A custom page the program has no sub-wizard for, or whose sub-wizard has
// nothing to do, is passed by in the direction the wizard moves.
static void enter(Wizard* w, int n) {
    w->cur = n;
    if (w->onEnter) w->onEnter(w);
    if (w->sub && w->sub->fn(2)) ((SubVoid)w->sub->fn(2))();   // a sub-wizard left by going back
    release(w->sub);
    w->sub = nullptr;
    const Page& p = w->pages[n];
    if (p.custom.empty()) return;
    Director* cb = lib_director("m_pCustomSubWizardCallback");
    CbHas has = cb ? (CbHas)cb->fn(0) : nullptr;
    CbCreate create = cb ? (CbCreate)cb->fn(1) : nullptr;
    wch* name = tmp_wstr(const_str(p.custom.c_str()));
    if (has && create && B(has(name))) {
        w->sub = dynamic_cast<Director*>((Obj*)create(name));
        addref(w->sub);
        SubEnter e = w->sub ? (SubEnter)w->sub->fn(0) : nullptr;
        addref(w);
        w->subState = e ? e(w) : const_int("SC_WIZSTATE_SUBWIZ_INIT");
    }
    free_wstr(name);
    if (w->sub && w->subState != const_int("SC_WIZSTATE_SUBWIZ_COMPLETE")) {
        if (w->sub->fn(1)) ((SubTrans)w->sub->fn(1))(w->subState);
        return;
    }
    if (w->sub && w->sub->fn(2)) ((SubVoid)w->sub->fn(2))();
    release(w->sub);
    w->sub = nullptr;
    if (w->forward && n + 1 < (int)w->pages.size()) {
        w->history.push_back(n);
        enter(w, n + 1);
    } else if (!w->forward && !w->history.empty()) {
        int back = w->history.back();
        w->history.pop_back();
        enter(w, back);
    }
}

static bool advance(Wizard* w) {
    if (w->cur + 1 >= (int)w->pages.size()) {
        finish(w);
        return true;
    }
    w->history.push_back(w->cur);
    enter(w, w->cur + 1);
    changed(w);
    return true;
}

EXPORT void CSharp_SCIWizard_run(Obj* self) {
    Wizard* w = wz(self);
    if (!w || w->running) return;
    w->running = true;
    w->completed = w->canceled = false;
    w->history.clear();
    w->forward = true;
    if (w->pages.empty()) { finish(w); return; }
    enter(w, 0);
    changed(w);
}
EXPORT sbool CSharp_SCIWizard_running(Obj* self) { return wz(self) && wz(self)->running; }
EXPORT sbool CSharp_SCIWizard_completed(Obj* self) { return wz(self) && wz(self)->completed; }
EXPORT sbool CSharp_SCIWizard_canceled(Obj* self) { return wz(self) && wz(self)->canceled; }
EXPORT sbool CSharp_SCIWizard_canRun(Obj* self) { return wz(self) && !wz(self)->running; }
static void stop(Wizard* w) {
    if (!w || !w->running) return;
    if (w->sub && w->sub->fn(2)) ((SubVoid)w->sub->fn(2))();
    release(w->sub);
    w->sub = nullptr;
    w->running = false;
    w->completed = w->canceled = true;   // a canceled wizard is completed too: its end is reached
    w->exitCode = const_int("SC_WIZ_EXITCODE_CANCELED");
    changed(w);
}
EXPORT sbool CSharp_SCIWizard_cancel(Obj* self) { Wizard* w = wz(self); bool r = w && w->running; stop(w); return r; }
EXPORT void CSharp_SCIWizard_abort(Obj* self) { stop(wz(self)); }
EXPORT void CSharp_SCIWizard_reset(Obj* self) {
    if (Wizard* w = wz(self)) { w->running = w->completed = w->canceled = false; w->cur = -1; w->history.clear(); }
}
EXPORT int CSharp_SCIWizard_getState(Obj* self) { return wz(self) ? state_id(wz(self)) : const_int("SC_WIZSTATE_UNKNOWN"); }
EXPORT wch* CSharp_SCIWizard_getStateStr(Obj* self) {
    Wizard* w = wz(self);
    return ret_str(w && w->cur >= 0 && !w->completed ? w->pages[w->cur].name : w && w->completed ? "COMPLETE" : "INIT");
}
EXPORT int CSharp_SCIWizard_getStateTransitionDirection(Obj* self) { return wz(self) ? (wz(self)->forward ? 1 : 2) : 0; }
EXPORT int CSharp_SCIWizard_getExitCode(Obj* self) { return wz(self) ? wz(self)->exitCode : 0; }

static const Page* page(Wizard* w) { return w && !w->completed && w->cur >= 0 && w->cur < (int)w->pages.size() ? &w->pages[w->cur] : nullptr; }
// The choice made on the page: through WIZ_INPUT_1's index, or the button (WIZ_INPUT_n+1) set as the selection.
static int chosen(Wizard* w) {
    const Page* p = page(w);
    int n = p && w->sel[0] >= 0 && w->sel[0] < (int)p->choices.size() ? w->sel[0] : w ? w->selection : -1;
    return p && n >= 0 && n < (int)p->choices.size() ? n : -1;
}

EXPORT sbool CSharp_SCIWizard_requiresInput(Obj* self) { const Page* p = page(wz(self)); return p && !p->choices.empty(); }
EXPORT sbool CSharp_SCIStringInput_isValid__SWIG_0(Obj* self);
// The page's choice is made and the text inputs asked for on the page hold valid text.
EXPORT sbool CSharp_SCIWizard_areInputsValid(Obj* self) {
    Wizard* w = wz(self);
    const Page* p = page(w);
    if (p)
        for (auto& f : w->ptrFields)
            if (f.first.compare(0, 6, "input.") == 0 && w->props["inputpage." + f.first.substr(6)] == std::to_string(w->cur) &&
                !B(CSharp_SCIStringInput_isValid__SWIG_0(f.second)))
                return 0;
    return !p || p->choices.empty() || chosen(w) >= 0;
}
EXPORT sbool CSharp_SCIWizard_isNextStateEnabled(Obj* self) {
    Wizard* w = wz(self);
    if (!w || !w->running) return 0;
    if (w->sub && w->sub->fn(5)) return B(((SubBool)w->sub->fn(5))());
    return CSharp_SCIWizard_areInputsValid(self);
}
EXPORT sbool CSharp_SCIWizard_isPreviousStateEnabled(Obj* self) {
    Wizard* w = wz(self);
    if (!w || !w->running) return 0;
    if (w->sub && w->sub->fn(6)) return B(((SubBool)w->sub->fn(6))());
    return 1;
}
EXPORT sbool CSharp_SCIWizard_previousStateWillCancel(Obj* self) { Wizard* w = wz(self); return w && w->history.empty() && !w->sub; }
EXPORT sbool CSharp_SCIWizard_isCancelEnabled(Obj* self) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(7)) return B(((SubBool)w->sub->fn(7))());
    return w && w->running;
}
EXPORT sbool CSharp_SCIWizard_isStateDone(Obj* self) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(8)) return B(((SubBool)w->sub->fn(8))());
    return w && (w->completed || w->canceled);
}
EXPORT sbool CSharp_SCIWizard_isBusy(Obj*) { return 0; }
EXPORT sbool CSharp_SCIWizard_isNested(Obj*) { return 0; }
EXPORT sbool CSharp_SCIWizard_isPresentationRecommended(Obj* self) { return page(wz(self)) != nullptr; }
EXPORT sbool CSharp_SCIWizard_hasPendingEvents(Obj*) { return 0; }

EXPORT sbool CSharp_SCIWizard_transitionToNextState(Obj* self) {
    Wizard* w = wz(self);
    if (!w || !w->running || !CSharp_SCIWizard_isNextStateEnabled(self)) return 0;
    w->forward = true;
    if (w->sub) {
        SubInt next = (SubInt)w->sub->fn(3);
        int s = next ? next() : const_int("SC_WIZSTATE_SUBWIZ_COMPLETE");
        if (s != const_int("SC_WIZSTATE_SUBWIZ_COMPLETE")) {
            w->subState = s;
            if (w->sub->fn(1)) ((SubTrans)w->sub->fn(1))(s);
            changed(w);
            return 1;
        }
        if (w->sub->fn(2)) ((SubVoid)w->sub->fn(2))();
        release(w->sub);
        w->sub = nullptr;
    }
    return advance(w);
}
EXPORT sbool CSharp_SCIWizard_transitionToPreviousState(Obj* self) {
    Wizard* w = wz(self);
    if (!w || !w->running) return 0;
    w->forward = false;
    if (w->history.empty()) { stop(w); return 1; }
    int back = w->history.back();
    w->history.pop_back();
    enter(w, back);
    changed(w);
    return 1;
}

EXPORT wch* CSharp_SCIWizard_getRecommendedTitle(Obj* self) { const Page* p = page(wz(self)); return ret_str(p ? p->title : ""); }
EXPORT wch* CSharp_SCIWizard_getRecommendedLabelForNextState(Obj* self) {
    Wizard* w = wz(self);
    const Page* p = page(w);
    return ret_str(!p ? "" : w->cur + 1 == (int)w->pages.size() ? "Done" : p->next);
}
EXPORT wch* CSharp_SCIWizard_getRecommendedLabelForPreviousState(Obj* self) {
    Wizard* w = wz(self);
    return ret_str(w && w->history.empty() ? "Cancel" : page(w) ? page(w)->prev : "");
}
// SC_STRID_PRESENTATION_TITLE / BODY / ERROR, and the body's further lines (the choices).
EXPORT wch* CSharp_SCIWizard_getRecommendedPresentationText(Obj* self, int id) {
    Wizard* w = wz(self);
    const Page* p = page(w);
    if (!p) return ret_str("");
    if (w->cls == "SCISubmitDiagsWizard" && id >= 1 && id <= 3) {   // SUBMITD_STRID_BODY, _BODY_1, _BODY_2
        std::string number = w->props["confirmation"];
        return ret_str(id == 1 ? p->body : id == 2 && !number.empty() ? "Your confirmation number is " + number + "." : "");
    }
    if (w->cls == "SCIStereoPairWizard") return ret_str(id == 0 ? p->title : id == 1 ? p->body : "");   // STPAIR_STRID_TITLE 0, _BODY 1
    if (id == const_int("SC_STRID_PRESENTATION_TITLE")) return ret_str(p->title);
    if (id == const_int("SC_STRID_PRESENTATION_BODY")) return ret_str(p->body);
    if (id == const_int("SC_STRID_PRESENTATION_ERROR")) return ret_str(w->props["error"]);
    return ret_str("");
}
// A choice made can enable Next: the stereo pair wizard tells it under its own event.
static void transitions_changed(Wizard* w) {
    fire(w, "SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT");
    if (w->cls == "SCIStereoPairWizard") fire(w, "SCISTEREOPAIRWIZARD_ONTRANSITIONSCHANGED_EVENT");
}
EXPORT void CSharp_SCIWizard_selectInput(Obj* self, int input, int index) {
    Wizard* w = wz(self);
    if (!w || input < 0 || input > 7) return;
    w->sel[input] = index;
    transitions_changed(w);
}
EXPORT int CSharp_SCIWizard_getInputIndex(Obj* self, int input) { Wizard* w = wz(self); return w && input >= 0 && input < 8 ? w->sel[input] : -1; }
EXPORT void CSharp_SCIWizard_setSelection(Obj* self, int input) {
    Wizard* w = wz(self);
    if (!w) return;
    w->selection = input;
    transitions_changed(w);
}
EXPORT int CSharp_SCIWizard_getSelection(Obj* self) { return wz(self) ? wz(self)->selection : -1; }
EXPORT void CSharp_SCIWizard_fireStateUpdateEvent(Obj* self) { if (Wizard* w = wz(self)) fire(w, "SCIWIZARD_ONSTATEUPDATE_EVENT"); }
EXPORT void CSharp_SCIWizard_raiseEvent(Obj* self, const wch* name) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(11)) ((SubEvent)w->sub->fn(11))(name);
    else if (w) fire_id(w, u8(name));
}
EXPORT sbool CSharp_SCIWizard_getBoolProp(Obj* self, const wch* id) { Wizard* w = wz(self); return w && w->props[u8(id)] == "1"; }
EXPORT void CSharp_SCIWizard_setBoolProp(Obj* self, const wch* id, sbool v) { if (Wizard* w = wz(self)) w->props[u8(id)] = B(v) ? "1" : "0"; }
EXPORT int CSharp_SCIWizard_getIntProp(Obj* self, const wch* id) { Wizard* w = wz(self); return w ? atoi(w->props[u8(id)].c_str()) : 0; }
EXPORT void CSharp_SCIWizard_setIntProp(Obj* self, const wch* id, int v) { if (Wizard* w = wz(self)) w->props[u8(id)] = std::to_string(v); }
EXPORT wch* CSharp_SCIWizard_getStrProp(Obj* self, const wch* id) { Wizard* w = wz(self); return ret_str(w ? w->props[u8(id)] : ""); }
EXPORT void CSharp_SCIWizard_setStrProp(Obj* self, const wch* id, const wch* v) { if (Wizard* w = wz(self)) w->props[u8(id)] = u8(v); }
EXPORT void CSharp_SCIWizard_setCustomSubwizardReturnValue(Obj* self, int code) { if (Wizard* w = wz(self)) w->props["subwizardreturn"] = std::to_string(code); }
// The components of the page: a sub-wizard's own, else a title, the body and the choices; none
// (null) without a page.
EXPORT Obj* CSharp_SCIWizard_getWizardComponentsForCurrentState(Obj* self) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(10)) return give((Obj*)((SubPtr)w->sub->fn(10))());
    const Page* p = page(w);
    if (!p) return nullptr;
    Enumer* e = new Enumer();
    add_component(e, 0, p->title, -1);       // WIZARD_COMPONENT_TYPE_TITLE
    add_component(e, 1, p->body, -1);        // WIZARD_COMPONENT_TYPE_TEXT
    for (size_t n = 0; n < p->choices.size(); n++) add_component(e, 4, p->choices[n], (int)n);   // a BUTTON for WIZ_INPUT_n+1
    return e;
}
EXPORT Obj* CSharp_SCIWizard_getWizardPageProperties(Obj* self) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(4)) return give((Obj*)((SubPtr)w->sub->fn(4))());
    PropBag* b = new_propbag();
    if (w) {
        b->b[const_str("WIZARD_PAGE_RIGHT_BUTTON_ENABLED")] = B(CSharp_SCIWizard_isNextStateEnabled(self));
        b->b[const_str("WIZARD_PAGE_LEFT_BUTTON_ENABLED")] = B(CSharp_SCIWizard_isPreviousStateEnabled(self));
        b->b[const_str("WIZARD_PAGE_CANCEL_ENABLED")] = w->running;
    }
    return b;
}

// ---- making wizards ----

static Wizard* make(const std::string& cls, const std::string& prefix, std::vector<Page> pages,
                    std::function<void(Wizard*)> done = nullptr) {
    Wizard* w = new Wizard(cls);
    w->evPrefix = prefix;
    w->pages = pages;
    w->onComplete = done;
    return w;
}

static std::vector<Device*> candidates(Device* except) {
    std::vector<Device*> r;
    if (g_hh)
        for (Device* d : g_hh->devices)
            if (d != except && d->visible) r.push_back(d);
    return r;
}

static std::vector<std::string> room_names(Device* except) {
    std::vector<std::string> r;
    for (Device* d : candidates(except)) r.push_back(d->name);
    return r;
}

// Its pages are the interop's STATE_SETUP_WELCOME, STATE_SETUP_LANGUAGE_CHOICE_SUBWIZ (the program
// chooses the language), STATE_SETUP_FIREWALL_CONFIGURATION and STATE_MUSIC_LIBRARY_SETUP_SUBWIZ
// (the program's firewall and music library sub-wizards), STATE_REG_START and STATE_REG_COMPLETE.
static Wizard* setup_wizard() {
    Wizard* w = make("SCISetupWizard", "SCISETUPWIZARD",
                     {{"welcome", "Welcome", "Set up your system or join one on this network.", "Next", "Back",
                       {"Set up a new system", "Join an existing system"}},
                      {"language", "Language", "Choose the language of this program."},
                      {"firewall", "Firewall", "Let this program through the firewall.", "Next", "Back", {}, "CUSTOM_SUB_WIZARD_FIREWALL"},
                      {"library", "Music Library", "Add the music on this computer.", "Next", "Back", {}, "CUSTOM_SUB_WIZARD_LIBRARY_SETUP"},
                      {"registration", "Registration", "Register your system to receive updates."},
                      {"done", "Setup Complete", "Your system is ready."}},
                     [](Wizard* w) { if (g_hh) g_hh->settings["registered"] = wizard_value(w, "email").empty() ? "1" : wizard_value(w, "email"); });
    w->states = {2, 3, 67, 24, 105, 112};
    // A new system set up in a household with no rooms gets its first room, the player set up.
    w->onEnter = [](Wizard* w) {
        int choice = w->sel[0] >= 0 ? w->sel[0] : w->selection;
        if (w->cur != 1 || !w->forward || choice != 0 || !g_hh || !g_hh->devices.empty()) return;
        Device* d = new Device("WR_SETUP_1");
        d->name = "Room 1";
        g_hh->devices.push_back(d);
        g_hh->currentGroup = g_hh->newGroupFor(d)->id;
        topology_changed();
        fire(g_hh, "SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT");
    };
    return w;
}

// The music library setup from the settings: the setup wizard's music library page alone, its
// custom sub-wizard told it runs from the settings (SETUP_WIZPROP_MusicLibrarySetup), and to open
// at its share list (the program's WizShareList) to take a share out.
Obj* music_library_setup_wizard(bool shareList) {
    Wizard* w = make("SCISetupWizard", "SCISETUPWIZARD",
                     {{"library", "Music Library", "Add a folder to the music library.", "Next", "Back", {}, "CUSTOM_SUB_WIZARD_LIBRARY_SETUP"}});
    w->states = {24};   // STATE_MUSIC_LIBRARY_SETUP_SUBWIZ
    w->props["SETUP_WIZPROP_MusicLibrarySetup"] = "1";
    w->props["WizShareList"] = shareList ? "1" : "0";
    return w;
}

// The controller's own update is a self-update page; a room that needs an update is brought to the
// controller's software when the wizard completes.
static bool rooms_need_update() {
    if (g_hh)
        for (Device* d : g_hh->devices)
            if (!d->compatible) return true;
    return false;
}
static Wizard* online_update_wizard() {
    bool update = g_hh && g_hh->updateAvailable;
    std::vector<Page> pages = {{"check", "Online Update", update || rooms_need_update() ? "An update is available." : "Your system is up to date."}};
    if (update) pages.push_back({"selfupdate", "Online Update", "Updating the controller.", "Next", "Back", {}, "CUSTOM_SUB_WIZARD_SELF_UPDATE"});
    pages.push_back({"done", "Online Update", "Update complete."});
    Wizard* w = make("SCIOnlineUpdateWizard", "SCIONLINEUPDATEWIZARD", pages, [](Wizard*) {
        if (rooms_need_update()) {
            for (Device* d : g_hh->devices) d->compatible = true;
            topology_changed();
        }
        if (!g_hh || !g_hh->updateAvailable) return;
        g_hh->updateAvailable = false;
        fire(g_hh, "SCIHOUSEHOLD_ONSOFTWAREUPDATEAVAILABLECHANGED_EVENT");
    });
    // STATE_ONLINEUPDATE_CHECK_FOR_UPDATES, _CONTROLLER_SELFUPDATE_SUBWIZ, _FINISHED
    w->states = update ? std::vector<int>{6, 18, 2} : std::vector<int>{6, 2};
    return w;
}

// Its pages are the interop's STATE_MUSICSERVICE_LOGINPASSWORD, _LINK_CODE, _SET_NICKNAME and
// _RESULT. The link code is the household's, counted on by the accounts it has.
static Wizard* music_service_wizard(const std::string& account) {
    int accounts = 0;
    if (g_hh)
        for (auto& s : g_hh->settings)
            if (s.first.compare(0, 8, "service.") == 0) accounts++;
    std::string code = (g_hh ? g_hh->id : std::string()) + "-" + std::to_string(accounts + 1);
    Wizard* w = make("SCIMusicServiceWizard", "SCIMUSICSERVICEWIZARD",
                     {{"signin", "Music Service", "Sign in to your account."},
                      {"linkcode", "Music Service", "Enter the code " + code + " on the service's website, then choose Next."},
                      {"nickname", "Music Service", "Enter a nickname for this account."},
                      {"done", "Music Service", "The account is ready."}},
                     [account](Wizard* w) {
                         if (!g_hh) return;
                         std::string nick = wizard_value(w, "nickname").empty() ? (account.empty() ? "Account" : account) : wizard_value(w, "nickname");
                         g_hh->settings["service." + (account.empty() ? nick : account)] = nick;
                     });
    w->states = {9, 18, 15, 14};
    return w;
}

// Household wizards.
EXPORT Obj* CSharp_SCIHousehold_createOnlineUpdateWizard(Obj*, sbool) { return online_update_wizard(); }
EXPORT Obj* CSharp_SCIHousehold_createResumeUpdateWizard(Obj*) { return online_update_wizard(); }
EXPORT Obj* CSharp_SCIHousehold_createOnlineUpdateIntroOnlyWizard(Obj*, Obj*) {
    Wizard* w = make("SCIOnlineUpdateWizard", "SCIONLINEUPDATEWIZARD", {{"intro", "Online Update", "Check for updates."}});
    w->states = {10};   // STATE_ONLINEUPDATE_INTRODUCTION
    return w;
}
// The program runs the online update wizard, which it makes through the household.
ActionCtx* run_wizard_action(int type);
EXPORT Obj* CSharp_SCIHousehold_createOnlineUpdateWizardAction(Obj*) { return run_wizard_action(21); }   // SCACTN_RUNWIZ_ONLINEUPDATE
EXPORT Obj* CSharp_SCIHousehold_createRegistrationWizard(Obj*) { return setup_wizard(); }
// Choosing a room to configure (STATE_CHOOSE_CONFIGURE_DEVICE) and setting it up (STATE_SETUP_FINISH_COMPLETE).
EXPORT Obj* CSharp_SCIHousehold_createChooseConfigureWizard(Obj*) {
    Wizard* w = make("SCISetupWizard", "SCISETUPWIZARD",
                     {{"choose", "Configure", "Choose the player to configure."},
                      {"done", "Setup Complete", "The player is configured."}},
                     [](Wizard* w) { if (Device* d = g_hh ? g_hh->device(w->props["devicetoconfigure"]) : nullptr) d->configured = true; });
    w->states = {40, 20};
    return w;
}
EXPORT Obj* CSharp_SCIHousehold_createAddPlayerOrSubWizard(Obj*) { return setup_wizard(); }
EXPORT Obj* CSharp_SCIHousehold_createAddBoostWizard(Obj*) { return setup_wizard(); }
EXPORT Obj* CSharp_SCIHousehold_createConfigureWelratraComponentWizard(Obj*, const wch*) { return setup_wizard(); }
// The soundbar wizard sets up a home theater room's sub and surrounds; completing it applies the
// choices to the room.
static Wizard* soundbar_wizard(const std::string& deviceId, const std::string& title) {
    Wizard* w = make("SCISoundbarWizard", "SCISOUNDBARWIZARD",
                     {{"connect", title, "Connect the sub and the surrounds to power."},
                      {"sub", title, "Set the sub's level and phase.", "Next", "Back", {"Phase A", "Phase B"}},
                      {"done", title, "Setup is complete."}},
                     [deviceId](Wizard* w) {
                         Device* d = g_hh ? g_hh->device(deviceId) : nullptr;
                         if (!d) return;
                         // Phase A or B chosen on the sub's page sets the sub up with that phase.
                         int phase = w->sel[0] >= 0 ? w->sel[0] : w->selection;
                         if (phase == 0 || phase == 1) { w->props["subsetup"] = "1"; w->props["phaseb"] = phase == 1 ? "1" : "0"; }
                         if (w->props["subsetup"] == "1") { d->subPresent = true; d->subEnabled = true; }
                         d->subPolarity = w->props["phaseb"] == "1";
                         if (w->props["surround"] == "1") { d->surroundPresent = true; d->surroundEnabled = true; }
                         fire(d, "SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT");
                     });
    w->states = {25, 32, 34};   // the program runs it as a setup wizard: STATE_SETUP_SUB_INTRO, _SUB_CALIBRATE_PHASE, _SUB_OUTRO
    w->props["device"] = deviceId;
    Device* d = g_hh ? g_hh->device(deviceId) : nullptr;
    w->ptrFields["calibrator"] = new_sub_calibrator(d);
    return w;
}
EXPORT Obj* CSharp_SCIHousehold_createConfigureSubWizard(Obj*, const wch* id) { return soundbar_wizard(u8(id), "Sub Setup"); }
EXPORT Obj* CSharp_SCIHousehold_createRecalibrateSubWizard(Obj*, const wch* id) { return soundbar_wizard(u8(id), "Sub Calibration"); }
EXPORT Obj* CSharp_SCIHousehold_getSurroundBalanceSoundbarWizardAction(Obj*, const wch* id) {
    std::string device = u8(id);
    return make_action([device](ActionCtx* ctx) {
        Wizard* w = soundbar_wizard(device, "Surround Setup");
        w->props["surround"] = "1";
        Director* f = action_factory();
        typedef void* (*FnWizard)(void*);
        Obj* ui = f && f->fn(10) ? (Obj*)((FnWizard)f->fn(10))(w) : nullptr;   // createDisplayWizardAction
        int r = perform_ui(ctx, ui, [](ActionCtx*) {});
        return r;
    });
}
static Wizard* sbw(Obj* o) { Wizard* w = wz(o); return w && w->cls == "SCISoundbarWizard" ? w : nullptr; }
EXPORT Obj* CSharp_SCISoundbarWizard_getSubCalibrator(Obj* self) { Wizard* w = sbw(self); return w ? give(w->ptrFields["calibrator"]) : nullptr; }
EXPORT int CSharp_SCISoundbarWizard_getMode(Obj* self) { Wizard* w = sbw(self); return w ? atoi(w->props["mode"].c_str()) : 0; }
EXPORT int CSharp_SCISoundbarWizard_getSelection(Obj* self) { Wizard* w = sbw(self); return w ? w->selection : -1; }
EXPORT void CSharp_SCISoundbarWizard_setSelection(Obj* self, int v) { if (Wizard* w = sbw(self)) w->selection = v; }
EXPORT int CSharp_SCISoundbarWizard_currentlyAttaching(Obj* self) { Wizard* w = sbw(self); return w ? atoi(w->props["attaching"].c_str()) : 0; }
EXPORT sbool CSharp_SCISoundbarWizard_isComponentAttached(Obj* self, int c) { Wizard* w = sbw(self); return w && w->props["attached." + std::to_string(c)] == "1"; }
EXPORT void CSharp_SCISoundbarWizard_setComponentDistance(Obj* self, int c, int d) { if (Wizard* w = sbw(self)) w->props["distance." + std::to_string(c)] = std::to_string(d); }
EXPORT int CSharp_SCISoundbarWizard_getSoundbarSurroundSetup(Obj* self) { Wizard* w = sbw(self); return w && w->props["surround"] == "1" ? 1 : 0; }
EXPORT int CSharp_SCISoundbarWizard_getCurrentRemoteButton(Obj* self) { Wizard* w = sbw(self); return w ? atoi(w->props["remotebutton"].c_str()) : 0; }
EXPORT void CSharp_SCISoundbarWizard_setInputSelected(Obj* self, sbool v) { if (Wizard* w = sbw(self)) w->props["inputselected"] = B(v) ? "1" : "0"; }
EXPORT void CSharp_SCISoundbarWizard_setSoundbarSubSetup(Obj* self, sbool v) { if (Wizard* w = sbw(self)) w->props["subsetup"] = B(v) ? "1" : "0"; }
EXPORT void CSharp_SCISoundbarWizard_setSubPhaseBIsLouder(Obj* self, sbool v) { if (Wizard* w = sbw(self)) w->props["phaseb"] = B(v) ? "1" : "0"; }
EXPORT void CSharp_SCISoundbarWizard_setTVBuiltInDisabled(Obj* self, sbool v) { if (Wizard* w = sbw(self)) w->props["tvbuiltindisabled"] = B(v) ? "1" : "0"; }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceWizard(Obj*, Obj*) { return music_service_wizard(""); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceAddAccountWizard(Obj*) { return music_service_wizard(""); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceAddWelratraLabsAccountWizard(Obj*) { return music_service_wizard(""); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceReplaceAccountWizard(Obj*, const wch* id) { return music_service_wizard(u8(id)); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceReauthorizeAccountWizard(Obj*, const wch* id) { return music_service_wizard(u8(id)); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceChangePasswordWizard(Obj*, const wch* id) { return music_service_wizard(u8(id)); }
EXPORT Obj* CSharp_SCIHousehold_createMusicServiceChangeNicknameWizard(Obj*, const wch* id) { return music_service_wizard(u8(id)); }
EXPORT Obj* CSharp_SCISystem_createLegacyJoinExistingWizard(Obj*) { return setup_wizard(); }
EXPORT Obj* CSharp_SCISystem_createSetupWizard(Obj*) { return setup_wizard(); }
EXPORT Obj* CSharp_SCILibrary_createJoinAnotherHouseholdWizard(Obj*) { return setup_wizard(); }

// Submit diagnostics: its pages are the interop's STATE_SUBMITDIAGS_INTRO, _SUBMITTING and _DONE.
// A report is sent nowhere: reaching the submitting page records it in the household under the
// next confirmation number, which the last page gives. The report holds the strings the program
// found truncated on screen and its log, read through the callbacks it set at SCLibInit, and is
// kept beside the data file (<data file>.diagnostics-<number>.txt).
static std::string from_program(const char* callback) {   // the callback's first slot: its getter
    Director* cb = lib_director(callback);
    wch* (*get)() = cb ? (wch* (*)())cb->fn(0) : nullptr;
    wch* r = get ? get() : nullptr;
    std::string v = u8(r);
    if (r) free_managed_str(r);
    return v;
}
static Wizard* submit_diags_wizard() {
    Wizard* w = make("SCISubmitDiagsWizard", "SCISUBMITDIAGSWIZARD",
                     {{"intro", "Submit Diagnostics", "A report of your system goes to support."},
                      {"submitting", "Submit Diagnostics", "Submitting the report."},
                      {"done", "Submit Diagnostics", "The report was submitted."}});
    w->states = {2, 3, 4};
    w->onEnter = [](Wizard* w) {
        if (w->cur != 1 || !g_hh) return;
        std::string n = std::to_string(atoi(g_hh->settings["diagnostics"].c_str()) + 1);
        g_hh->settings["diagnostics"] = n;
        w->props["confirmation"] = n;
        std::ofstream(data_file_path() + ".diagnostics-" + n + ".txt")
            << "[truncated strings]\n" << from_program("m_pTruncatedStringsCallback")
            << "\n[log]\n" << from_program("m_pDiagnosticConsoleLogCallback") << "\n";
    };
    return w;
}
// Its action runs the wizard through the program's createDisplayWizardAction.
EXPORT Obj* CSharp_SCILibrary_createDisplaySubmitDiagnosticsMessageDescriptor(Obj*) {
    LevelAction* a = new LevelAction();
    a->id = "AdvancedSettings_SubmitDiags";
    a->label = "Submit Diagnostics";
    a->make = []() -> Obj* {
        return make_action([](ActionCtx* ctx) {
            Wizard* w = submit_diags_wizard();
            Director* f = action_factory();
            typedef void* (*FnWizard)(void*);
            Obj* ui = f && f->fn(10) ? (Obj*)((FnWizard)f->fn(10))(w) : nullptr;   // createDisplayWizardAction: the program owns w
            if (!f || !f->fn(10)) release(w);
            return perform_ui(ctx, ui, [](ActionCtx*) {});
        });
    };
    return a;
}

// Stereo pair: the second room chosen joins the first as its pair. Its pages are the interop's
// STATE_STEREOPAIR_EXPLANATION, _SELECT_OTHER and _CREATED.
EXPORT Obj* CSharp_SCIDevice_createStereoPairWizard(Obj* self) {
    Device* first = dynamic_cast<Device*>(self);
    Wizard* w = make("SCIStereoPairWizard", "SCISTEREOPAIRWIZARD",
                     {{"explain", "Create Stereo Pair", "Two matching players play left and right."},
                      {"select", "Create Stereo Pair", "Choose the other player.", "Next", "Back", room_names(first)},
                      {"done", "Create Stereo Pair", "The stereo pair is ready."}},
                     [first](Wizard* w) {
                         std::string second = w->props["seconddevice"];
                         int n = w->sel[0] >= 0 ? w->sel[0] : w->selection;
                         std::vector<Device*> others = candidates(first);
                         if (second.empty() && n >= 0 && n < (int)others.size()) second = others[n]->id;
                         Device* d = g_hh ? g_hh->device(second) : nullptr;
                         if (!d || !first || d == first) return;
                         g_hh->moveDevice(d, first->group);
                         d->visible = false;
                         first->fields["pair"] = d->id;
                         topology_changed();
                     });
    w->states = {2, 3, 6};
    if (first) w->props["firstdevice"] = first->id;
    return w;
}
static Device* first_of_pair(Wizard* w) { return w && g_hh ? g_hh->device(w->props["firstdevice"]) : nullptr; }
EXPORT Obj* CSharp_SCIStereoPairWizard_getCandidateDevices(Obj* self) {
    Enumer* e = new Enumer();
    if (Wizard* w = wz(self))
        for (Device* d : candidates(first_of_pair(w))) e->add(d);
    return e;
}
EXPORT wch* CSharp_SCIStereoPairWizard_getDeviceType(Obj* self) { Device* d = first_of_pair(wz(self)); return ret_str(d ? d->model : ""); }
EXPORT wch* CSharp_SCIStereoPairWizard_getSecondDeviceID(Obj* self) { Wizard* w = wz(self); return ret_str(w ? w->props["seconddevice"] : ""); }
// The second room is chosen as on the page's list: its place among the candidates is WIZ_INPUT_1's index.
EXPORT void CSharp_SCIStereoPairWizard_setSecondDeviceID(Obj* self, const wch* id) {
    Wizard* w = wz(self);
    if (!w) return;
    w->props["seconddevice"] = u8(id);
    std::vector<Device*> others = candidates(first_of_pair(w));
    int n = 0;
    while (n < (int)others.size() && others[n]->id != w->props["seconddevice"]) n++;
    CSharp_SCIWizard_selectInput(self, 0, n < (int)others.size() ? n : -1);
}

// ---- the setup, music service and online update wizards' own members: what is set reads back ----

#define PROP_STR(cls, get, set, key) \
    EXPORT wch* CSharp_##cls##_##get(Obj* self) { Wizard* w = wz(self); return ret_str(w ? w->props[key] : ""); } \
    EXPORT void CSharp_##cls##_##set(Obj* self, const wch* v) { if (Wizard* w = wz(self)) w->props[key] = u8(v); }
#define PROP_BOOL(cls, get, set, key) \
    EXPORT sbool CSharp_##cls##_##get(Obj* self) { Wizard* w = wz(self); return w && w->props[key] == "1"; } \
    EXPORT void CSharp_##cls##_##set(Obj* self, sbool v) { if (Wizard* w = wz(self)) w->props[key] = B(v) ? "1" : "0"; }

PROP_STR(SCISetupWizard, getUserCountryCode, setUserCountryCode, "country")
PROP_BOOL(SCISetupWizard, getShareUsageData, setShareUsageData, "shareusage")
PROP_BOOL(SCIMusicServiceWizard, getShareUsage, setShareUsage, "shareusage")
PROP_BOOL(SCIMusicServiceWizard, getRemovePromotedChoice, setRemovePromotedChoice, "removepromoted")
PROP_BOOL(SCIMusicServiceWizard, getAgreeToTerms, setAgreeToTerms, "agree")
PROP_BOOL(SCIMusicServiceWizard, getHasAccountChoice, setHasAccountChoice, "hasaccount")
PROP_STR(SCIOnlineUpdateWizard, getUserCountryCode, setUserCountryCode, "country")
PROP_STR(SCIOnlineUpdateWizard, getUserPostalCode, setUserPostalCode, "postalcode")
PROP_BOOL(SCIOnlineUpdateWizard, getShareUsageData, setShareUsageData, "shareusage")
PROP_BOOL(SCIOnlineUpdateWizard, canSelfUpdate, setCanSelfUpdate, "canselfupdate")

EXPORT void CSharp_SCISetupWizard_setAutoplayDevice(Obj* self, const wch* id) { if (Wizard* w = wz(self)) w->props["autoplaydevice"] = u8(id); }
EXPORT void CSharp_SCISetupWizard_setAutoplayGroupedZones(Obj* self, sbool v) { if (Wizard* w = wz(self)) w->props["autoplaygrouped"] = B(v) ? "1" : "0"; }
EXPORT void CSharp_SCISetupWizard_setDoRegistration(Obj* self, sbool v) { if (Wizard* w = wz(self)) w->props["register"] = B(v) ? "1" : "0"; }
EXPORT void CSharp_SCISetupWizard_setSubTryAgain(Obj* self, sbool v) { if (Wizard* w = wz(self)) w->props["subtryagain"] = B(v) ? "1" : "0"; }
EXPORT int CSharp_SCISetupWizard_getMode(Obj* self) { Wizard* w = wz(self); return w ? atoi(w->props["mode"].c_str()) : 0; }
EXPORT int CSharp_SCIOnlineUpdateWizard_getMode(Obj* self) { Wizard* w = wz(self); return w ? atoi(w->props["mode"].c_str()) : 0; }
EXPORT void CSharp_SCIOnlineUpdateWizard_setMode(Obj* self, int m) { if (Wizard* w = wz(self)) w->props["mode"] = std::to_string(m); }
EXPORT wch* CSharp_SCIOnlineUpdateWizard_getOnlineUpdateURL(Obj*) { return ret_str(g_hh ? g_hh->updateUrl : ""); }
EXPORT sbool CSharp_SCIOnlineUpdateWizard_doesControllerNeedUpdating(Obj*) { return g_hh && g_hh->updateAvailable; }
// The update state is kept so that a resumed update starts where this one stopped.
EXPORT void CSharp_SCIOnlineUpdateWizard_saveUpdateState(Obj* self) {
    Wizard* w = wz(self);
    if (w && g_hh) g_hh->settings["updatestate"] = std::to_string(state_id(w));
    if (w) fire_id(w, const_str("SAVE_UPDATE_STATE_EVENT"));
}
EXPORT wch* CSharp_SCIOnlineUpdateWizard_getIntroTitle(Obj*) { return ret_str("Online Update"); }
EXPORT wch* CSharp_SCIOnlineUpdateWizard_getIntroBody(Obj*) {
    return ret_str(g_hh && g_hh->updateAvailable ? "An update is available." : "Your system is up to date.");
}
EXPORT int CSharp_SCIOnlineUpdateWizard_getUpdateCompletedPercentage(Obj* self) {
    Wizard* w = wz(self);
    return !w || w->pages.empty() ? 0 : w->completed ? 100 : 100 * (w->cur < 0 ? 0 : w->cur) / (int)w->pages.size();
}

// ---- inputs, devices and choices the wizards' pages read and set ----

// A running custom sub-wizard answers for its own pages' inputs.
typedef void* (*SubInput)(int input);
EXPORT Obj* CSharp_SCIWizard_getStringInput(Obj* self, int input) {
    Wizard* w = wz(self);
    if (w && w->sub && w->sub->fn(12)) return give((Obj*)((SubInput)w->sub->fn(12))(input));
    return wizard_input(self, std::to_string(input), 64);
}
EXPORT Obj* CSharp_SCISetupWizard_getUserEmailAddressInput(Obj* self) {
    return wizard_input(self, "email", 254, [](const std::string& v) -> std::string {
        size_t at = v.find('@');
        return at == std::string::npos || at == 0 || v.find('.', at) == std::string::npos ? "Enter a valid email address." : "";
    });
}
// A postal code: letters, digits, spaces and hyphens (the country's form is not checked).
static std::string postal_problem(const std::string& v) {
    if (v.empty()) return "";
    for (char c : v)
        if (!isalnum((unsigned char)c) && c != ' ' && c != '-') return "Enter a valid postal code.";
    return "";
}
EXPORT Obj* CSharp_SCISetupWizard_getUserPostalCodeInput(Obj* self, const wch* country) {
    if (Wizard* w = wz(self)) w->props["country"] = u8(country);
    return wizard_input(self, "postalcode", 10, postal_problem);
}
EXPORT Obj* CSharp_SCIOnlineUpdateWizard_getUserPostalCodeInput(Obj* self, const wch* country) {
    return CSharp_SCISetupWizard_getUserPostalCodeInput(self, country);
}
EXPORT Obj* CSharp_SCIMusicServiceWizard_getNicknameInput(Obj* self) {
    return wizard_input(self, "nickname", 32, [](const std::string& v) -> std::string {
        return v.find_first_not_of(' ') == std::string::npos ? "Enter a nickname." : "";
    });
}
EXPORT int CSharp_SCIMusicServiceWizard_getSelection(Obj* self) { return wz(self) ? wz(self)->selection : -1; }
EXPORT void CSharp_SCIMusicServiceWizard_setSelection(Obj* self, int v) { if (Wizard* w = wz(self)) w->selection = v; }
// A next-state option (SCWizNextStateOption) is kept for the page and the transition made as usual.
EXPORT sbool CSharp_SCIWizard_isNextStateEnabled__SWIG_1(Obj* self, int) { return CSharp_SCIWizard_isNextStateEnabled(self); }
EXPORT sbool CSharp_SCIWizard_transitionToNextState__SWIG_1(Obj* self, int option) {
    if (Wizard* w = wz(self)) w->props["nextoption"] = std::to_string(option);
    return CSharp_SCIWizard_transitionToNextState(self);
}

// Setup: the rooms not yet configured, the one chosen to configure, and for a stereo pair the
// visible rooms of the first one's model.
static Enumer* devices_where(std::function<bool(Device*)> keep) {
    Enumer* e = new Enumer();
    if (g_hh)
        for (Device* d : g_hh->devices)
            if (keep(d)) e->add(d);
    return e;
}
EXPORT Obj* CSharp_SCISetupWizard_getUnconfiguredDevices(Obj*) { return devices_where([](Device* d) { return !d->configured; }); }
EXPORT Obj* CSharp_SCISetupWizard_getCandidateDevices(Obj* self) {
    Wizard* w = wz(self);
    Device* first = w && g_hh ? g_hh->device(w->props["firstdevice"]) : nullptr;
    return devices_where([first](Device* d) { return d->visible && d != first && (!first || d->model == first->model); });
}
EXPORT void CSharp_SCISetupWizard_setDeviceToConfigure(Obj* self, const wch* id) { if (Wizard* w = wz(self)) w->props["devicetoconfigure"] = u8(id); }
// SetupDeviceType: a room's player (SETUP_DEVICE_ZONEPLAYER), else unknown.
EXPORT int CSharp_SCISetupWizard_getDeviceType(Obj* self) {
    Wizard* w = wz(self);
    std::string id = w ? (w->props["devicetoconfigure"].empty() ? w->props["firstdevice"] : w->props["devicetoconfigure"]) : "";
    return g_hh && g_hh->device(id) ? 0 : 4;
}
EXPORT Obj* CSharp_SCISetupWizard_getSubCalibrator(Obj* self) {
    Wizard* w = wz(self);
    Device* d = w && g_hh ? g_hh->device(w->props["devicetoconfigure"]) : nullptr;
    if (!w || !d) return nullptr;
    Obj*& cal = w->ptrFields["calibrator"];
    if (!cal) cal = new_sub_calibrator(d);
    return give(cal);
}
EXPORT void CSharp_SCISetupWizard_setSubPhaseBIsLouder(Obj* self, sbool v) { if (Wizard* w = wz(self)) w->props["phaseb"] = B(v) ? "1" : "0"; }
