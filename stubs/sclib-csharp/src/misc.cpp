// Stand-in for the native controller library sclib-csharp: album art and image resources (a blank
// placeholder: the stand-in fetches nothing) and the artwork caches, text inputs and their
// validation, wizard page components, the defaults of a custom sub-wizard, the soundbar wizard's
// sub calibrator, the app-reporting counters and constants read through properties.
#include "model.h"

PropBag* new_propbag();
StrArray* new_strarray();

// ---- byte buffers (DirectByteBuffer) ----

struct Buf : Obj {
    std::vector<uint8_t> data;
    void* external = nullptr;
    uint32_t size = 0;
    Buf() : Obj("DirectByteBuffer") {}
};
static Buf* buf(Obj* o) { return dynamic_cast<Buf*>(o); }
EXPORT Obj* CSharp_new_DirectByteBuffer() { return new Buf(); }
EXPORT void CSharp_delete_DirectByteBuffer(Obj* o) { release(o); }
EXPORT void* CSharp_DirectByteBuffer_buffer_get(Obj* self) {
    Buf* b = buf(self);
    return !b ? nullptr : b->external ? b->external : b->data.empty() ? nullptr : b->data.data();
}
EXPORT void CSharp_DirectByteBuffer_buffer_set(Obj* self, void* p) { if (Buf* b = buf(self)) b->external = p; }
EXPORT uint32_t CSharp_DirectByteBuffer_bufferSize_get(Obj* self) {
    Buf* b = buf(self);
    return !b ? 0 : b->external ? b->size : (uint32_t)b->data.size();
}
EXPORT void CSharp_DirectByteBuffer_bufferSize_set(Obj* self, uint32_t n) { if (Buf* b = buf(self)) b->size = n; }

// A 1x1 transparent PNG and an empty SVG: the blank placeholder for any image.
static const uint8_t kBlankPng[] = {
    0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x01,
    0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4, 0x89, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x44, 0x41,
    0x54, 0x78, 0x9C, 0x63, 0x60, 0x00, 0x02, 0x00, 0x00, 0x05, 0x00, 0x01, 0x7A, 0x5E, 0xAB, 0x3F, 0x00, 0x00, 0x00, 0x00,
    0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82};
static const char kBlankSvg[] = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"1\" height=\"1\"/>";

struct ResourceHelper : Obj { ResourceHelper() : Obj("SCIResourceHelper") {} };
static ResourceHelper* g_helper = nullptr;
static int g_helperMade = 0;
EXPORT Obj* CSharp_getSCIResourceHelper() { return give(per_library(g_helper, g_helperMade)); }
EXPORT Obj* CSharp_SCIResourceHelper_getPNGImageBytes(Obj*, const wch*, int) {
    Buf* b = new Buf();
    b->data.assign(kBlankPng, kBlankPng + sizeof kBlankPng);
    return b;
}
EXPORT Obj* CSharp_SCIResourceHelper_getVectorImageBytes(Obj*, const wch*, int) {
    Buf* b = new Buf();
    b->data.assign(kBlankSvg, kBlankSvg + sizeof kBlankSvg - 1);
    return b;
}

// ---- album art (SCIArtworkData): ready at once, with the placeholder's bytes ----

struct Artwork : Obj {
    std::string url;
    bool cleared = false;
    Artwork() : Obj("SCIArtworkData") {}
};
static Artwork* aw(Obj* o) { return dynamic_cast<Artwork*>(o); }
EXPORT Obj* CSharp_SCINowPlayingSource_getAlbumArt(Obj* self, uint32_t) {
    NowPlaying* n = dynamic_cast<NowPlaying*>(self);
    if (!n) return nullptr;
    Artwork* a = new Artwork();
    wch* u = nullptr;
    extern wch* CSharp_SCINowPlayingSource_getAlbumArtURL__SWIG_0(Obj*);
    u = CSharp_SCINowPlayingSource_getAlbumArtURL__SWIG_0(self);
    a->url = u8(u);
    free_managed_str(u);
    return a;
}
EXPORT sbool CSharp_SCIArtworkData_isReady(Obj* self) { return aw(self) && !aw(self)->url.empty(); }
EXPORT sbool CSharp_SCIArtworkData_hasFailed(Obj* self) { return !aw(self) || aw(self)->url.empty(); }
EXPORT sbool CSharp_SCIArtworkData_isStillWorking(Obj*) { return 0; }
EXPORT wch* CSharp_SCIArtworkData_getURL(Obj* self) { return ret_str(aw(self) ? aw(self)->url : ""); }
EXPORT int CSharp_SCIArtworkData_getType(Obj*) { return 0; }   // ART_URL
EXPORT uint32_t CSharp_SCIArtworkData_getSizeInBytes(Obj* self) {
    return CSharp_SCIArtworkData_isReady(self) && !aw(self)->cleared ? sizeof kBlankPng : 0;
}
EXPORT void CSharp_SCIArtworkData_getData(Obj* self, uint8_t* out, uint32_t size) {
    uint32_t n = CSharp_SCIArtworkData_getSizeInBytes(self);
    if (out) memcpy(out, kBlankPng, n < size ? n : size);
}
EXPORT void CSharp_SCIArtworkData_clearFileData(Obj* self) { if (Artwork* a = aw(self)) a->cleared = true; }
// Artwork caches (SCIArtworkCacheManager, answered by the library): each, by its id, hands out
// the art of an image resource or URL and counts the bytes it holds until it is emptied.
struct ArtCache : Obj {
    uint32_t maxSize = 0, maxBytes = 0, total = 0;
    ArtCache() : Obj("SCIArtworkCache") {}
};
static ArtCache* ac(Obj* o) { return dynamic_cast<ArtCache*>(o); }
static std::string cache_key(uint32_t id) { return "artcache." + std::to_string(id); }
EXPORT Obj* CSharp_SCIArtworkCacheManager_getArtworkCache(Obj* self, uint32_t id) {
    auto it = self ? self->ptrFields.find(cache_key(id)) : std::map<std::string, Obj*>::iterator();
    return self && it != self->ptrFields.end() ? give(it->second) : nullptr;
}
EXPORT Obj* CSharp_SCIArtworkCacheManager_setUpNewArtworkCache(Obj* self, uint32_t id, uint32_t maxSize, uint32_t maxBytes) {
    if (!self) return nullptr;
    ArtCache* c = new ArtCache();
    c->maxSize = maxSize;
    c->maxBytes = maxBytes;
    release(self->ptrFields[cache_key(id)]);
    self->ptrFields[cache_key(id)] = c;
    return give(c);
}
EXPORT Obj* CSharp_SCIArtworkCacheManager_setUpNewCompressedArtworkCache(Obj* self, uint32_t id, uint32_t maxSize, uint32_t maxBytes) {
    return CSharp_SCIArtworkCacheManager_setUpNewArtworkCache(self, id, maxSize, maxBytes);
}
EXPORT void CSharp_SCIArtworkCacheManager_tearDownArtworkCache(Obj* self, uint32_t id) {
    if (!self) return;
    auto it = self->ptrFields.find(cache_key(id));
    if (it == self->ptrFields.end()) return;
    release(it->second);
    self->ptrFields.erase(it);
}
EXPORT void CSharp_SCIArtworkCache_emptyCache(Obj* self) { if (ArtCache* c = ac(self)) c->total = 0; }
EXPORT void CSharp_SCIArtworkCacheManager_emptyAllCaches(Obj* self) {
    if (self)
        for (auto& p : self->ptrFields)
            if (p.first.compare(0, 9, "artcache.") == 0) CSharp_SCIArtworkCache_emptyCache(p.second);
}
EXPORT uint32_t CSharp_SCIArtworkCache_getTotalSizeInBytes(Obj* self) { return ac(self) ? ac(self)->total : 0; }
static Obj* cached_art(Obj* self, const std::string& url) {
    ArtCache* c = ac(self);
    if (!c) return nullptr;
    Artwork* a = new Artwork();
    a->url = url;
    if (!url.empty() && (!c->maxBytes || c->total + sizeof kBlankPng <= c->maxBytes)) c->total += sizeof kBlankPng;
    return a;
}
EXPORT Obj* CSharp_SCIArtworkCache_requestArtwork__SWIG_0(Obj* self, Obj* image) { return cached_art(self, aw(image) ? aw(image)->url : ""); }
EXPORT Obj* CSharp_SCIArtworkCache_requestArtwork__SWIG_1(Obj* self, const wch* uri, int) { return cached_art(self, u8(uri)); }

// A browse item's art (its URL whatever the size asked for).
EXPORT Obj* CSharp_SCIBrowseItem_getAlbumArt__SWIG_0(Obj* self, uint32_t) {
    BItem* i = dynamic_cast<BItem*>(self);
    if (!i) return nullptr;
    Artwork* a = new Artwork();
    a->url = i->art;
    return a;
}
EXPORT Obj* CSharp_SCIBrowseItem_getAlbumArt__SWIG_1(Obj* self, uint32_t w, uint32_t) { return CSharp_SCIBrowseItem_getAlbumArt__SWIG_0(self, w); }
EXPORT wch* CSharp_SCIBrowseItem_getAlbumArtURL__SWIG_2(Obj* self, uint32_t, uint32_t) {
    BItem* i = dynamic_cast<BItem*>(self);
    return ret_str(i ? i->art : "");
}
// The same art as an image resource (SCImageResource): its URI; empty when there is none.
Obj* new_image_resource(const std::string& url) { Artwork* a = new Artwork(); a->url = url; return a; }
static Artwork* g_noImage = nullptr;
static int g_noImageMade = 0;
EXPORT Obj* CSharp_SCImageResourceNone_get() { return per_library(g_noImage, g_noImageMade); }
EXPORT sbool CSharp_SCImageResource_isEmpty(Obj* self) { return !aw(self) || aw(self)->url.empty(); }
EXPORT sbool CSharp_SCImageResource_isImageProvided(Obj* self) { return !CSharp_SCImageResource_isEmpty(self); }
EXPORT wch* CSharp_SCImageResource_uri(Obj* self) { return ret_str(aw(self) ? aw(self)->url : ""); }
EXPORT int CSharp_SCImageResource_uriType(Obj*) { return 0; }   // a URL
EXPORT void CSharp_SCImageResource_empty(Obj* self) { if (Artwork* a = aw(self)) a->url.clear(); }
EXPORT sbool CSharp_SCImageResource_isEqual(Obj* self, Obj* o) { return aw(self) && aw(o) && aw(self)->url == aw(o)->url; }
EXPORT uint32_t CSharp_SCImageResource_hash(Obj* self) { return aw(self) ? (uint32_t)std::hash<std::string>()(aw(self)->url) : 0; }
// The art of the queue's next track.
EXPORT Obj* CSharp_SCINowPlayingSource_getNextAlbumArt(Obj* self, uint32_t) {
    NowPlaying* n = dynamic_cast<NowPlaying*>(self);
    if (!n) return nullptr;
    Artwork* a = new Artwork();
    Group* g = n->group;
    if (g && g->source == "queue" && g->current + 1 < (int)g->queue.size()) a->url = g->queue[g->current + 1].art;
    return a;
}

// ---- the names of constants read through properties of sclib and of interfaces ----

EXPORT wch* CSharp_CACHED_DEVICE_HWVER_get() { return ret_str(const_str("CACHED_DEVICE_HWVER")); }
EXPORT wch* CSharp_CACHED_DEVICE_ID_get() { return ret_str(const_str("CACHED_DEVICE_ID")); }
EXPORT wch* CSharp_CACHED_DEVICE_IP_get() { return ret_str(const_str("CACHED_DEVICE_IP")); }
EXPORT wch* CSharp_CACHED_DEVICE_MAC_get() { return ret_str(const_str("CACHED_DEVICE_MAC")); }
EXPORT wch* CSharp_CACHED_DEVICE_MODEL_get() { return ret_str(const_str("CACHED_DEVICE_MODEL")); }
EXPORT wch* CSharp_CACHED_DEVICE_NAME_get() { return ret_str(const_str("CACHED_DEVICE_NAME")); }
EXPORT wch* CSharp_CACHED_DEVICE_PORTABLE_get() { return ret_str(const_str("CACHED_DEVICE_PORTABLE")); }
EXPORT wch* CSharp_CACHED_DEVICE_SYSTEM_INFO_get() { return ret_str(const_str("CACHED_DEVICE_SYSTEM_INFO")); }
EXPORT wch* CSharp_CACHED_DEVICE_USER_HIDDEN_get() { return ret_str(const_str("CACHED_DEVICE_USER_HIDDEN")); }
EXPORT wch* CSharp_CACHED_DEVICE_WAKEABLE_get() { return ret_str(const_str("CACHED_DEVICE_WAKEABLE")); }
EXPORT wch* CSharp_SCISystemStatus_TAG_SYSTEM_get() { return ret_str(const_str("SCISystemStatus_TAG_SYSTEM")); }
EXPORT uint32_t CSharp_SCIMusicServiceMenu_INDEX_NOT_FOUND_get() { return 0xffffffffu; }

// ---- text inputs (SCIStringInput): the value set, checked against the input's rule ----

struct TextInput : Obj {
    std::string value;
    int maxChars = 64;
    std::function<std::string(const std::string&)> check;   // the problem with a value, or ""
    TextInput() : Obj("SCIStringInput") { also = {"SCIStringInputBase", "SCIInput"}; }
};
static TextInput* ti(Obj* o) { return dynamic_cast<TextInput*>(o); }
enum { VALIDATION_VALID = 1, VALIDATION_INVALID = 3 };

Obj* new_text_input(int maxChars, std::function<std::string(const std::string&)> check) {
    TextInput* t = new TextInput();
    t->maxChars = maxChars;
    t->check = check;
    return t;
}

// A music share on the network as the music library setup enters it: a \\host\share path, not
// too long. A drive path is refused, so that the program checks a local folder itself.
EXPORT Obj* CSharp_createShareNameInput() {
    TextInput* t = new TextInput();
    t->maxChars = 80;
    t->check = [](const std::string& v) -> std::string {
        if (v.empty()) return "Enter the path of the share.";
        if (v.size() > 80) return "The path is too long.";
        size_t host = v.find('\\', 2);
        if (v.compare(0, 2, "\\\\") != 0 || host == std::string::npos || host == 2 || host + 1 == v.size())
            return "Enter a network path such as \\\\host\\share.";
        return "";
    };
    return t;
}
static std::string problem(TextInput* t, const std::string& v) {
    if (!t) return "No input.";
    if ((int)v.size() > t->maxChars) return "The text is too long.";
    return t->check ? t->check(v) : "";
}
// The program's own input (SCIStringInputSwigBase, e.g. a custom sub-wizard's) answers through its
// slots: 1 getString, 2 setString, 6 isValid, 8 getValidationStatus, 9 getValidationMessage.
static void* own_input(Obj* o, size_t slot) {
    Director* d = dynamic_cast<Director*>(o);
    return d && d->cls == "SCIStringInputSwigBase" ? d->fn(slot) : nullptr;
}
static std::string own_text(Obj* o, size_t slot) {
    wch* r = ((wch* (*)())own_input(o, slot))();
    std::string v = u8(r);
    if (r) free_managed_str(r);
    return v;
}
EXPORT wch* CSharp_SCIStringInputBase_getString(Obj* self) {
    if (own_input(self, 1)) return ret_str(own_text(self, 1));
    return ret_str(ti(self) ? ti(self)->value : "");
}
EXPORT void CSharp_SCIStringInputBase_setString(Obj* self, const wch* v) {
    if (void* f = own_input(self, 2)) ((void (*)(const wch*))f)(v);
    else if (TextInput* t = ti(self)) t->value = u8(v);
}
EXPORT int CSharp_SCIStringInputBase_getMaxNumChars(Obj* self) { return ti(self) ? ti(self)->maxChars : 0; }
EXPORT sbool CSharp_SCIStringInput_isValid__SWIG_0(Obj* self) {
    if (void* f = own_input(self, 6)) return ((sbool (*)())f)();
    return ti(self) && problem(ti(self), ti(self)->value).empty();
}
EXPORT sbool CSharp_SCIStringInput_isValid__SWIG_1(Obj* self, const wch* v) { return ti(self) && problem(ti(self), u8(v)).empty(); }
EXPORT int CSharp_SCIStringInput_getValidationStatus(Obj* self) {
    if (void* f = own_input(self, 8)) return ((int (*)())f)();
    return CSharp_SCIStringInput_isValid__SWIG_0(self) ? VALIDATION_VALID : VALIDATION_INVALID;
}
EXPORT wch* CSharp_SCIStringInput_getValidationMessage(Obj* self) {
    if (own_input(self, 9)) return ret_str(own_text(self, 9));
    return ret_str(ti(self) ? problem(ti(self), ti(self)->value) : "");
}
// The program shows a library input as typed text (INPUTMETHOD_TYPE_TEXT) and lets it be edited.
EXPORT int CSharp_SCIStringInputBase_getRecommendedInputMethodType(Obj*) { return 0; }
EXPORT sbool CSharp_SCIStringInputBase_isLocked(Obj*) { return 0; }
std::string text_input_value(Obj* o) { return ti(o) ? ti(o)->value : ""; }

// ---- wizard page components (SCIWizardComponentBuilder) ----

struct Builder : Obj {
    Enumer* list;
    Builder() : Obj("SCIWizardComponentBuilder") { list = new Enumer(); }
    ~Builder() { release(list); }
};
static Builder* bld(Obj* o) { return dynamic_cast<Builder*>(o); }
// WizardComponentType values.
enum { C_TITLE = 0, C_TEXT = 1, C_IMAGE = 2, C_BUTTON = 4, C_SPINNER = 5, C_TEXTFIELD = 7, C_CHECKBOX = 9,
       C_PROGRESS = 10, C_MUSIC_SHARE_LIST = 24 };

// Adds a component to the page: its type, its text and the wizard input it answers.
PropBag* add_component(Enumer* list, int type, const std::string& text, int input) {
    PropBag* b = new_propbag();
    b->i[const_str("WIZARD_COMPONENT_KEY_TYPE")] = type;
    if (!text.empty()) b->s[const_str("WIZARD_COMPONENT_KEY_VALUE")] = text;
    if (input >= 0) b->i["WizInput"] = input;
    list->add(b);
    release(b);
    return b;
}
static Obj* added(Obj* self, int type, const std::string& text, int input) {
    Builder* b = bld(self);
    return b ? give(add_component(b->list, type, text, input)) : nullptr;
}
EXPORT Obj* CSharp_createSCIWizardComponentBuilder() { return new Builder(); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addTitleComponent(Obj* self, const wch* t) { return added(self, C_TITLE, u8(t), -1); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addTextComponent(Obj* self, const wch* t) { return added(self, C_TEXT, u8(t), -1); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addButtonComponent(Obj* self, const wch* t, int input) { return added(self, C_BUTTON, u8(t), input); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addImageButtonComponent(Obj* self, const wch* t, const wch* image, int input) {
    Obj* b = added(self, C_BUTTON, u8(t), input);
    if (PropBag* p = dynamic_cast<PropBag*>(b)) p->s["image"] = u8(image);
    return b;
}
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addTextFieldComponent(Obj* self, const wch* t, int input) { return added(self, C_TEXTFIELD, u8(t), input); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addCheckboxComponent(Obj* self, const wch* t, int input) { return added(self, C_CHECKBOX, u8(t), input); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addSpinnerComponent(Obj* self) { return added(self, C_SPINNER, "", -1); }
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addProgressComponent(Obj* self, int value) {
    Obj* b = added(self, C_PROGRESS, "", -1);
    if (PropBag* p = dynamic_cast<PropBag*>(b)) p->i[const_str("WIZARD_COMPONENT_KEY_VALUE")] = value;
    return b;
}
// The music shares of the household as a list component.
EXPORT Obj* CSharp_SCIWizardComponentBuilder_addMusicShareListComponent(Obj* self) {
    Obj* b = added(self, C_MUSIC_SHARE_LIST, "", -1);
    PropBag* p = dynamic_cast<PropBag*>(b);
    if (p && g_hh) {
        StrArray* names = new_strarray();
        for (Share* s : g_hh->shares) names->v.push_back(s->path);
        p->o["shares"] = names;
    }
    return b;
}
EXPORT Obj* CSharp_SCIWizardComponentBuilder_getEnumerator(Obj* self) {
    Builder* b = bld(self);
    if (!b) return nullptr;
    Enumer* e = new Enumer();
    for (Obj* o : b->list->items) e->add(o);
    return e;
}

// ---- a custom sub-wizard's defaults (a program's sub-wizard calls these for what it leaves) ----

EXPORT sbool CSharp_SCICustomSubWizard_canClientCancelWizard(Obj*) { return 1; }
EXPORT sbool CSharp_SCICustomSubWizard_canClientTransitionToNextState(Obj*) { return 1; }
EXPORT sbool CSharp_SCICustomSubWizard_canClientTransitionToPreviousState(Obj*) { return 1; }
EXPORT int CSharp_SCICustomSubWizard_getNextStateID(Obj*) { return const_int("SC_WIZSTATE_SUBWIZ_COMPLETE"); }
EXPORT Obj* CSharp_SCICustomSubWizard_getPropertyBag(Obj* self) {
    if (!self) return nullptr;
    Obj* b = self->ptrFields["bag"];
    if (!b) { b = new_propbag(); self->ptrFields["bag"] = b; }
    return give(b);
}
EXPORT wch* CSharp_SCICustomSubWizard_getRecommendedLabelForNextState(Obj*) { return ret_str("Next"); }
EXPORT wch* CSharp_SCICustomSubWizard_getRecommendedLabelForPreviousState(Obj*) { return ret_str("Back"); }
EXPORT sbool CSharp_SCICustomSubWizard_isStateDone(Obj*) { return 0; }
EXPORT void CSharp_SCICustomSubWizard_raiseEvent(Obj*, const wch*) {}

// ---- the sub calibrator (a sub's level and phase, set on the room) ----

struct SubCal : Obj {
    Device* dev;
    int phase = 0;
    bool playing = false;
    explicit SubCal(Device* d) : Obj("SCISubCalibrator"), dev(d) {}
};
Obj* new_sub_calibrator(Device* d) { return new SubCal(d); }
static SubCal* sc(Obj* o) { return dynamic_cast<SubCal*>(o); }
EXPORT void CSharp_SCISubCalibrator_play(Obj* self) {
    if (SubCal* s = sc(self)) { s->playing = true; fire(s, "SCISUBCALIBRATOR_ONSTATECHANGED_EVENT"); }
}
EXPORT void CSharp_SCISubCalibrator_stop(Obj* self) {
    if (SubCal* s = sc(self)) { s->playing = false; fire(s, "SCISUBCALIBRATOR_ONSTATECHANGED_EVENT"); }
}
EXPORT void CSharp_SCISubCalibrator_setSubLevelIndex(Obj* self, int i) {
    SubCal* s = sc(self);
    if (s && s->dev) s->dev->subGain = i < -15 ? -15 : i > 15 ? 15 : i;
}
EXPORT int CSharp_SCISubCalibrator_getPhase(Obj* self) { return sc(self) ? sc(self)->phase : 0; }

// ---- app reporting: views opened and interactions, counted ----

struct Reporting : Obj {
    std::map<int, int> opened;
    int interactions = 0;
    Reporting() : Obj("SCIAppReporting") {}
};
static Reporting* g_reporting = nullptr;
static int g_reportingMade = 0;
EXPORT Obj* CSharp_getAppReportingInstance() { return give(per_library(g_reporting, g_reportingMade)); }
static Reporting* rep(Obj* o) { return dynamic_cast<Reporting*>(o); }
EXPORT void CSharp_SCIAppReporting_viewOpen__SWIG_0(Obj* self, int view) { if (Reporting* r = rep(self)) r->opened[view]++; }
EXPORT void CSharp_SCIAppReporting_viewOpen__SWIG_1(Obj* self, int view, const wch*) { CSharp_SCIAppReporting_viewOpen__SWIG_0(self, view); }
EXPORT void CSharp_SCIAppReporting_viewClose__SWIG_0(Obj* self, int view) {
    if (Reporting* r = rep(self)) if (r->opened[view] > 0) r->opened[view]--;
}
EXPORT void CSharp_SCIAppReporting_interaction(Obj* self, int, int, int) { if (Reporting* r = rep(self)) r->interactions++; }
EXPORT sbool CSharp_SCIAppReporting_isAppReportingEnabled(Obj*) { return g_hh && g_hh->usageData; }

// ---- fixed SC URI categories: a room's settings page and its rows ----

// The members of SCFixedSCUriCategory in order (their values).
const char* fixed_uri_category_name(int category);

// A room's settings page is "sc:room:ID" (SC_SCURICATEGORY_Settings_Device); a row or page below
// it is that, "/" and the path of its categories' names, the last its own
// ("sc:room:ID/Settings_ZP_HTSetup/Settings_TV_Autoplay").
EXPORT sbool CSharp_SCLibMatchesFixedSCUriCategory(const wch* uri, int category) {
    std::string u = u8(uri);
    const char* name = fixed_uri_category_name(category);
    if (!name || u.compare(0, 8, "sc:room:") != 0) return 0;
    size_t slash = u.find_last_of('/');
    if (category == 0) return slash == std::string::npos;
    return slash != std::string::npos && u.substr(slash + 1) == name;
}
