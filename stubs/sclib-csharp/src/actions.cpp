// Stand-in for the native controller library sclib-csharp: actions for which the library asks the
// program to show something, through the program's ActionFactory director (the slots are the
// factory's director delegates in order), and the library actions built on them.
#include "model.h"

// The factory's slots.
enum {
    F_RUN_ASYNC_OP = 1, F_MENU_POPUP = 3, F_MESSAGE_POPUP = 4, F_PUSH_SCURI = 5, F_TEXT_INPUT = 13,
    F_DUAL_TEXT_INPUT = 14, F_CUSTOM_CONTROL = 17, F_POP_BROWSE = 23, F_OPEN_URI = 24, F_RUN_WIZARD = 28
};

typedef void* (*FnOp)(void* op);
typedef void* (*FnMenuPopup)(const wch* title, void* labels, int cancelIx, int destructiveIx, int preferredIx,
                             const wch* instructions, sbool vertical, sbool infoView);
typedef void* (*FnMessage)(const wch* msg, int timeoutMs);
typedef void* (*FnDualText)(const wch* title, const wch* instructions, const wch* title1, const wch* init1,
                            void* validator1, const wch* title2, const wch* init2, void* validator2);
typedef void* (*FnTextInput)(const wch* title, const wch* instructions, const wch* init, void* validator);

StrArray* new_strarray();

struct W {   // a string for the duration of a call into the program
    wch* p;
    explicit W(const std::string& s) : p(tmp_wstr(s)) {}
    ~W() { free_wstr(p); }
};

static Obj* from_factory(int slot, std::function<void*(void*)> call) {
    Director* f = action_factory();
    void* fn = f ? f->fn(slot) : nullptr;
    return fn ? (Obj*)call(fn) : nullptr;
}

// Runs an operation with the program's progress display.
Obj* ui_run_op(Op* op) {
    return from_factory(F_RUN_ASYNC_OP, [op](void* fn) { addref(op); return ((FnOp)fn)(op); });
}

// The library's own factory, which the program hands the custom controls it does not show itself
// (SCIActionFactory.createDisplayCustomControlAction): an action of the library's for that control.
// The stand-in has no view of its own, so performing it completes at once.
EXPORT Obj* CSharp_SCIActionFactory_createDisplayCustomControlAction(Obj*, int type) {
    Obj* a = new Obj("SCIAction");
    a->fields["type"] = std::to_string(type);
    return a;
}
EXPORT int CSharp_SCIAction_perform(Obj*, Obj*) { return DONE_WITH_ACTION; }

// Asks the program's factory, through the slot of an action made by type, for its action and
// performs it.
static ActionCtx* typed_action(int slot, int type) {
    typedef void* (*FnTyped)(int type);
    return make_action([slot, type](ActionCtx* ctx) {
        Obj* ui = from_factory(slot, [type](void* fn) { return ((FnTyped)fn)(type); });
        return perform_ui(ctx, ui, [](ActionCtx*) {});
    });
}
// Asks the program to run a wizard of a type (SCRunWizardActionType); the program makes the wizard
// through the household.
ActionCtx* run_wizard_action(int type) { return typed_action(F_RUN_WIZARD, type); }
// Asks the program for a custom control of a type (SCDisplayCustomControlActionType): the program's
// own action where it has one (resetting the controller, dealer mode), else the library's above.
ActionCtx* custom_control_action(int type) { return typed_action(F_CUSTOM_CONTROL, type); }

EXPORT Obj* CSharp_SCILibrary_createRunAsyncIOOperationAction(Obj*, Obj* op) {
    Op* o = dynamic_cast<Op*>(op);
    addref(o);
    ActionCtx* a = make_action([o](ActionCtx* ctx) {
        Obj* ui = o ? ui_run_op(o) : nullptr;
        if (!ui) {
            // No progress display: the operation runs on its own.
            return (int)DONE_WITH_ACTION;
        }
        return perform_ui(ctx, ui, [](ActionCtx*) {});
    });
    a->ptrFields["op"] = o;
    return a;
}

EXPORT Obj* CSharp_SCILibrary_createDisplayMessagePopupAction(Obj*, const wch* msg, int timeoutMs) {
    std::string m = u8(msg);
    return make_action([m, timeoutMs](ActionCtx* ctx) {
        Obj* ui = from_factory(F_MESSAGE_POPUP, [&](void* fn) { W w(m); return ((FnMessage)fn)(w.p, timeoutMs); });
        return perform_ui(ctx, ui, [](ActionCtx*) {});
    });
}

// A menu popup: the program answers with the chosen index in the property bag.
EXPORT Obj* CSharp_SCILibrary_createDisplayMenuPopupAction(Obj*, const wch* title, Obj* labels, int cancelIx,
                                                           const wch* instructions, sbool vertical) {
    std::string t = u8(title), ins = u8(instructions);
    StrArray* l = dynamic_cast<StrArray*>(labels);
    std::vector<std::string> items = l ? l->v : std::vector<std::string>();
    bool v = B(vertical);
    return make_action([t, ins, items, cancelIx, v](ActionCtx* ctx) {
        Obj* ui = from_factory(F_MENU_POPUP, [&](void* fn) {
            StrArray* a = new_strarray();
            a->v = items;
            W wt(t), wi(ins);
            void* r = ((FnMenuPopup)fn)(wt.p, a, cancelIx, -1, -1, wi.p, v, 0);
            return r;
        });
        return perform_ui(ctx, ui, [](ActionCtx*) {});
    });
}

// Adding a radio station: the program asks for its address and name, each typed into an input it
// is handed; a station with both joins the household's stations.
Obj* new_text_input(int maxChars, std::function<std::string(const std::string&)> check);
std::string text_input_value(Obj* o);
void browse_changed(const std::string& uri);
EXPORT Obj* CSharp_SCIHousehold_createAddCustomRadioStationAction(Obj*) {
    return make_action([](ActionCtx* ctx) {
        Obj* url = new_text_input(512, [](const std::string& v) { return v.empty() ? "Enter the station's streaming address." : ""; });
        Obj* name = new_text_input(64, [](const std::string& v) { return v.empty() ? "Enter a name for the station." : ""; });
        release(ctx->ptrFields["url"]);
        release(ctx->ptrFields["name"]);
        ctx->ptrFields["url"] = url;
        ctx->ptrFields["name"] = name;
        Obj* ui = from_factory(F_DUAL_TEXT_INPUT, [url, name](void* fn) {
            W title("Add Radio Station"), ins("Enter the station's streaming address and a name for it."),
              t1("Streaming URL"), t2("Station Name"), empty("");
            addref(url);   // each wrapper the program gets owns a reference
            addref(name);
            return ((FnDualText)fn)(title.p, ins.p, t1.p, empty.p, url, t2.p, empty.p, name);
        });
        return perform_ui(ctx, ui, [url, name](ActionCtx* c) {
            PropBag* b = c->bag;
            if (!g_hh || !b || b->b[const_str("SCACTN_BOOLPROP_MENU_CANCEL")]) return;
            std::string u = text_input_value(url), n = text_input_value(name);
            if (u.empty() || n.empty()) return;
            g_hh->settings["radio." + n] = u;
            fire(g_hh, "SCIHOUSEHOLD_ONSEARCHABLESLISTCHANGED_EVENT");
            browse_changed("sc:radio");
        });
    });
}
