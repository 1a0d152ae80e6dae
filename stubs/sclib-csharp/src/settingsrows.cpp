// Stand-in for the native controller library sclib-csharp: the settings rows of the browse tree
// (SCISettingsBrowseItem, its SCI*SettingsProperty, and the no-argument action that stores what
// the program put in the action's property bag): a room's page (its name, status light and the
// pages of its sound settings), the room's TV setup, date and time, and the usage data switch; and
// the rows that start something through the program's ActionFactory (a room's stereo pair; under
// Advanced a music service account, the online update and submit diagnostics; the music library's
// shares: adding a folder, taking a share out).
#include "model.h"
#include <memory>

Obj* new_text_input(int maxChars, std::function<std::string(const std::string&)> check);
std::string clock_text(bool date);
Obj* clock_date();
Obj* clock_time_of_day();
bool set_clock(int year, int month, int day, int hour, int minute, int second);
std::vector<std::string> time_zone_names();
bool set_clock_format(const std::string& which, int v);
void topology_changed();
ActionCtx* run_wizard_action(int type);
ActionCtx* custom_control_action(int type);
EXPORT Obj* CSharp_SCIDevice_createStereoPairWizard(Obj* self);
EXPORT Obj* CSharp_SCIHousehold_createOnlineUpdateWizardAction(Obj*);
EXPORT Obj* CSharp_SCILibrary_createDisplaySubmitDiagnosticsMessageDescriptor(Obj*);
Obj* music_library_setup_wizard(bool shareList);

// What a row holds: its property's interface, how its value is read, and how what the program
// put in the action's property bag is stored.
struct RowDef {
    std::string kind;
    std::function<std::string()> read;       // the value as text (a list's: the chosen id)
    std::function<bool(PropBag*)> store;     // false: the value was refused
    std::vector<std::pair<std::string, std::string>> choices;   // a list's ids and names
    int maxChars = 0;                        // a text's length and rule
    std::function<std::string(const std::string&)> check;
};
typedef std::shared_ptr<RowDef> RowRef;

struct Row;
static std::set<Row*> g_clock_rows;   // the date and time rows: clock_rows_changed tells them
struct Row : BItem {
    RowRef def;
    explicit Row(RowRef d) : def(d) {
        also = {"SCISettingsBrowseItem"};
        if (d->kind == "SCIDateTimeSettingsProperty" || d->kind == "SCITimeSettingsProperty") g_clock_rows.insert(this);
    }
    ~Row() { g_clock_rows.erase(this); }
};
struct Prop : Obj {
    RowRef def;
    std::string name;
    Prop(RowRef d, const std::string& n) : Obj(d->kind), def(d), name(n) { also = {"SCISettingsProperty"}; }
};
struct Resource : Obj {
    std::string id, name;
    Resource(const std::string& i, const std::string& n) : Obj("SCIResource"), id(i), name(n) {}
};
// The row's action: performing it stores the property bag's value, and the row's sinks hear of it.
struct NoArg : Obj {
    Row* row;
    explicit NoArg(Row* r) : Obj("SCIActionNoArgDescriptor"), row(r) { also = {"SCIActionDescriptor"}; addref(r); }
    ~NoArg() { release(row); }
};

static Row* row_of(Obj* o) { return dynamic_cast<Row*>(o); }
static Prop* prop(Obj* o) { return dynamic_cast<Prop*>(o); }
static Resource* res(Obj* o) { return dynamic_cast<Resource*>(o); }
static NoArg* noarg(Obj* o) { return dynamic_cast<NoArg*>(o); }

// A row that starts something (a wizard): it has no property, and its action is the library's
// action, made when the program asks for it.
struct ActionRow : BItem {
    std::function<Obj*()> make;
};
static ActionRow* action_row_of(Obj* o) { return dynamic_cast<ActionRow*>(o); }
static std::string in_str(PropBag* b) { return b->s[const_str("SCACTN_PROP_SETTINGSUSERINPUT")]; }
static int in_int(PropBag* b, const char* name) { return b->i.count(const_str(name)) ? b->i[const_str(name)] : -1; }

// The name a list's value shows: the chosen id's.
static std::string chosen_name(const RowDef& d) {
    std::string id = d.read();
    for (auto& c : d.choices)
        if (c.first == id) return c.second;
    return id;
}

// ---- building the rows ----

static void add(DataSource* ds, BItem* i, const std::string& uri, const std::string& title, bool canPush) {
    i->uri = uri;
    i->title = title;
    i->canPush = canPush;
    ds->items.push_back(i);
}
static void page(DataSource* ds, const std::string& uri, const std::string& title, bool canPush = false) {
    add(ds, new BItem(), uri, title, canPush);
}
static RowRef def(const std::string& kind, std::function<std::string()> read, std::function<bool(PropBag*)> store) {
    RowRef d = std::make_shared<RowDef>();
    d->kind = kind;
    d->read = read;
    d->store = store;
    return d;
}
static void row(DataSource* ds, const std::string& uri, const std::string& title, RowRef d) {
    add(ds, new Row(d), uri, title, false);
}
static void action_row(DataSource* ds, const std::string& uri, const std::string& title, std::function<Obj*()> make) {
    ActionRow* r = new ActionRow();
    r->make = make;
    add(ds, r, uri, title, false);
}
// The action hands the wizard to the program's createDisplayWizardAction, which then owns it.
static int display_wizard(ActionCtx* ctx, Obj* w) {
    Director* f = action_factory();
    typedef void* (*FnWizard)(void*);
    Obj* ui = f && f->fn(10) ? (Obj*)((FnWizard)f->fn(10))(w) : nullptr;
    if (!f || !f->fn(10)) release(w);
    return perform_ui(ctx, ui, [](ActionCtx*) {});
}
// A switch: the action turns it over.
static void toggle(DataSource* ds, const std::string& uri, const std::string& title, std::function<bool()> get,
                   std::function<void(bool)> set) {
    row(ds, uri, title, def("SCIBooleanSettingsProperty", [get]() { return std::string(get() ? "1" : "0"); },
                            [get, set](PropBag*) { set(!get()); return true; }));
}
// A choice from a list: the action's input is the id (SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID) or a
// name of the list.
static void choice(DataSource* ds, const std::string& uri, const std::string& title,
                   std::vector<std::pair<std::string, std::string>> choices, std::function<std::string()> get,
                   std::function<bool(const std::string&)> set) {
    RowRef d = def("SCIStringFromListSettingsProperty", get, nullptr);
    d->choices = choices;
    d->store = [choices, set](PropBag* b) {
        std::string v = in_str(b);
        bool isId = b->b[const_str("SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID")];
        for (auto& c : choices)
            if ((isId ? c.first : c.second) == v) return set(c.first);
        return false;
    };
    row(ds, uri, title, d);
}

static std::string flag_field(Device* d, const char* f) { return d->fields.count(f) ? d->fields[f] : "1"; }

// A room's page (sc:room:ID) and the pages below it; see SCLibMatchesFixedSCUriCategory.
static void room_rows(DataSource* ds, Device* d, const std::string& base, const std::string& sub) {
    if (sub.empty()) {
        RowRef name = def("SCIStringSettingsProperty", [d]() { return d->name; }, nullptr);
        name->maxChars = 32;
        name->check = [](const std::string& v) { return v.empty() ? std::string("Enter a name for the room.") : std::string(); };
        RowDef* rule = name.get();
        name->store = [d, rule](PropBag* b) {
            std::string v = in_str(b);
            if ((int)v.size() > rule->maxChars || !rule->check(v).empty()) return false;
            if (v != d->name) {
                d->name = v;
                topology_changed();
            }
            return true;
        };
        row(ds, base + "/Settings_ZP_Naming", "Room Name", name);
        toggle(ds, base + "/Settings_ZP_WhiteLED", "Status Light", [d]() { return d->led; }, [d](bool on) { d->led = on; });
        page(ds, base + "/Settings_ZP_EQ", "EQ");
        if (d->subPresent) page(ds, base + "/Settings_ZP_SUBEQ", "Sub");
        if (d->homeTheater) {
            page(ds, base + "/Settings_ZP_HTSetup", "TV Setup", true);
            page(ds, base + "/Settings_ZP_TVDialogEQ", "TV Dialog");
        }
        if (d->surroundPresent) page(ds, base + "/Settings_ZP_SurroundEQ", "Surround");
        if (!d->fields.count("pair"))
            action_row(ds, base + "/Settings_ZP_CreateStereoPair", "Create Stereo Pair", [d]() -> Obj* {
                return make_action([d](ActionCtx* ctx) { return display_wizard(ctx, CSharp_SCIDevice_createStereoPairWizard(d)); });
            });
    } else if (sub == "/Settings_ZP_HTSetup" && d->homeTheater) {
        toggle(ds, base + sub + "/Settings_TV_Autoplay", "TV Autoplay", [d]() { return flag_field(d, "tvautoplay") == "1"; },
               [d](bool on) { d->fields["tvautoplay"] = on ? "1" : "0"; });
        toggle(ds, base + sub + "/Settings_TV_UngroupAutoplay", "Ungroup on Autoplay",
               [d]() { return flag_field(d, "tvungroup") == "1"; }, [d](bool on) { d->fields["tvungroup"] = on ? "1" : "0"; });
    }
}

// The clock, its zone or its formats changed: the date and time rows' sinks hear that their value changed.
void clock_rows_changed() {
    std::vector<Row*> all(g_clock_rows.begin(), g_clock_rows.end());
    for (Row* r : all) addref(r);
    for (Row* r : all) {
        fire(r, "SCIBROWSEITEM_ONITEMCHANGED_EVENT");
        release(r);
    }
}

static void date_time_rows(DataSource* ds) {
    const std::string f = "sc:fixed:";
    row(ds, f + "DateAndTime_Date", "Date", def("SCIDateTimeSettingsProperty", []() { return clock_text(true); }, [](PropBag* b) {
        return set_clock(in_int(b, "SCACTN_INTPROP_DATE_YEAR"), in_int(b, "SCACTN_INTPROP_DATE_MONTH"), in_int(b, "SCACTN_INTPROP_DATE_DAY"), -1, -1, -1);
    }));
    row(ds, f + "DateAndTime_Time", "Time", def("SCITimeSettingsProperty", []() { return clock_text(false); }, [](PropBag* b) {
        return set_clock(-1, -1, -1, in_int(b, "SCACTN_INTPROP_TIME_HOURS"), in_int(b, "SCACTN_INTPROP_TIME_MINUTES"), in_int(b, "SCACTN_INTPROP_TIME_SECONDS"));
    }));
    std::vector<std::pair<std::string, std::string>> zones;
    for (const std::string& z : time_zone_names()) zones.push_back({std::to_string(zones.size()), z});
    choice(ds, f + "DateAndTime_TimeZone", "Time Zone", zones, []() { return std::to_string(g_hh->timeZone); },
           [](const std::string& id) { return set_clock_format("zone", atoi(id.c_str())); });
    choice(ds, "sc:datetime:dateformat", "Date Format", {{"0", "Month/Day/Year"}, {"1", "Day/Month/Year"}, {"2", "Year/Month/Day"}},
           []() { return std::to_string(g_hh->dateFormat); }, [](const std::string& id) { return set_clock_format("dateformat", atoi(id.c_str())); });
    choice(ds, "sc:datetime:timeformat", "Time Format", {{"0", "12-Hour"}, {"1", "24-Hour"}},
           []() { return std::to_string(g_hh->timeFormat); }, [](const std::string& id) { return set_clock_format("timeformat", atoi(id.c_str())); });
    toggle(ds, f + "DateAndTime_InternetTime", "Set Time from the Internet", []() { return g_hh->settings["timesource"] == "internet"; },
           [](bool on) { set_clock_format("internettime", on); });
}

// The wizards the settings start: a music service account, the online update (the program makes
// both by type) and submit diagnostics; and the program's custom controls for resetting the
// controller and for dealer mode.
static void advanced_rows(DataSource* ds) {
    const std::string f = "sc:fixed:";
    action_row(ds, f + "Settings_Accounts", "Add a Music Service Account", []() -> Obj* { return run_wizard_action(6); });   // SCACTN_RUNWIZ_MUSICSERVICE_ADD
    action_row(ds, f + "Settings_OnlineUpdate", "Check for Updates", []() { return CSharp_SCIHousehold_createOnlineUpdateWizardAction(g_hh); });
    action_row(ds, f + "AdvancedSettings_SubmitDiags", "Submit Diagnostics", []() -> Obj* {
        Obj* descriptor = CSharp_SCILibrary_createDisplaySubmitDiagnosticsMessageDescriptor(nullptr);
        Obj* a = dynamic_cast<LevelAction*>(descriptor)->make();
        release(descriptor);
        return a;
    });
    action_row(ds, f + "AdvancedSettings_ResetController", "Reset Controller", []() -> Obj* { return custom_control_action(6); });   // SCACTN_CUSTOMCTL_RESETCONTROLLER
    action_row(ds, "sc:advanced:dealermode", "Dealer Mode", []() -> Obj* { return custom_control_action(27); });   // SCACTN_CUSTOMCTL_DEALERMODE
}

// The music library's settings page: a row for each share, whose action hands the program the
// music library setup at its share list, where the program takes the share out (and stops serving
// a local folder), and a row whose action hands the program the music library setup, which adds a
// folder.
static void share_rows(DataSource* ds) {
    for (Share* s : g_hh->shares)
        action_row(ds, "sc:share:" + s->path, "Remove " + s->name, []() -> Obj* {
            return make_action([](ActionCtx* ctx) { return display_wizard(ctx, music_library_setup_wizard(true)); });
        });
    action_row(ds, "sc:share-add", "Add a Music Folder", []() -> Obj* {
        return make_action([](ActionCtx* ctx) { return display_wizard(ctx, music_library_setup_wizard(false)); });
    });
}

// Fills a settings page made of rows; false when the URI is no such page.
bool settings_rows(DataSource* ds) {
    const std::string& u = ds->uri;
    if (!g_hh) return false;
    if (u == "sc:fixed:Settings_DateAndTime") {
        date_time_rows(ds);
        return true;
    }
    if (u == "sc:fixed:Settings_Advanced") {
        advanced_rows(ds);
        return true;
    }
    if (u == "sc:fixed:Settings_MusicShares" || u == "sc:fixed:Settings_MusicLibraryManagement") {
        share_rows(ds);
        return true;
    }
    if (u == "sc:fixed:Settings_UsageData") {
        toggle(ds, "sc:fixed:AdvancedSettings_UsageData", "Share Usage Data", []() { return g_hh->usageData; },
               [](bool on) { g_hh->usageData = on; });
        return true;
    }
    if (u.compare(0, 8, "sc:room:") != 0) return false;
    size_t slash = u.find('/');
    Device* d = g_hh->device(u.substr(8, slash == std::string::npos ? std::string::npos : slash - 8));
    if (!d) return false;
    std::string base = u.substr(0, slash);
    room_rows(ds, d, base, slash == std::string::npos ? "" : u.substr(slash));
    return true;
}

// ---- SCIBrowseItem's actions and SCISettingsBrowseItem ----

void music_item_actions(Obj* self, Enumer* e);   // browse.cpp
EXPORT Obj* CSharp_SCIBrowseItem_getActions(Obj* self) {
    Enumer* e = new Enumer();
    if (Row* r = row_of(self)) {
        NoArg* a = new NoArg(r);
        e->add(a);
        release(a);
    } else if (ActionRow* r = action_row_of(self)) {
        LevelAction* a = new LevelAction();
        a->id = r->uri;
        a->label = r->title;
        a->make = r->make;
        e->add(a);
        release(a);
    }
    music_item_actions(self, e);
    return e;
}
EXPORT Obj* CSharp_SCISettingsBrowseItem_getProperty(Obj* self, uint32_t id) {
    Row* r = row_of(self);
    return r && id == 0 ? new Prop(r->def, r->title) : nullptr;
}
EXPORT Obj* CSharp_SCISettingsBrowseItem_getProperties(Obj* self) {
    Enumer* e = new Enumer();
    if (Obj* p = CSharp_SCISettingsBrowseItem_getProperty(self, 0)) {
        e->add(p);
        release(p);
    }
    return e;
}
EXPORT wch* CSharp_SCISettingsBrowseItem_getValueString(Obj* self) {
    Row* r = row_of(self);
    if (!r) return ret_str("");
    if (r->def->kind == "SCIBooleanSettingsProperty") return ret_str(r->def->read() == "1" ? "On" : "Off");
    return ret_str(r->def->choices.empty() ? r->def->read() : chosen_name(*r->def));
}
EXPORT sbool CSharp_SCISettingsBrowseItem_canEdit(Obj* self) { return row_of(self) != nullptr; }

// ---- the properties ----

EXPORT uint32_t CSharp_SCISettingsProperty_getID(Obj*) { return 0; }
EXPORT wch* CSharp_SCISettingsProperty_getName(Obj* self) { return ret_str(prop(self) ? prop(self)->name : ""); }
EXPORT wch* CSharp_SCISettingsProperty_getInterfaceID(Obj* self) { return ret_str(prop(self) ? prop(self)->def->kind : ""); }
EXPORT sbool CSharp_SCIBooleanSettingsProperty_getValue(Obj* self) { return prop(self) && prop(self)->def->read() == "1"; }
EXPORT wch* CSharp_SCIStringSettingsProperty_getValue(Obj* self) { return ret_str(prop(self) ? prop(self)->def->read() : ""); }
EXPORT Obj* CSharp_SCIStringSettingsProperty_getValidator(Obj* self) {
    Prop* p = prop(self);
    return p ? new_text_input(p->def->maxChars, p->def->check) : nullptr;
}
EXPORT wch* CSharp_SCIStringFromListSettingsProperty_getValue(Obj* self) { return ret_str(prop(self) ? chosen_name(*prop(self)->def) : ""); }
EXPORT wch* CSharp_SCIStringFromListSettingsProperty_getResourceID(Obj* self) { return ret_str(prop(self) ? prop(self)->def->read() : ""); }
EXPORT sbool CSharp_SCIStringFromListSettingsProperty_predefinedValueRequired(Obj*) { return 1; }
// A list's value is one of its own: there is no text to check.
EXPORT Obj* CSharp_SCIStringFromListSettingsProperty_getValidator(Obj*) { return nullptr; }
EXPORT Obj* CSharp_SCIStringFromListSettingsProperty_getPredefinedValues(Obj* self) {
    Enumer* e = new Enumer();
    if (Prop* p = prop(self))
        for (auto& c : p->def->choices) {
            Resource* r = new Resource(c.first, c.second);
            e->add(r);
            release(r);
        }
    return e;
}
EXPORT wch* CSharp_SCIResource_getID(Obj* self) { return ret_str(res(self) ? res(self)->id : ""); }
EXPORT wch* CSharp_SCIResource_getName(Obj* self) { return ret_str(res(self) ? res(self)->name : ""); }
EXPORT int CSharp_SCIResource_getIconID(Obj*) { return -1; }   // SC_ICONID_INVALID
EXPORT Obj* CSharp_SCIDateTimeSettingsProperty_getValue(Obj* self) { return prop(self) ? clock_date() : nullptr; }
EXPORT wch* CSharp_SCIDateTimeSettingsProperty_getFormattedValue(Obj* self) { return ret_str(prop(self) ? clock_text(true) : ""); }
EXPORT Obj* CSharp_SCITimeSettingsProperty_getValue(Obj* self) { return prop(self) ? clock_time_of_day() : nullptr; }
EXPORT wch* CSharp_SCITimeSettingsProperty_getFormattedValue(Obj* self) { return ret_str(prop(self) ? clock_text(false) : ""); }

// ---- the no-argument action ----

static LevelAction* level(Obj* o) { return dynamic_cast<LevelAction*>(o); }
EXPORT Obj* CSharp_SCIActionNoArgDescriptor_getAction(Obj* self) {
    if (LevelAction* l = level(self)) return l->make();
    NoArg* n = noarg(self);
    if (!n) return nullptr;
    Row* r = n->row;
    ActionCtx* a = make_action([r](ActionCtx* ctx) {
        if (r->def->store && r->def->store(ctx->bag)) fire(r, "SCIBROWSEITEM_ONITEMCHANGED_EVENT");
        return (int)DONE_WITH_ACTION;
    });
    addref(r);
    a->ptrFields["item"] = r;
    a->label = r->title;
    return a;
}
EXPORT wch* CSharp_SCIActionDescriptor_getInterfaceID(Obj* self) { return ret_str(self ? self->cls : ""); }
EXPORT wch* CSharp_SCIActionDescriptor_getActionID(Obj* self) { return ret_str(noarg(self) ? noarg(self)->row->uri : level(self) ? level(self)->id : ""); }
EXPORT wch* CSharp_SCIActionDescriptor_getLabel(Obj* self) { return ret_str(noarg(self) ? noarg(self)->row->title : level(self) ? level(self)->label : ""); }
EXPORT wch* CSharp_SCIActionDescriptor_getDescription(Obj*) { return ret_str(""); }
EXPORT wch* CSharp_SCIActionDescriptor_getCategory(Obj*) { return ret_str(""); }
EXPORT sbool CSharp_SCIActionDescriptor_isEnabled(Obj* self) { return noarg(self) != nullptr || level(self) != nullptr; }
EXPORT sbool CSharp_SCIActionDescriptor_isUnavailable(Obj*) { return 0; }
