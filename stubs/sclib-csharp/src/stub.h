// Stand-in for the native controller library sclib-csharp (the real library is not to be had).
// Common declarations: the object and handle scheme, strings as they cross to managed code,
// event sinks, operations and the director objects the program subclasses.
#pragma once
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <functional>
#include <map>
#include <set>
#include <string>
#include <vector>

#ifdef _WIN32
#define EXPORT extern "C" __declspec(dllexport)
#else
#define EXPORT extern "C" __attribute__((visibility("default")))
#endif

typedef char16_t wch;
// A bool crosses the boundary as the marshaller's default (a 4-byte BOOL); only the low byte is
// read so that a one-byte bool works too.
typedef uint32_t sbool;
inline bool B(sbool v) { return (v & 0xff) != 0; }

// Strings: managed code passes and receives UTF-16 (LPWStr). A returned string is allocated the
// way the marshaller frees it.
std::string u8(const wch* s);
wch* ret_str(const std::string& s);
wch* tmp_wstr(const std::string& s);   // for a call into managed code; freed by free_wstr
void free_wstr(wch* s);
void free_managed_str(void* p);        // a string managed code returned to us

struct Sink;
struct Obj;
void obj_track(Obj* o);

// Every object handed to managed code is an Obj*. The wrapper's pointer, its upcast and the
// pointer given to delete_X are the same. An owning wrapper holds one reference; delete_X drops
// it. Objects of the household itself are kept until SCLibTerm whatever their count.
struct Obj {
    std::string cls;             // the interface name of the most derived class
    int refs = 1;
    bool persistent = false;
    std::vector<Sink*> sinks;
    std::map<std::string, std::string> fields;  // plain fields (SCLibParameters and the like)
    std::map<std::string, Obj*> ptrFields;
    explicit Obj(const std::string& c) : cls(c) { obj_track(this); }
    virtual ~Obj();
    // Returns the object that answers for interface ifc (this one, or a related object), or null.
    virtual Obj* qi(const std::string& ifc);
    virtual bool is(const std::string& ifc) const;
    std::set<std::string> also;  // further interfaces this object implements
};

Obj* give(Obj* o);      // an owned reference for a returned pointer (null stays null)
void addref(Obj* o);
void release(Obj* o);
void keep(Obj* o);      // the household keeps this object until SCLibTerm
Obj* qi_owned(Obj* o, const std::string& ifc);

// Directors: objects created by new_X for a class the program subclasses; director_connect
// hands over the delegates, object_connect the managed object's weak handle.
struct Director : Obj {
    std::vector<void*> fns;
    void* gch = nullptr;
    explicit Director(const std::string& c) : Obj(c) {}
    void* fn(size_t i) const { return i < fns.size() ? fns[i] : nullptr; }
};

// An event sink (SCIEventSinkSwigBase): slot 0 dispatchEvent(sender, id), slot 1
// listenToEventType(id).
struct Sink : Director {
    std::vector<Obj*> subscribedTo;
    Sink() : Director("SCIEventSinkSwigBase") {}
    ~Sink();
};

void subscribe(Obj* sender, Obj* sink);
void unsubscribe(Obj* sender, Obj* sink);
// Calls every sink subscribed to sender with the event id named by the constant (for example
// "SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT").
void fire(Obj* sender, const char* eventConst);
void fire_id(Obj* sender, const std::string& eventId);

// The value of a constant the interop reads through X_get.
const char* const_str(const char* name);
int const_int(const char* name);

// A string array, property bag and enumerator as the library hands them out.
struct StrArray : Obj {
    std::vector<std::string> v;
    StrArray() : Obj("SCIStringArray") {}
};
struct PropBag : Obj {
    std::map<std::string, std::string> s;
    std::map<std::string, int> i;
    std::map<std::string, bool> b;
    std::map<std::string, Obj*> o;
    PropBag() : Obj("SCIPropertyBag") {}
    ~PropBag();
};
struct Enumer : Obj {
    std::vector<Obj*> items;
    int pos = -1;
    Enumer() : Obj("SCIEnumerator") {}
    ~Enumer();
    void add(Obj* o) { addref(o); items.push_back(o); }
};

// An operation: run computes the result from the state when the operation completes; the result
// reaches the program through its SCIOpCB (slot 0: _operationComplete(serial, result)).
struct Op : Obj {
    std::function<uint16_t(Op*)> run;
    uint32_t serial = 0;
    uint16_t result = 0;
    bool running = false;
    bool cancelled = false;
    std::string resultString;
    std::map<std::string, std::string> out;   // result values the op's getters read
    Obj* cb = nullptr;
    explicit Op(const std::string& c) : Obj(c) { also.insert("SCIOp"); }
    ~Op();
};
Op* make_op(const std::string& cls, std::function<uint16_t(Op*)> run);
// The library's work queue: drained on the UI thread when the program calls
// SCILibrary.SCLibUIThreadCallback (or at once when no UI-thread callback is set).
void post(std::function<void()> work);
void drain();

// SCRet values as the interop's enum has them.
enum { SC_RET_OK = 0, SC_RET_FAIL = 1 };

// An action context: perform runs the action on the state.
struct ActionCtx : Obj {
    std::function<int(ActionCtx*)> perform;
    std::function<void(ActionCtx*)> onDone;   // runs when the program's action has completed
    Obj* uiAction = nullptr;                  // the program's action performing for this one
    PropBag* bag = nullptr;
    Obj* delegate = nullptr;
    std::string label;
    bool enabled = true;
    ActionCtx() : Obj("SCIActionContext") {}
    ~ActionCtx();
};
ActionCtx* make_action(std::function<int(ActionCtx*)> perform);
// SCActionCompletionStatus.
enum { DONE_WITH_ACTION = 0, WAIT_FOR_CALLBACK = 1 };
// The program's ActionFactory director (set through SCILibrary.setActionFactory).
Director* action_factory();
// Performs the program's action (an SCIActionSwigBase made by the factory) for ctx; then runs
// when it has completed, with the answers the action left in ctx's property bag.
int perform_ui(ActionCtx* ctx, Obj* uiAction, std::function<void(ActionCtx*)> then);

// Counts SCLibInit calls: an object a file keeps for the library's life is made again when the
// library it was made for has gone.
extern int g_generation;
template <class T> T* per_library(T*& cache, int& made) {
    if (!cache || made != g_generation) { cache = new T(); keep(cache); made = g_generation; }
    return cache;
}

// The library object and the parameters the program set at SCLibInit.
struct Library;
extern Library* g_lib;
Obj* lib_param(const char* field);   // a callback object set in SCLibParameters
Director* lib_director(const char* field);
