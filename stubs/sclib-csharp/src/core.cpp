// Stand-in for the native controller library sclib-csharp: the object and handle scheme, strings,
// event sinks and directors, operations and the work queue, and the plain library objects
// (SCIObj, SCIEnumerator, SCIStringArray, SCIPropertyBag, SCIOp, SCIActionContext).
#include "model.h"
#include <mutex>
#ifdef _WIN32
#include <objbase.h>
#endif

static std::set<Obj*> g_live;          // every object not yet freed
// The program calls in from its UI thread, but a wrapper may be given back from another: the
// object table and the counts are kept under one lock.
static std::recursive_mutex g_lock;
typedef std::lock_guard<std::recursive_mutex> Guard;
static std::vector<Obj*> g_kept;       // kept until SCLibTerm

// ---- strings ----

std::string u8(const wch* s) {
    std::string r;
    if (!s) return r;
    while (*s) {
        uint32_t c = *s++;
        if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);
        if (c < 0x80) r += (char)c;
        else if (c < 0x800) { r += (char)(0xC0 | (c >> 6)); r += (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) {
            r += (char)(0xE0 | (c >> 12)); r += (char)(0x80 | ((c >> 6) & 0x3F)); r += (char)(0x80 | (c & 0x3F));
        } else {
            r += (char)(0xF0 | (c >> 18)); r += (char)(0x80 | ((c >> 12) & 0x3F));
            r += (char)(0x80 | ((c >> 6) & 0x3F)); r += (char)(0x80 | (c & 0x3F));
        }
    }
    return r;
}

static std::u16string u16(const std::string& s) {
    std::u16string r;
    for (size_t i = 0; i < s.size();) {
        unsigned char c = s[i];
        uint32_t cp;
        int n;
        if (c < 0x80) { cp = c; n = 1; }
        else if ((c >> 5) == 6) { cp = c & 0x1F; n = 2; }
        else if ((c >> 4) == 14) { cp = c & 0x0F; n = 3; }
        else { cp = c & 0x07; n = 4; }
        for (int k = 1; k < n && i + k < s.size(); k++) cp = (cp << 6) | (s[i + k] & 0x3F);
        i += n;
        if (cp >= 0x10000) {
            cp -= 0x10000;
            r += (char16_t)(0xD800 + (cp >> 10));
            r += (char16_t)(0xDC00 + (cp & 0x3FF));
        } else r += (char16_t)cp;
    }
    return r;
}

static void* marshal_alloc(size_t n) {
#ifdef _WIN32
    return CoTaskMemAlloc(n);
#else
    return malloc(n);
#endif
}

wch* ret_str(const std::string& s) {
    std::u16string w = u16(s);
    wch* p = (wch*)marshal_alloc((w.size() + 1) * sizeof(wch));
    memcpy(p, w.c_str(), (w.size() + 1) * sizeof(wch));
    return p;
}

wch* tmp_wstr(const std::string& s) {
    std::u16string w = u16(s);
    wch* p = (wch*)malloc((w.size() + 1) * sizeof(wch));
    memcpy(p, w.c_str(), (w.size() + 1) * sizeof(wch));
    return p;
}

void free_wstr(wch* s) { free(s); }

void free_managed_str(void* p) {
#ifdef _WIN32
    CoTaskMemFree(p);
#else
    free(p);
#endif
}

// ---- objects ----

Obj::~Obj() {
    Guard g(g_lock);
    for (auto& p : ptrFields) release(p.second);
    for (Sink* s : sinks) {
        auto& v = s->subscribedTo;
        for (size_t n = 0; n < v.size(); n++)
            if (v[n] == this) { v.erase(v.begin() + n); break; }
    }
    g_live.erase(this);
}

bool Obj::is(const std::string& ifc) const {
    return ifc == cls || ifc == "SCIObj" || also.count(ifc) > 0;
}

Obj* Obj::qi(const std::string& ifc) { return is(ifc) ? this : nullptr; }

void obj_track(Obj* o) { Guard g(g_lock); g_live.insert(o); }
int live_object_count() { Guard g(g_lock); return (int)g_live.size(); }
static void track(Obj* o) { Guard g(g_lock); g_live.insert(o); }

void addref(Obj* o) {
    if (!o) return;
    Guard g(g_lock);
    track(o);
    o->refs++;
}

Obj* give(Obj* o) {
    addref(o);
    return o;
}

void release(Obj* o) {
    Guard g(g_lock);
    if (!o || !g_live.count(o)) return;
    if (--o->refs <= 0 && !o->persistent) delete o;
}

void keep(Obj* o) {
    track(o);
    o->persistent = true;
    g_kept.push_back(o);
}

Obj* qi_owned(Obj* o, const std::string& ifc) {
    if (!o || !g_live.count(o)) return nullptr;
    return give(o->qi(ifc));
}

void free_kept() {
    std::vector<Obj*> all;
    all.swap(g_kept);
    for (Obj* o : all) o->persistent = false;
    for (Obj* o : all) delete o;
}

PropBag::~PropBag() { for (auto& p : o) release(p.second); }
Enumer::~Enumer() { for (Obj* x : items) release(x); }

// ---- event sinks ----

Sink::~Sink() {
    for (Obj* o : subscribedTo) {
        auto& v = o->sinks;
        for (size_t n = 0; n < v.size(); n++)
            if (v[n] == this) { v.erase(v.begin() + n); break; }
    }
}

typedef void (*DispatchFn)(void* sender, const wch* id);
typedef sbool (*ListenFn)(const wch* id);

static void dispatch_id(Sink* s, Obj* sender, const wch* id) {
    ListenFn listen = (ListenFn)s->fn(1);
    if (listen && !B(listen(id))) return;
    DispatchFn dispatch = (DispatchFn)s->fn(0);
    if (dispatch) {
        // The wrapper managed code builds for the sender may own a reference.
        addref(sender);
        dispatch(sender, id);
    }
}

static void dispatch_to(Sink* s, Obj* sender, const std::string& eventId) {
    wch* id = tmp_wstr(eventId);
    dispatch_id(s, sender, id);
    free_wstr(id);
}

// The change events the program's sinks mark as sent on subscribe (EventWrapper sends them
// itself only to later subscribers), by the sender's interface.
static const std::vector<std::pair<const char*, std::vector<const char*>>> g_sendOnSubscribe = {
    {"SCIGroupVolume", {"SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT", "SCIGROUPVOLUME_ONMUTECHANGED_EVENT",
                        "SCIGROUPVOLUME_ONOUTPUTMODECHANGED_EVENT", "SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT"}},
    {"SCINowPlaying", {"SCINOWPLAYING_ONMUSICCHANGED_EVENT", "SCINOWPLAYING_ONALARMRUNNINGCHANGED_EVENT",
                       "SCINOWPLAYING_ONSNOOZERUNNINGCHANGED_EVENT", "SCINOWPLAYING_ONSLEEPTIMERGENERATIONCHANGED_EVENT"}},
    {"SCIBrowseDataSource", {"SCIBROWSEDATASOURCE_ONQUEUEINUSECHANGED_EVENT", "SCIBROWSEDATASOURCE_ONQUEUECURRENTITEMCHANGED_EVENT"}},
    {"SCIDeviceMusicEqualization", {"SCIDEVICEMUSICEQUALIZATION_ONFIXEDOUTPUT_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONBALANCELEVELCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONTREBLELEVELCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONBASSLEVELCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONLOUDNESSCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONSUBGAINCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONCROSSOVERCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONSUBPOLARITYCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONTVDIALOGLEVELCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONTVAUDIODELAYCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONSURROUNDLEVELCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONMUSICSURROUNDLEVELCHANGED_EVENT", "SCIDEVICEMUSICEQUALIZATION_ONSURROUNDENABLEDCHANGED_EVENT",
                                    "SCIDEVICEMUSICEQUALIZATION_ONSURROUNDMODECHANGED_EVENT"}},
    {"SCISubCalibrator", {"SCISUBCALIBRATOR_ONSTATECHANGED_EVENT"}},
    {"SCIShareManager", {"SCISHAREMANAGER_ONSHARESCHANGED_EVENT"}},
};

static bool is_subscribed(Obj* sender, Sink* s) {
    if (!g_live.count(s)) return false;
    for (Sink* x : sender->sinks)
        if (x == s) return true;
    return false;
}

void subscribe(Obj* sender, Obj* sinkObj) {
    Sink* s = dynamic_cast<Sink*>(sinkObj);
    if (!sender || !s) return;
    for (Sink* x : sender->sinks)
        if (x == s) return;
    sender->sinks.push_back(s);
    s->subscribedTo.push_back(sender);

    // The new sink alone gets the sender's current state, from the work queue: the program
    // subscribes before its handler joins the wrapper.
    addref(sender);
    post([sender, s]() {
        if (!g_live.count(sender)) return;
        for (auto& e : g_sendOnSubscribe)
            if (sender->is(e.first))
                for (const char* ev : e.second)
                    if (is_subscribed(sender, s)) dispatch_to(s, sender, const_str(ev));
        release(sender);
    });
}

void unsubscribe(Obj* sender, Obj* sinkObj) {
    Sink* s = dynamic_cast<Sink*>(sinkObj);
    if (!sender || !s) return;
    for (size_t n = 0; n < sender->sinks.size(); n++)
        if (sender->sinks[n] == s) { sender->sinks.erase(sender->sinks.begin() + n); break; }
    for (size_t n = 0; n < s->subscribedTo.size(); n++)
        if (s->subscribedTo[n] == sender) { s->subscribedTo.erase(s->subscribedTo.begin() + n); break; }
}

void fire_id(Obj* sender, const std::string& eventId) {
    if (!sender) return;
    std::vector<Sink*> sinks = sender->sinks;   // a sink may unsubscribe while called
    wch* id = tmp_wstr(eventId);
    for (Sink* s : sinks)
        if (g_live.count(s)) dispatch_id(s, sender, id);
    free_wstr(id);
}

void fire(Obj* sender, const char* eventConst) { fire_id(sender, const_str(eventConst)); }

// ---- work queue and operations ----

static std::vector<std::function<void()>> g_work;
static bool g_draining = false;

typedef void (*VoidFn)();

void post(std::function<void()> work) {
    g_work.push_back(work);
    Director* ui = lib_director("m_pCallUIThreadCB");
    VoidFn call = ui ? (VoidFn)ui->fn(0) : nullptr;
    if (call) call();
    else drain();
}

void drain() {
    if (g_draining) return;
    g_draining = true;
    while (!g_work.empty()) {
        std::vector<std::function<void()>> work;
        work.swap(g_work);
        for (auto& w : work) w();
    }
    g_draining = false;
}

Op::~Op() { release(cb); }

Op* make_op(const std::string& cls, std::function<uint16_t(Op*)> run) {
    Op* op = new Op(cls);
    track(op);
    op->run = run;
    return op;
}

static uint32_t g_serial = 0;
typedef void (*OpCompleteFn)(uint32_t serial, uint16_t res);

EXPORT uint32_t CSharp_SCIOp__start(Obj* self, Obj* cb) {
    Op* op = dynamic_cast<Op*>(self);
    if (!op) return 0;
    op->serial = ++g_serial;
    op->running = true;
    op->cancelled = false;
    addref(cb);
    release(op->cb);
    op->cb = cb;
    addref(op);
    post([op]() {
        if (op->running) {
            op->result = op->run ? op->run(op) : (uint16_t)SC_RET_OK;
            op->running = false;
            Director* d = dynamic_cast<Director*>(op->cb);
            OpCompleteFn done = d ? (OpCompleteFn)d->fn(0) : nullptr;
            if (done && !op->cancelled) done(op->serial, op->result);
        }
        release(op);
    });
    return op->serial;
}

EXPORT void CSharp_SCIOp__cancel(Obj* self) {
    if (Op* op = dynamic_cast<Op*>(self)) { op->cancelled = true; op->running = false; }
}
EXPORT sbool CSharp_SCIOp_isRunning(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return op && op->running;
}
EXPORT uint32_t CSharp_SCIOp_serialNumber(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return op ? op->serial : 0;
}
EXPORT uint16_t CSharp_SCIOp_getOpResult(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return op ? op->result : (uint16_t)SC_RET_FAIL;
}
EXPORT wch* CSharp_SCIOp_getResultString(Obj* self) {
    Op* op = dynamic_cast<Op*>(self);
    return ret_str(op ? op->resultString : "");
}
EXPORT void CSharp_SCIOp_reportDurationOnCompletion(Obj*, const wch*, const wch*) {}

// ---- actions ----

ActionCtx::~ActionCtx() { release(bag); release(delegate); release(uiAction); }

ActionCtx* make_action(std::function<int(ActionCtx*)> perform) {
    ActionCtx* a = new ActionCtx();
    track(a);
    a->perform = perform;
    a->bag = new PropBag();
    track(a->bag);
    return a;
}

EXPORT int CSharp_SCIActionContext_perform(Obj* self) {
    ActionCtx* a = dynamic_cast<ActionCtx*>(self);
    if (!a || !a->perform) return DONE_WITH_ACTION;
    return a->perform(a);
}

typedef int (*PerformFn)(void* ctx);
typedef void (*AsyncDoneFn)(void* action, void* ctx);

static void finish_ui(ActionCtx* a) {
    std::function<void(ActionCtx*)> then;
    then.swap(a->onDone);
    if (then) then(a);
}

int perform_ui(ActionCtx* ctx, Obj* uiAction, std::function<void(ActionCtx*)> then) {
    Director* d = dynamic_cast<Director*>(uiAction);
    PerformFn perform = d ? (PerformFn)d->fn(0) : nullptr;
    if (!perform) {
        // The program has no action for this: the step completes with nothing answered.
        then(ctx);
        return DONE_WITH_ACTION;
    }
    addref(uiAction);
    release(ctx->uiAction);
    ctx->uiAction = uiAction;
    ctx->onDone = then;
    addref(ctx);   // the wrapper the action gets owns a reference
    int status = perform(ctx);
    if (status != WAIT_FOR_CALLBACK) finish_ui(ctx);
    return status;
}

// The program's action has completed (after it asked to be waited for): the library goes on,
// then tells the context's delegate.
EXPORT void CSharp_SCIActionContext_actionHasCompleted(Obj* self, Obj* action) {
    ActionCtx* a = dynamic_cast<ActionCtx*>(self);
    if (!a) return;
    finish_ui(a);
    Director* d = dynamic_cast<Director*>(a->delegate);
    AsyncDoneFn done = d ? (AsyncDoneFn)d->fn(0) : nullptr;
    if (done) {
        addref(action);
        addref(a);
        done(action, a);
    }
}
EXPORT void CSharp_SCIActionContext_setDelegate(Obj* self, Obj* d) {
    if (ActionCtx* a = dynamic_cast<ActionCtx*>(self)) { addref(d); release(a->delegate); a->delegate = d; }
}
EXPORT Obj* CSharp_SCIActionContext_getPropertyBag(Obj* self) {
    ActionCtx* a = dynamic_cast<ActionCtx*>(self);
    return a ? give(a->bag) : nullptr;
}

// ---- SCIObj ----

EXPORT Obj* CSharp_SCIObj_queryInterface(Obj* self, const wch* ifc) { return qi_owned(self, u8(ifc)); }
EXPORT Obj* CSharp_SCIObj_getRootObject(Obj* self) { return self; }

// ---- SCIEnumerator ----

EXPORT int CSharp_SCIEnumerator_count(Obj* self) {
    Enumer* e = dynamic_cast<Enumer*>(self);
    return e ? (int)e->items.size() : 0;
}
EXPORT void CSharp_SCIEnumerator_reset(Obj* self) {
    if (Enumer* e = dynamic_cast<Enumer*>(self)) e->pos = -1;
}
EXPORT sbool CSharp_SCIEnumerator_moveNext(Obj* self) {
    Enumer* e = dynamic_cast<Enumer*>(self);
    if (!e || e->pos + 1 >= (int)e->items.size()) return 0;
    e->pos++;
    return 1;
}
EXPORT Obj* CSharp_SCIEnumerator_getCurrent(Obj* self, const wch* ifc) {
    Enumer* e = dynamic_cast<Enumer*>(self);
    if (!e || e->pos < 0 || e->pos >= (int)e->items.size()) return nullptr;
    return qi_owned(e->items[e->pos], u8(ifc));
}

// ---- SCIStringArray ----

static StrArray* sa(Obj* o) { return dynamic_cast<StrArray*>(o); }

StrArray* new_strarray() {
    StrArray* a = new StrArray();
    track(a);
    return a;
}

EXPORT Obj* CSharp_createSCStringArray() { return new_strarray(); }
EXPORT uint32_t CSharp_SCIStringArray_size(Obj* self) { return sa(self) ? (uint32_t)sa(self)->v.size() : 0; }
EXPORT sbool CSharp_SCIStringArray_isEmpty(Obj* self) { return !sa(self) || sa(self)->v.empty(); }
EXPORT wch* CSharp_SCIStringArray_getAt(Obj* self, uint32_t ix) {
    StrArray* a = sa(self);
    return ret_str(a && ix < a->v.size() ? a->v[ix] : "");
}
EXPORT void CSharp_SCIStringArray_insertAt(Obj* self, uint32_t ix, const wch* value) {
    if (StrArray* a = sa(self)) a->v.insert(a->v.begin() + (ix < a->v.size() ? ix : a->v.size()), u8(value));
}
EXPORT void CSharp_SCIStringArray_append(Obj* self, const wch* value) {
    if (StrArray* a = sa(self)) a->v.push_back(u8(value));
}
EXPORT void CSharp_SCIStringArray_clear(Obj* self) {
    if (StrArray* a = sa(self)) a->v.clear();
}

// ---- SCIPropertyBag ----

static PropBag* pb(Obj* o) { return dynamic_cast<PropBag*>(o); }

PropBag* new_propbag() {
    PropBag* b = new PropBag();
    track(b);
    return b;
}

EXPORT Obj* CSharp_createPropertyBag() { return new_propbag(); }
EXPORT sbool CSharp_SCIPropertyBag_doesPropExist(Obj* self, const wch* id) {
    PropBag* b = pb(self);
    std::string k = u8(id);
    return b && (b->s.count(k) || b->i.count(k) || b->b.count(k) || b->o.count(k));
}
template <class M> static bool find_prop(Obj* self, const wch* id, M PropBag::*m, typename M::mapped_type& v) {
    PropBag* b = pb(self);
    if (!b) return false;
    auto it = (b->*m).find(u8(id));
    if (it == (b->*m).end()) return false;
    v = it->second;
    return true;
}
EXPORT int CSharp_SCIPropertyBag_getIntProp__SWIG_0(Obj* self, const wch* id) {
    int v = 0;
    find_prop(self, id, &PropBag::i, v);
    return v;
}
EXPORT sbool CSharp_SCIPropertyBag_getIntProp__SWIG_1(Obj* self, const wch* id, int* out) {
    int v = 0;
    bool ok = find_prop(self, id, &PropBag::i, v);
    *out = v;
    return ok;
}
EXPORT void CSharp_SCIPropertyBag_setIntProp(Obj* self, const wch* id, int v) {
    if (PropBag* b = pb(self)) b->i[u8(id)] = v;
}
EXPORT wch* CSharp_SCIPropertyBag_getStrProp__SWIG_0(Obj* self, const wch* id) {
    std::string v;
    find_prop(self, id, &PropBag::s, v);
    return ret_str(v);
}
EXPORT sbool CSharp_SCIPropertyBag_getStrProp__SWIG_1(Obj* self, const wch* id, wch** out) {
    std::string v;
    bool ok = find_prop(self, id, &PropBag::s, v);
    *out = ret_str(v);
    return ok;
}
EXPORT void CSharp_SCIPropertyBag_setStrProp(Obj* self, const wch* id, const wch* v) {
    if (PropBag* b = pb(self)) b->s[u8(id)] = u8(v);
}
EXPORT sbool CSharp_SCIPropertyBag_getBoolProp__SWIG_0(Obj* self, const wch* id) {
    bool v = false;
    find_prop(self, id, &PropBag::b, v);
    return v;
}
EXPORT sbool CSharp_SCIPropertyBag_getBoolProp__SWIG_1(Obj* self, const wch* id, sbool* out) {
    bool v = false;
    bool ok = find_prop(self, id, &PropBag::b, v);
    *out = v;
    return ok;
}
EXPORT void CSharp_SCIPropertyBag_setBoolProp(Obj* self, const wch* id, sbool v) {
    if (PropBag* b = pb(self)) b->b[u8(id)] = B(v);
}
// Objects, string arrays and property bags in a bag are kept by reference.
static Obj* get_obj(Obj* self, const wch* id) {
    Obj* v = nullptr;
    find_prop(self, id, &PropBag::o, v);
    return give(v);
}
static void set_obj(Obj* self, const wch* id, Obj* v) {
    PropBag* b = pb(self);
    if (!b) return;
    std::string k = u8(id);
    addref(v);
    if (b->o.count(k)) release(b->o[k]);
    b->o[k] = v;
}
EXPORT Obj* CSharp_SCIPropertyBag_getObjProp__SWIG_0(Obj* self, const wch* id) { return get_obj(self, id); }
EXPORT void CSharp_SCIPropertyBag_setObjProp(Obj* self, const wch* id, Obj* v) { set_obj(self, id, v); }
EXPORT Obj* CSharp_SCIPropertyBag_getStrArrayProp__SWIG_0(Obj* self, const wch* id) { return get_obj(self, id); }
EXPORT void CSharp_SCIPropertyBag_setStrArrayProp(Obj* self, const wch* id, Obj* v) { set_obj(self, id, v); }
EXPORT Obj* CSharp_SCIPropertyBag_getPropBagProp__SWIG_0(Obj* self, const wch* id) { return get_obj(self, id); }
EXPORT void CSharp_SCIPropertyBag_setPropBagProp(Obj* self, const wch* id, Obj* v) { set_obj(self, id, v); }
EXPORT sbool CSharp_SCIPropertyBag_removeProp(Obj* self, const wch* id) {
    PropBag* b = pb(self);
    if (!b) return 0;
    std::string k = u8(id);
    size_t n = b->s.erase(k) + b->i.erase(k) + b->b.erase(k);
    if (b->o.count(k)) { release(b->o[k]); b->o.erase(k); n++; }
    return n > 0;
}
EXPORT void CSharp_SCIPropertyBag_clear(Obj* self) {
    PropBag* b = pb(self);
    if (!b) return;
    for (auto& p : b->o) release(p.second);
    b->s.clear(); b->i.clear(); b->b.clear(); b->o.clear();
}
EXPORT Obj* CSharp_SCIPropertyBag_getKeys(Obj* self) {
    StrArray* a = new_strarray();
    if (PropBag* b = pb(self)) {
        for (auto& p : b->s) a->v.push_back(p.first);
        for (auto& p : b->i) a->v.push_back(p.first);
        for (auto& p : b->b) a->v.push_back(p.first);
        for (auto& p : b->o) a->v.push_back(p.first);
    }
    return a;
}
EXPORT void CSharp_SCIPropertyBag_copyAllValuesTo(Obj* self, Obj* target) {
    PropBag* b = pb(self);
    PropBag* t = pb(target);
    if (!b || !t || b == t) return;
    for (auto& p : b->s) t->s[p.first] = p.second;
    for (auto& p : b->i) t->i[p.first] = p.second;
    for (auto& p : b->b) t->b[p.first] = p.second;
    for (auto& p : b->o) {
        addref(p.second);
        if (t->o.count(p.first)) release(t->o[p.first]);
        t->o[p.first] = p.second;
    }
}

// ---- generic pieces every class shares: upcast, delete, subscribe, object_connect ----

EXPORT void* CSharp_swig_upcast(void* p) { return p; }
EXPORT void CSharp_swig_delete(Obj* o) { release(o); }
EXPORT void CSharp_swig_subscribe(Obj* o, Obj* sink) { subscribe(o, sink); }
EXPORT void CSharp_swig_unsubscribe(Obj* o, Obj* sink) { unsubscribe(o, sink); }
EXPORT void CSharp_swig_object_connect(Obj* o, void* gch) {
    if (Director* d = dynamic_cast<Director*>(o)) d->gch = gch;
}
EXPORT sbool CSharp_swig_isValid(Obj* o) { return o && g_live.count(o) > 0; }

Obj* new_director(const std::string& cls) {
    Director* d = cls == "SCIEventSinkSwigBase" ? new Sink() : new Director(cls);
    track(d);
    return d;
}

void director_connect(Obj* o, std::initializer_list<void*> fns) {
    if (Director* d = dynamic_cast<Director*>(o)) d->fns.assign(fns.begin(), fns.end());
}
