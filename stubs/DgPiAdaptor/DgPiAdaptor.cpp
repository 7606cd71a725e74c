// DgPiAdaptor.cpp - a stand-in for the engine DgPiAdaptor.
//
// The real DgPiAdaptor is the native CAD kernel and renderer behind the ELBEZO control; it is not
// available and this file does not rebuild it. This is a plain stand-in that lets the project's
// C# code run (under Mono it is loaded as libDgPiAdaptor.so for "DgPiAdaptor.dll"). It keeps the
// values and lists it is given and answers what it holds. It draws nothing, picks nothing and
// computes no geometry.
//
// Build: g++ -std=c++17 -shared -fPIC -O1 -o libDgPiAdaptor.so DgPiAdaptor.cpp -lpthread
//
// Design, written from the C# callers in ELBEZO/src:
//  - An object (Obj) has the interface name it was made as, named properties, ordered lists and a
//    count of what holds it. A handle given to C# is a Ref {object, interface name, count}, one per
//    (object, interface); Query gives the same object's Ref for another interface. Pointers that
//    are not live Refs are never dereferenced as objects; a non-handle Ptr argument is a block
//    (a malloc'd array, copied whole using malloc_usable_size).
//  - Set/Attach/Enable/Show calls store their arguments under a property name; Get/Is calls
//    answer the newest entry whose leading arguments equal theirs (handles are moved first, so
//    Scene.Show(flag, entity) pairs with Scene.IsVisible(entity)).
//  - Models and entities keep child entities; arrays and lists keep items. The adaptor owns a
//    model and a view and calls the C# callbacks at their moments, after the lock is released.
//  - Every entry point is serialised by one mutex (proxies release on the finalizer thread).
//  - Returned strings are BSTRs (DgPi.cs marshals them so); returned blocks are fresh malloc'd
//    blocks the proxies free with Marshal.FreeCoTaskMem.
#include <malloc.h>
#include <algorithm>
#include <cctype>
#include <cmath>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <functional>
#include <map>
#include <mutex>
#include <string>
#include <type_traits>
#include <unordered_set>
#include <vector>

#pragma GCC visibility push(hidden)  // only the DgPi_ entry points are exported
using std::string;
using std::vector;
typedef const char* CS;
typedef void* PV;
typedef uint16_t* BS;  // BSTR: UTF-16 text preceded by a 32-bit byte length

struct Obj;
struct Ref;
static void hold(Obj* o);
static void drop(Obj* o);

struct P {  // counted pointer to an object
  Obj* p = nullptr;
  P() {}
  P(Obj* o) : p(o) { hold(p); }
  P(const P& x) : p(x.p) { hold(p); }
  P& operator=(P x) { std::swap(p, x.p); return *this; }
  ~P() { drop(p); }
  Obj* operator->() const { return p; }
  operator Obj*() const { return p; }
};

// A value item: k = 'I' integer, 'D' double, 'S' string, 'H' handle (object o, interface s),
// 'B' block (bytes b), 'W' a VARIANT block b holding a text, whose UTF-16 bytes are kept in s.
// A value (Val) is the list of items one call gave.
struct Item { char k = 'I'; long i = 0; double d = 0; string s; P o; vector<char> b; };
typedef vector<Item> Val;

// The callbacks, as DgPi.cs declares them (cdecl). VARIANT is the 64-bit COM layout (24 bytes,
// vt at offset 0, value at offset 8), passed by value.
struct Variant { uint16_t vt, r1, r2, r3; union { uint64_t u; double d; PV p; struct { PV a, b; } rec; } v; };
typedef void (*CurCb)(PV adaptor, PV entityArray);
typedef void (*SelCb)(PV adaptor, int itemType, PV list, PV entity, PV context);
typedef void (*IntIntCb)(PV adaptor, int type, int n0, int n1);
typedef void (*MiscCb)(PV adaptor, int type, Variant p0, Variant p1);
typedef void (*NotifyCb)(int eventId, int data);
enum { eCbOnContextMenu = 0, eCbOnViewTypeChanged = 1, eCbOnBackColorChanged = 2 };
enum { kExplorerSelection = 1, VT_UI8 = 21 };
enum { kEntityAdded = 1, kEntityRemoved = 2, kModelChanged = 3 };  // explorer notification ids

struct Ad {  // adaptor state
  CurCb cur = nullptr; SelCb sel = nullptr; IntIntCb ii = nullptr; MiscCb misc = nullptr;
  PV id = nullptr;                     // the adaptor pointer the callbacks were registered with
  bool overlay = false;                // overlay editor active (view type 2)
  long is[8] = {1, 0, 0, 1, 0, 0, 0, 0};  // answers of Is(EBool)
  P view;
};

struct Obj {
  string iface;                          // interface it was made as
  long n = 0;                            // holders: Refs, values, lists
  std::map<string, vector<Val>> props;   // property -> entries (arguments), newest last
  std::map<string, vector<Val>> lists;   // "kids": child entities; "items": array contents
  std::map<string, Ref*> refs;           // live handle per interface name
  Obj* owner = nullptr;                  // model or entity that holds this entity (weak)
  Obj* adaptor = nullptr;                // a view's adaptor (weak)
  Ad* ad = nullptr;                      // set on adaptors
  explicit Obj(string i) : iface(std::move(i)) {}
  ~Obj();
};
struct Ref { P o; string iface; long n = 1; };

static std::recursive_mutex mu;
static std::unordered_set<PV> live;                      // live handles
static thread_local vector<std::function<void()>> pend;  // callbacks to run after unlocking
static NotifyCb gNotify = nullptr;

static void hold(Obj* o) { if (o) ++o->n; }
static void drop(Obj* o) { if (o && --o->n == 0) delete o; }
static vector<Val>& kids(Obj* o) { return o->lists["kids"]; }
Obj::~Obj() {
  for (Val& v : kids(this)) if (!v.empty() && v[0].o && v[0].o->owner == this) v[0].o->owner = nullptr;
  if (ad) { if (ad->view) ad->view->adaptor = nullptr; delete ad; }
}

static Ref* ref(Obj* o, const string& iface) {  // a new reference to o under iface
  if (!o) return nullptr;
  Ref*& r = o->refs[iface];
  if (r) { ++r->n; return r; }
  r = new Ref{P(o), iface};
  live.insert(r);
  return r;
}
static long unref(Ref* r) {
  long n = --r->n;
  if (n <= 0) { live.erase(r); r->o->refs.erase(r->iface); delete r; }
  return n < 0 ? 0 : n;
}
static Ref* lr(PV p) { return p && live.count(p) ? (Ref*)p : nullptr; }

// ---- values
static Item iItem(long i) { Item x; x.i = i; return x; }
static Item dItem(double d) { Item x; x.k = 'D'; x.d = d; return x; }
static Item sItem(const string& s) { Item x; x.k = 'S'; x.s = s; return x; }
static Item hItem(Obj* o, const string& iface) { Item x; x.k = 'H'; x.o = P(o); x.s = iface; return x; }
static vector<char> blk(PV p) { return vector<char>((char*)p, (char*)p + malloc_usable_size(p)); }
static PV newBlk(const vector<char>& b) {  // fresh malloc'd block, zero-padded to >= 64 doubles
  char* p = (char*)calloc(1, std::max<size_t>(b.size(), 512));
  if (p && !b.empty()) memcpy(p, b.data(), b.size());
  return p;
}
static double num(const Item& x) {
  switch (x.k) {
    case 'I': return (double)x.i;
    case 'D': return x.d;
    case 'S': return atof(x.s.c_str());
    case 'H': return x.o.p ? 1 : 0;
    default: { double d = 0; if (x.b.size() >= 8) memcpy(&d, x.b.data(), 8); return d; }
  }
}
static bool eq(const Item& a, const Item& b) {
  if (a.k == 'H' || b.k == 'H') return a.k == b.k && a.o.p == b.o.p;
  if (a.k == 'S' || b.k == 'S') return a.k == b.k && a.s == b.s;
  if (a.k == 'B' || b.k == 'B') return a.k == b.k && a.b == b.b;
  return num(a) == num(b);
}
static vector<double> nums(const Val& v) {
  vector<double> r;
  for (const Item& x : v)
    if (x.k == 'B') for (size_t j = 0; j + 8 <= x.b.size(); j += 8) { double d; memcpy(&d, &x.b[j], 8); r.push_back(d); }
    else r.push_back(num(x));
  return r;
}
static bool same(const Val& a, const Val& b, double tol) {  // Find: same handle/text, or numbers within tol
  if (a.empty() || b.empty()) return false;
  if (strchr("HS", a[0].k) || strchr("HS", b[0].k)) return eq(a[0], b[0]);
  vector<double> x = nums(a), y = nums(b);
  size_t n = std::min(x.size(), y.size());
  for (size_t j = 0; j < n; j++) if (std::fabs(x[j] - y[j]) > tol) return false;
  return n > 0;
}
static vector<char> bytes(const Val& v) {  // a value as a serialised block
  if (v.size() == 1 && v[0].k == 'B') return v[0].b;
  bool ints = !v.empty();
  for (const Item& x : v) ints = ints && x.k == 'I';
  vector<char> r;
  for (const Item& x : v) {
    char t[8] = {0};
    if (ints) { int32_t i = (int32_t)x.i; memcpy(t, &i, 4); r.insert(r.end(), t, t + 4); continue; }
    if (x.k == 'B') { r.insert(r.end(), x.b.begin(), x.b.end()); continue; }
    if (x.k == 'S') { r.insert(r.end(), x.s.begin(), x.s.end()); r.push_back(0); continue; }
    if (x.k == 'I') memcpy(t, &x.i, 8);
    if (x.k == 'D') memcpy(t, &x.d, 8);
    r.insert(r.end(), t, t + 8);
  }
  return r;
}

// A VARIANT holding a text (vt 8) points at the caller's BSTR, which the caller frees after the
// call: the text is copied out, and each answer is the VARIANT with a BSTR of its own.
static Item variantItem(const vector<char>& b) {
  Item x; x.k = 'W'; x.b = b;
  const char* t; memcpy(&t, b.data() + 8, sizeof t);
  if (t) x.s.assign(t, *(const uint32_t*)(t - 4));
  return x;
}
static PV variantText(const Item& x) {
  char* p = (char*)newBlk(x.b);
  uint32_t* t = (uint32_t*)calloc(1, 4 + x.s.size() + 2);
  if (!p || !t) return p;
  *t = (uint32_t)x.s.size();
  memcpy(t + 1, x.s.data(), x.s.size());
  PV bs = t + 1;
  memcpy(p + 8, &bs, sizeof bs);
  return p;
}

struct Res { long i = 0; double d = 0; string s; bool nul = false; PV p = nullptr; };
static Res out(const Val& v, char rt) {  // answer a held value as the caller's return type
  Res r;
  if (v.empty()) { if (rt == 'P') r.p = newBlk({}); return r; }
  const Item& x = v[0];
  if (rt == 'I') {
    if (x.k == 'I') r.i = x.i;
    else if (x.k == 'B') { int32_t i = 0; if (x.b.size() >= 4) memcpy(&i, x.b.data(), 4); r.i = i; }
    else r.i = (long)num(x);
  } else if (rt == 'D') r.d = num(x);
  else if (rt == 'S') {
    if (x.k == 'S') r.s = x.s;
    else if (x.k == 'I') r.s = std::to_string(x.i);
    else if (x.k == 'D') { char t[32]; snprintf(t, sizeof t, "%.17g", x.d); r.s = t; }
  } else if (rt == 'P') r.p = x.k == 'H' ? (PV)ref(x.o, x.s) : x.k == 'W' ? variantText(x) : newBlk(bytes(v));
  return r;
}
static BS bstr(const string& s) {  // UTF-8 in, BSTR out (malloc'd: the runtime frees it)
  std::u16string w;
  for (size_t i = 0; i < s.size();) {
    unsigned char c = s[i];
    uint32_t u = c; size_t n = c < 0x80 ? 1 : (c >> 5) == 6 ? 2 : (c >> 4) == 14 ? 3 : (c >> 3) == 30 ? 4 : 1;
    if (n > 1 && i + n <= s.size()) { u = c & (0x7f >> n); for (size_t j = 1; j < n; j++) u = (u << 6) | (s[i + j] & 63); }
    else n = 1;
    i += n;
    if (u >= 0x10000) { u -= 0x10000; w.push_back(0xD800 + (u >> 10)); w.push_back(0xDC00 + (u & 1023)); }
    else w.push_back((char16_t)u);
  }
  uint32_t* p = (uint32_t*)malloc(4 + (w.size() + 1) * 2);
  if (!p) return nullptr;
  *p = (uint32_t)(w.size() * 2);
  memcpy(p + 1, w.data(), w.size() * 2);
  ((uint16_t*)(p + 1))[w.size()] = 0;
  return (BS)(p + 1);
}

// ---- properties
static Val* getp(Obj* o, const string& name) {
  auto it = o->props.find(name);
  return it == o->props.end() || it->second.empty() ? nullptr : &it->second.back();
}
static void setp(Obj* o, const string& name, Val v) { auto& e = o->props[name]; e.clear(); e.push_back(std::move(v)); }
static string gets(Obj* o, const string& name) { Val* v = getp(o, name); return v && !v->empty() && (*v)[0].k == 'S' ? (*v)[0].s : ""; }
static Obj* geto(Obj* o, const string& name) { Val* v = getp(o, name); return v && !v->empty() && (*v)[0].k == 'H' ? (*v)[0].o.p : nullptr; }
static void store(Obj* o, const string& name, Val v) {
  // An entry that starts with an integer, text or handle and has more items is keyed by that
  // first item and replaces the entry with the same key; any other entry replaces them all.
  auto& es = o->props[name];
  bool keyed = v.size() > 1 && strchr("ISH", v[0].k);
  for (size_t j = es.size(); j-- > 0;)
    if (!keyed || (!es[j].empty() && eq(es[j][0], v[0]))) es.erase(es.begin() + j);
  es.push_back(std::move(v));
}
static Val* find(Obj* o, const string& name, const Val& key) {  // newest entry starting with key
  auto it = o->props.find(name);
  if (it == o->props.end()) return nullptr;
  for (size_t j = it->second.size(); j-- > 0;) {
    Val& e = it->second[j];
    bool ok = e.size() >= key.size();
    for (size_t q = 0; ok && q < key.size(); q++) ok = eq(e[q], key[q]);
    if (ok) return &e;
  }
  return nullptr;
}
static string noDigits(string s) { while (!s.empty() && isdigit((unsigned char)s.back())) s.pop_back(); return s; }
static bool pre(const string& m, const char* p, string& rest) {
  size_t n = strlen(p);
  if (m.compare(0, n, p) != 0) return false;
  rest = m.substr(n);
  return true;
}
// 1 = setter, 2 = getter; p is the property: SetX/AttachX/GetX -> X, EnableX/IsEnabledX/IsXEnabled
// -> EnabledX, ShowX/IsVisibleX/IsXVisible -> VisibleX, IsX -> X; overload digits dropped.
static int classify(const string& m, string& p) {
  string x; int kind = 0;
  if (pre(m, "Set", x) || pre(m, "Attach", x)) { p = x; kind = 1; }
  else if (pre(m, "Enable", x)) { p = "Enabled" + x; kind = 1; }
  else if (pre(m, "Show", x)) { p = "Visible" + x; kind = 1; }
  else if (pre(m, "Get", x)) { p = x; kind = 2; }
  else if (pre(m, "Is", x)) {
    p = x; kind = 2;
    for (string w : {"Visible", "Enabled"})
      if (x.size() > w.size() && x.compare(x.size() - w.size(), w.size(), w) == 0) p = w + x.substr(0, x.size() - w.size());
  }
  p = noDigits(p);
  return kind;
}
static string objType(const string& p) {  // interface a never-set object getter makes
  static const std::map<string, string> t = {
      {"Appearance", "IAppearance_DG"}, {"Scene", "IScene_DG"}, {"Geometry", "IGeometry_DG"},
      {"Context", "IContext_DG"}, {"Lighting", "ILighting_DG"}, {"Model", "IModel_DG"}, {"View", "IView_DG"},
      {"Location", "IFrame_DG"}, {"LocalFrame", "IFrame_DG"}, {"LocationDetached", "IFrame_DG"},
      {"EyeFrame", "IFrame_DG"}, {"Frame", "IFrame_DG"}, {"ExtendedProperties", "IDictionary_DG"},
      {"CoreContext", "IDictionary_DG"}, {"UserDefinedProperties", "IDictionary_DG"},
      {"CurrentItemSet", "ISelection_DG"}, {"Generator", "IObjectGenerator_DG"}, {"Font", "IFont_DG"},
      {"Material", "IMaterial_DG"}, {"Texture", "ITexture_DG"}};
  auto it = t.find(p);
  return it == t.end() ? "" : it->second;
}

// ---- calls
struct A { char t; long i = 0; double d = 0; CS s = nullptr; PV p = nullptr; };
struct Call { string cls, m; Ref* self = nullptr; Obj* o = nullptr; vector<A> a; char rt = 'V'; };
static Item item(const A& a) {
  Item x;
  if (a.t == 'I') x.i = a.i;
  else if (a.t == 'D') x = dItem(a.d);
  else if (a.t == 'S') x = sItem(a.s ? a.s : "");
  else if (Ref* r = lr(a.p)) x = hItem(r->o, r->iface);
  else if (a.p) { x.k = 'B'; x.b = blk(a.p); }
  else x.k = 'H';  // a zero pointer: no object
  return x;
}
static Val vals(const Call& k, size_t from, bool handlesFirst = false) {
  Val v;
  for (size_t j = from; j < k.a.size(); j++) v.push_back(item(k.a[j]));
  if (handlesFirst && !(k.a.size() > from + 1 && k.a[from].t == 'S'))  // a leading name stays the key
    std::stable_partition(v.begin(), v.end(), [](const Item& x) { return x.k == 'H'; });
  return v;
}
static Ref* firstRef(const Call& k, size_t skip = 0) {
  for (const A& a : k.a) if (a.t == 'P' && lr(a.p) && skip-- == 0) return lr(a.p);
  return nullptr;
}
static long firstInt(const Call& k, long def) { for (const A& a : k.a) if (a.t == 'I') return a.i; return def; }
static string firstStr(const Call& k) { for (const A& a : k.a) if (a.t == 'S' && a.s) return a.s; return ""; }
static bool starts(const string& s, const char* p) { return s.compare(0, strlen(p), p) == 0; }

static Obj* mkEntity(const string& type) {  // a new entity, with a geometry of that type
  Obj* e = new Obj("IEntity_DG");
  if (!type.empty()) {
    Obj* g = new Obj("IGeometry_DG");
    setp(g, "GeometryType", {sItem(type)});
    setp(e, "Geometry", {hItem(g, "IGeometry_DG")});
  }
  return e;
}
static Obj* mk(const string& iface) {
  if (iface == "IEntity_DG") return mkEntity("");
  Obj* o = new Obj(iface);
  if (iface == "DgPiAdaptor") {  // the adaptor owns one model and one view
    Obj* model = new Obj("IModel_DG");
    Obj* view = new Obj("IView_DG");
    o->ad = new Ad;
    o->ad->view = P(view);
    view->adaptor = o;
    setp(o, "Model", {hItem(model, "IModel_DG")});
    setp(o, "View", {hItem(view, "IView_DG")});
    setp(view, "Model", {hItem(model, "IModel_DG")});
  }
  return o;
}
static string gtype(Obj* e) {
  Obj* g = geto(e, "Geometry");
  return g ? gets(g, "GeometryType") : gets(e, "GeometryType");
}
static Obj* clone(Obj* s, int depth = 0) {  // copies values; geometry, appearance and children are copied too
  Obj* c = new Obj(s->iface);
  c->props = s->props;
  c->lists = s->lists;
  if (depth > 32) return c;
  for (const char* own : {"Geometry", "Appearance"})
    if (Val* v = getp(c, own)) if (!v->empty() && (*v)[0].o) (*v)[0].o = P(clone((*v)[0].o, depth + 1));
  for (Val& v : kids(c))
    if (!v.empty() && v[0].o) { v[0].o = P(clone(v[0].o, depth + 1)); v[0].o->owner = c; }
  return c;
}

// ---- callbacks (queued; run on the calling thread once the lock is released)
static void flush() {
  while (!pend.empty()) {
    auto v = std::move(pend);
    pend.clear();
    for (auto& f : v) f();
  }
}
static void notify(int ev, Obj* c) {
  if (NotifyCb f = gNotify) { int n = c ? (int)kids(c).size() : 0; pend.push_back([=] { f(ev, n); }); }
}
static void fireII(Obj* a, int type, int n0, int n1) {
  if (IntIntCb f = a->ad->ii) { PV id = a->ad->id; pend.push_back([=] { f(id, type, n0, n1); }); }
}
static Ref* itemsOf(const vector<Val>& src, const char* iface) {  // a new array/list object holding src
  Obj* x = new Obj(iface);
  x->lists["items"] = src;
  return ref(x, iface);
}

// ---- model and entity children
static vector<Obj*> objs(const vector<Val>& l) {
  vector<Obj*> r;
  for (const Val& v : l) if (!v.empty() && v[0].k == 'H' && v[0].o) r.push_back(v[0].o);
  return r;
}
static Obj* at(vector<Val>& l, long i) { return i >= 0 && i < (long)l.size() && !l[i].empty() ? l[i][0].o.p : nullptr; }
static long indexOf(vector<Val>& l, Obj* e) { for (size_t i = 0; i < l.size(); i++) if (at(l, i) == e) return i; return -1; }
static bool under(Obj* e, Obj* c) { for (int d = 0; e && d < 256; d++, e = e->owner) if (e == c) return true; return false; }
static bool addKid(Obj* c, Obj* e, long pos = -1) {
  if (!e || under(c, e)) return false;  // never a child of itself or of its own descendant
  auto& l = kids(c);
  if (pos < 0 || pos > (long)l.size()) pos = l.size();
  l.insert(l.begin() + pos, Val{hItem(e, "IEntity_DG")});
  e->owner = c;
  return true;
}
static bool unKid(Obj* c, Obj* e) {
  auto& l = kids(c);
  long i = indexOf(l, e);
  if (i < 0) return false;
  if (e->owner == c) e->owner = nullptr;
  l.erase(l.begin() + i);
  return true;
}
static bool detach(Obj* e) { return e && e->owner && unKid(e->owner, e); }
static void clearKids(Obj* c) {
  for (Obj* e : objs(kids(c))) if (e->owner == c) e->owner = nullptr;
  kids(c).clear();
}
static void flat(Obj* c, vector<Obj*>& r, int depth = 0) {
  if (depth < 64) for (Obj* e : objs(kids(c))) { r.push_back(e); flat(e, r, depth + 1); }
}
static Ref* entityArray(const vector<Obj*>& es) {
  vector<Val> l;
  for (Obj* e : es) l.push_back({hItem(e, "IEntity_DG")});
  return itemsOf(l, "IEntityArray_DG");
}
static string clean(string s) { for (char& c : s) if (c == '\t' || c == '\n' || c == '\r') c = ' '; return s; }
static bool saveModel(Obj* model, const string& path) {  // a line per entity: name TAB geometry type
  if (!model || path.empty()) return false;
  FILE* f = fopen(path.c_str(), "w");
  if (!f) return false;
  for (Obj* e : objs(kids(model))) fprintf(f, "%s\t%s\n", clean(gets(e, "Name")).c_str(), clean(gtype(e)).c_str());
  return fclose(f) == 0;
}
static bool loadModel(Obj* model, const string& path) {
  std::ifstream f(path);
  if (!model || !f) return false;
  vector<std::pair<string, string>> rows;
  for (string line; std::getline(f, line);) {
    if (!line.empty() && line.back() == '\r') line.pop_back();
    size_t t = line.find('\t');
    if (t != string::npos) rows.push_back({line.substr(0, t), line.substr(t + 1)});
  }
  clearKids(model);
  for (auto& row : rows) {
    Obj* e = mkEntity(row.second);
    setp(e, "Name", {sItem(row.first)});
    addKid(model, e);
  }
  return true;
}
static Obj* byPath(Obj* c, const string& path) {  // "name/name/..." below c
  size_t s = path.find('/');
  string head = path.substr(0, s);
  for (Obj* e : objs(kids(c)))
    if (gets(e, "Name") == head) return s == string::npos ? e : byPath(e, path.substr(s + 1));
  return nullptr;
}

static bool containerOp(Call& k, Res& r) {  // IModel_DG and IEntity_DG
  Obj* o = k.o; const string& m = k.m;
  auto& l = kids(o);
  Ref* h = firstRef(k);
  Obj* e = h ? h->o.p : nullptr;
  long i0 = firstInt(k, -1);
  if (m == "AddEntity" || m == "AddChild" || m == "InsertEntity") {
    if (addKid(o, e, m[0] == 'I' ? i0 : -1)) notify(kEntityAdded, o);
  } else if (m == "Add") {
    if (h) { long pos = i0; for (Obj* x : objs(h->o->lists["items"])) if (addKid(o, x, pos) && pos >= 0) pos++; notify(kEntityAdded, o); }
  } else if (m == "AddNewEntity" || m == "AddNewEntity1" || m == "AddNewChild" || m == "AddNewChild1") {
    Obj* x = mkEntity(firstStr(k));
    addKid(o, x);
    r.p = ref(x, "IEntity_DG");
    notify(kEntityAdded, o);
  } else if (m == "GetEntityCount" || m == "GetChildCount") r.i = l.size();
  else if (m == "GetEntityAt" || m == "GetChildAt") r.p = ref(at(l, i0), "IEntity_DG");
  else if (m == "GetLastEntity" || m == "GetLastChild") r.p = ref(at(l, (long)l.size() - 1), "IEntity_DG");
  else if (m == "GetEntity" && k.rt == 'P') r.p = ref(byPath(o, firstStr(k)), "IEntity_DG");
  else if (m == "GetEntityPath") {
    for (Obj* x = e; x && x != o && under(e, o); x = x->owner) r.s = gets(x, "Name") + (r.s.empty() ? "" : "/" + r.s);
  } else if (m == "RemoveAt") {
    if (Obj* x = at(l, i0)) { unKid(o, x); notify(kEntityRemoved, o); }
  } else if (m == "RemoveEntity" || m == "Subtract") {  // Subtract(keep, entity, view): no geometry: just removes it
    r.i = m == "Subtract" ? (detach(e), 1) : (unKid(o, e) || (e && under(e, o) && detach(e)));
    if (r.i) notify(kEntityRemoved, o);
  } else if (m == "RemoveEntities") {
    if (h) for (Obj* x : objs(h->o->lists["items"])) if (!unKid(o, x) && under(x, o)) detach(x);
    notify(kEntityRemoved, o);
  } else if (m == "RemoveEntities1") {
    string t = firstStr(k);
    for (Obj* x : objs(l)) if (gtype(x) == t && unKid(o, x)) r.i++;
    notify(kEntityRemoved, o);
  } else if (m == "RemoveAll") { clearKids(o); notify(kEntityRemoved, o); }
  else if (m == "Find" || m == "FindChild" || (m == "FindEntity" && k.rt == 'I')) {
    Obj* x = e;  // FindEntity(e, true) also finds a descendant, by its top-level ancestor
    while (m == "FindEntity" && i0 > 0 && x && x->owner != o) x = x->owner;
    r.i = x ? indexOf(l, x) : -1;
  } else if (m == "SwapEntities") {  // swaps i and i+1
    if (i0 >= 0 && i0 + 1 < (long)l.size()) { std::swap(l[i0], l[i0 + 1]); notify(kModelChanged, o); }
  } else if (m == "GetEntityArray" || m == "GetChildArray") {
    vector<Obj*> es;
    if (i0 > 0) flat(o, es); else es = objs(l);
    r.p = entityArray(es);
  } else if (m == "Detach") {  // back to the top level
    if (e && e->owner && e->owner != o) { P keep(e); detach(e); r.i = addKid(o, e); notify(kModelChanged, o); }
  } else if (m == "Join") {  // Join(a, b): a is joined to b, as b's child
    Ref* hb = firstRef(k, 1);
    if (e && hb && hb->o.p != e && !under(hb->o, e)) { P keep(e); detach(e); r.i = addKid(hb->o, e); notify(kModelChanged, o); }
  } else if (m == "Replicate") {
    if (e) { r.i = addKid(o, clone(e)); notify(kEntityAdded, o); }
  } else if (m == "GetParent") {
    Obj* p = o->owner;
    r.p = p && starts(p->iface, "IEntity") ? ref(p, "IEntity_DG") : nullptr;
  } else if ((m == "Save" || m == "SaveEx") && k.rt == 'I') r.i = saveModel(o, firstStr(k));
  else if ((m == "Load" || m == "LoadEx") && k.rt == 'I') { r.i = loadModel(o, firstStr(k)); notify(kModelChanged, o); }
  else return false;
  return true;
}

static Res getv(Obj* o, const string& p, Val key, const Call& k);
static Obj* frameOf(Obj* e) { Obj* f = geto(e, "Location"); return f ? f : e; }  // an entity is its own frame until one is set
static bool entityOp(Call& k, Res& r) {  // IEntity_DG: geometry, local frame, name
  Obj* o = k.o; const string& m = k.m;
  if (m == "GetGeometryType") r.s = gtype(o);
  else if (m == "SetGeometryType" || m == "SetGeometryTypeEx") {
    Obj* g = new Obj("IGeometry_DG");
    setp(g, "GeometryType", {sItem(firstStr(k))});
    setp(o, "Geometry", {hItem(g, "IGeometry_DG")});
    r.p = ref(g, "IGeometry_DG");
  } else if ((m == "GetLocation" || m == "GetLocalFrame") && !getp(o, "Location"))
    r.p = ref(o, "IFrame_DG");  // an entity is its own local frame (also as Query(IFrame_DG))
  else if (m == "GetLocalFrameOrigin") {
    r = getv(frameOf(o), "Origin", {}, k);
  } else if (m == "SetName") {
    store(o, "Name", vals(k, 0));
    if (o->owner) notify(kModelChanged, o->owner);
  } else return false;
  return true;
}

static void setBack(Obj* a, long c, bool toView) {  // the adaptor's background colour (COLORREF)
  Val* v = getp(a, "BackColor");
  long old = v ? out(*v, 'I').i : 0;
  setp(a, "BackColor", {iItem(c)});
  if (toView && a->ad->view)
    setp(a->ad->view, "BackColor", {dItem((c & 255) / 255.0), dItem(((c >> 8) & 255) / 255.0), dItem(((c >> 16) & 255) / 255.0), dItem(1)});
  if (old != c) fireII(a, eCbOnBackColorChanged, (int)c, 0);
}
static Obj* modelOf(Obj* a) { return geto(a, "Model"); }
static bool adaptorOp(Call& k, Res& r) {  // what DgPiAdaptorNet asks
  Obj* o = k.o; Ad* d = o->ad; const string& m = k.m;
  long i0 = firstInt(k, 0);
  string p;  // commands and input (no Set/Get/Is partner) are kept in order: GetReceived -> "OnChar 115 1 0;..."
  if (!classify(m, p)) { string s = gets(o, "Received") + m; for (A& x : k.a) if (x.t == 'I') s += " " + std::to_string(x.i); setp(o, "Received", {sItem(s + ";")}); }
  if (m == "AttachModel") {
    Ref* h = firstRef(k);
    Val v{hItem(h ? h->o.p : nullptr, "IModel_DG")};
    setp(o, "Model", v);
    if (d->view) setp(d->view, "Model", v);
    notify(kModelChanged, h ? h->o.p : nullptr);
  } else if (m == "SetBackColor") setBack(o, i0, true);
  else if (m == "Is") {  // a test may put the engine in a state by SetIs(question, answer)
    Val* v = find(o, "Is", {iItem(i0)});
    r.i = v && v->size() > 1 ? (*v)[1].i : i0 == 4 ? d->overlay : i0 == 3 ? 1 : d->is[i0 & 7];  // idle, selection empty
  }
  else if (m == "GetViewType") r.i = d->overlay ? 2 : 3;
  else if (m == "OnOverlay") {
    if (!d->overlay) { d->overlay = true; fireII(o, eCbOnViewTypeChanged, 2, 0); }
  } else if (m == "OnCommand") {
    if (i0 == 3305 && d->overlay) { d->overlay = false; fireII(o, eCbOnViewTypeChanged, 3, 0); }
  } else if (m == "OnUpdateCommand")
    r.i = i0 == 3305 || i0 == 3307 || i0 == 3308 || i0 == 3309 || i0 == 3313;
  else if (m == "OnRMouseDown" && k.a.size() == 3) fireII(o, eCbOnContextMenu, (int)k.a[1].i, (int)k.a[2].i);
  else if (m == "OnLMouseDown") {  // selects the view's current entity: there is nothing to pick
    if (SelCb f = d->sel) {
      vector<Val>& cur = d->view->lists["current"];
      PV id = d->id;
      Ref* list = itemsOf(cur, "IList_DG");
      Ref* e = ref(at(cur, (long)cur.size() - 1), "IEntity_DG");
      pend.push_back([=] { f(id, 0, list, e, nullptr); });
    }
  } else if (m == "OnNormals") d->is[1] ^= 1;
  else if (m == "OnPerspective") d->is[5] ^= 1;
  else if (m == "OnMeasurementStyleTransient") d->is[2] = 1;
  else if (m == "OnMeasurementStylePersistent") d->is[2] = 0;
  else if (m == "SaveAs") {
    string path = firstStr(k);
    r.i = saveModel(modelOf(o), path);
    if (r.i) setp(o, "ModelPath", {sItem(path)});
  } else if (m == "Save") r.i = saveModel(modelOf(o), gets(o, "ModelPath"));
  else if (m == "SetModelPath") {
    string path = firstStr(k);
    setp(o, "ModelPath", {sItem(path)});
    if (std::ifstream(path) && loadModel(modelOf(o), path)) notify(kModelChanged, modelOf(o));
  } else return false;
  return true;
}

static bool viewOp(Call& k, Res& r) {  // IView_DG: current entities, selection, colour
  Obj* o = k.o; const string& m = k.m; Obj* a = o->adaptor;
  vector<Val>& cur = o->lists["current"];
  Ref* h = firstRef(k);
  if (m == "SetCurrent" && h) {
    long i = indexOf(cur, h->o), on = firstInt(k, 1);
    if (on && i < 0) cur.push_back({hItem(h->o, "IEntity_DG")});
    else if (!on && i >= 0) cur.erase(cur.begin() + i);
    else return true;
    if (a && a->ad->cur) { CurCb f = a->ad->cur; PV id = a->ad->id; Ref* arr = itemsOf(cur, "IEntityArray_DG"); pend.push_back([=] { f(id, arr); }); }
  } else if (m == "IsCurrent") r.i = h && indexOf(cur, h->o) >= 0;
  else if (m == "GetCurrentEntity") r.p = ref(at(cur, (long)cur.size() - 1), "IEntity_DG");
  else if (m == "GetContextBoolParam") {  // the view context's Bool entry (IContext_DG.SetBool)
    Obj* c = geto(o, "Context");
    Val* v = c ? find(c, "Bool", {iItem(firstInt(k, 0))}) : nullptr;
    r.i = v && v->size() > 1 && num((*v)[1]) != 0;
  } else if (m == "GoTo" && h) {  // the eye moves to the entity's local frame origin
    Val* org = getp(frameOf(h->o), "Origin");
    Obj* eye = geto(o, "EyeFrame");
    if (!eye) setp(o, "EyeFrame", {hItem(eye = mk("IFrame_DG"), "IFrame_DG")});
    setp(eye, "Origin", org ? *org : Val{dItem(0), dItem(0), dItem(0)});
  }
  else if (m == "OnNotifySelectionChanged") {  // the Explorer's selection, as an IList_DG
    if (a && a->ad->misc) {
      MiscCb f = a->ad->misc; PV id = a->ad->id;
      Ref* list = itemsOf(h ? h->o->lists["items"] : vector<Val>(), "IList_DG");
      pend.push_back([=] { Variant v0{}, v1{}; v0.vt = VT_UI8; v0.v.p = list; f(id, kExplorerSelection, v0, v1); });
    }
  } else if (m == "SetBackColor" && k.a.size() >= 3) {
    store(o, "BackColor", vals(k, 0));
    auto c = [&](int j) { return (long)std::lround(std::min(1.0, std::max(0.0, k.a[j].d)) * 255); };
    if (a) setBack(a, c(0) | c(1) << 8 | c(2) << 16, false);
  } else return false;
  return true;
}

static bool arrayOp(Call& k, Res& r) {  // IArray*_DG, IPointArray_DG, IEntityArray_DG, IList_DG ...
  Obj* o = k.o; string m = noDigits(k.m);
  vector<Val>& l = o->lists["items"];
  bool list = k.cls == "IList_DG";  // IList_DG positions are 1-based, 0 ends
  long n = l.size(), i0 = firstInt(k, 0), idx = list ? i0 - 1 : i0;
  size_t valFrom = !k.a.empty() && k.a[0].t == 'I' ? 1 : 0;
  Ref* h = firstRef(k);
  if (m == "GetCount" || m == "Count" || m == "GetSize") r.i = n;
  else if (m == "IsEmpty") r.i = n == 0;
  else if (m == "SetCount" || m == "SetSize") l.resize(std::max(0L, i0));
  else if (m == "Add" || m == "AddTail") { l.push_back(vals(k, 0)); r.i = l.size(); }
  else if (m == "AddHead") { l.insert(l.begin(), vals(k, 0)); r.i = 1; }
  else if (m == "AddNew") { Obj* e = mkEntity(""); l.push_back({hItem(e, "IEntity_DG")}); r.p = ref(e, "IEntity_DG"); }
  else if (m == "InsertAt") l.insert(l.begin() + std::min(std::max(0L, idx), n), vals(k, 1));
  else if (m == "InsertBefore" || m == "InsertAfter") {
    long p = m == "InsertBefore" ? (i0 > 0 ? i0 - 1 : 0) : (i0 > 0 ? i0 : n);
    p = std::min(p, n);
    l.insert(l.begin() + p, vals(k, 1));
    r.i = p + 1;
  } else if (m == "SetAt" || m == "SetPoint") {
    if (idx >= 0 && idx < 1000000) { if (idx >= n) l.resize(idx + 1); l[idx] = vals(k, valFrom); }
  } else if (m == "GetAt" || m == "GetPoint") {
    if (idx >= 0 && idx < n) r = out(l[idx], k.rt);
  } else if (m == "GetHead" || m == "GetTail") {
    if (n) r = out(l[m == "GetHead" ? 0 : n - 1], k.rt);
  } else if (m == "GetHeadPosition") r.i = n ? 1 : 0;
  else if (m == "GetTailPosition") r.i = n;
  else if (m == "GetNext" || m == "GetPrev") {  // position in a one-UInt64 block, moved in place
    PV b = !k.a.empty() && k.a[0].t == 'P' && !lr(k.a[0].p) ? k.a[0].p : nullptr;
    if (b && malloc_usable_size(b) >= 8) {
      uint64_t p;
      memcpy(&p, b, 8);
      if (p >= 1 && p <= (uint64_t)n) { r = out(l[p - 1], k.rt); p = m == "GetNext" ? (p < (uint64_t)n ? p + 1 : 0) : p - 1; }
      else p = 0;
      memcpy(b, &p, 8);
    }
  } else if (m == "RemoveAt") { if (idx >= 0 && idx < n) l.erase(l.begin() + idx); }
  else if (m == "RemoveAll" || m == "Clear") l.clear();
  else if (m == "Find" || m == "FindPoint") {
    bool tol = k.m == "FindPoint1" && !k.a.empty() && k.a[0].t == 'D';
    Val v = vals(k, tol ? 1 : 0);
    r.i = -1;
    for (long j = 0; j < n && r.i < 0; j++) if (same(l[j], v, tol ? k.a[0].d : 0)) r.i = j;
  } else if (m == "Copy" || m == "Append" || m == "InsertArrayAt") {
    if (h) {
      vector<Val> src = h->o->lists["items"];
      if (m == "Copy") l = src;
      else l.insert(m == "Append" ? l.end() : l.begin() + std::min(std::max(0L, idx), n), src.begin(), src.end());
    }
  } else if (m == "RemoveEntity" || m == "RemoveEntities") {
    vector<Obj*> gone = m == "RemoveEntity" ? vector<Obj*>{h ? h->o.p : nullptr} : h ? objs(h->o->lists["items"]) : vector<Obj*>();
    for (Obj* e : gone) { long j = indexOf(l, e); if (j >= 0) { l.erase(l.begin() + j); r.i = 1; } }
  } else if (m == "GetFlatDescendantArray") {
    vector<Obj*> es;
    for (Obj* e : objs(l)) { if (i0) es.push_back(e); flat(e, es); }
    r.p = entityArray(es);
  } else return false;
  return true;
}

static bool shapeOp(Call& k, Res& r) {  // IStdShape_DG: a new entity whose geometry names the shape
  static const std::map<string, vector<string>> names = {
      {"Box", {"Width", "Height", "Length"}}, {"Cylinder", {"BaseRadius", "TopRadius", "Height"}},
      {"Disk", {"InnerRadius", "OuterRadius"}}, {"Sphere", {"Radius"}}, {"Torus", {"Radius", "RadiusTube"}},
      {"Circle", {"Radius"}}, {"Arc", {"Radius", "Angle"}}, {"Ellipse", {"MajorRadius", "MinorRadius"}},
      {"Rectangle", {"Width", "Height"}}, {"Line", {"Origin", "EndPoint"}}, {"LineInf", {"Ray", "Origin", "Direction"}},
      {"Triangle", {"PointA", "PointB", "PointC"}}, {"Polygon", {"PointA", "PointB", "PointC", "PointD"}}};
  string type = noDigits(k.m), base = starts(type, "SOR") ? type.substr(3) : type;
  Obj* e = mkEntity(type);
  Obj* g = geto(e, "Geometry");
  auto it = names.find(base);
  for (size_t j = 0; j < k.a.size(); j++) {
    Item x = item(k.a[j]);
    if (x.k == 'H' && x.s == "IModel_DG") continue;  // Polygon1(points, model): the caller adds it
    string p = x.k == 'H' ? "Points"
             : it != names.end() && j < it->second.size() ? it->second[j] : "Param" + std::to_string(j);
    store(g, p, {x});
  }
  r.p = ref(e, "IEntity_DG");
  return true;
}

static Res getv(Obj* o, const string& p, Val key, const Call& k) {  // the generic getter
  Res r;
  // A Voi getter hands a block to fill: GetBackColor(block), GetColor(param, block).
  const A* last = k.a.empty() ? nullptr : &k.a.back();
  PV outb = k.rt == 'V' && last && last->t == 'P' && last->p && !lr(last->p) ? last->p : nullptr;
  if (outb && !key.empty() && key.back().k == 'B') key.pop_back();
  if (Val* e = find(o, p, key)) {
    Val v(e->begin() + key.size(), e->end());
    if (!outb) return out(v, k.rt);
    vector<char> b = bytes(v);
    memcpy(outb, b.data(), std::min(b.size(), malloc_usable_size(outb)));
  } else if (k.rt == 'P') {  // never set: an object the name says, or a zeroed block
    string t = objType(p);
    if (t.empty()) r.p = newBlk({});
    else {
      Obj* x = mk(t);
      key.push_back(hItem(x, t));
      store(o, p, key);
      r.p = ref(x, t);
    }
  } else if (k.rt == 'D' && p == "ModelUnitSize") r.d = 1.0;
  return r;
}

static Res go(Call& k) {
  Res r;
  const string& m = k.m;
  Obj* o = k.o;
  if (!o) {  // no live instance: only Create("DgPiAdaptor" or an interface name) means something
    if (m == "Create" && k.a.size() == 1 && k.a[0].t == 'S' && k.a[0].s && *k.a[0].s) r.p = ref(mk(k.a[0].s), k.a[0].s);
    if (m == "Is3DBuggerOn") r.i = getenv("DGPI_3DBUGGER") != nullptr;  // the engine's debug switch
    r.nul = true;
    return r;
  }
  if (m == "GetInterfaceName") {
    Ref* h = k.a.empty() ? k.self : firstRef(k);
    if (h) r.s = h->iface; else r.nul = true;
    return r;
  }
  if (m == "GetReferenceCount" || m == "AddRefUnsafe" || m == "ReleaseUnsafe") {
    if (Ref* h = firstRef(k)) r.i = m[0] == 'G' ? h->n : m[0] == 'A' ? ++h->n : unref(h);
    return r;
  }
  if (m == "IsEqualTo") { Ref* h = firstRef(k); r.i = h && h->o.p == o; return r; }
  const string& c = k.cls;
  bool array = c.find("Array") != string::npos || c == "IList_DG";
  if (o->ad && adaptorOp(k, r)) return r;
  if (c == "IView_DG" && viewOp(k, r)) return r;
  if (c == "IStdShape_DG" && k.rt == 'P' && shapeOp(k, r)) return r;
  if (c == "IObjectGenerator_DG" && starts(m, "Create") && k.rt == 'P') {  // Create(type[, param])
    string t = firstStr(k);
    Obj* x = mk(t.empty() ? "IObject_DG" : t);
    if (Ref* h = firstRef(k)) setp(x, "Param", {hItem(h->o, h->iface)});
    r.p = ref(x, x->iface);
    return r;
  }
  if (array && arrayOp(k, r)) return r;
  if (!array && (starts(c, "IEntity") || starts(c, "IModel")) && containerOp(k, r)) return r;
  if (starts(c, "IEntity") && !array && entityOp(k, r)) return r;
  if (c == "IFrame_DG" && m == "Rotate4" && k.a.size() == 2 && k.a[0].i >= 0 && k.a[0].i < 3) {
    // Rotate(angle, local axis i) turns the other two axes (unit axes until set) about axis i.
    auto axis = [&](long j) {
      Val* v = find(o, "Axis", {iItem(j)});
      vector<double> d = v ? nums(*v) : vector<double>();
      return d.size() >= 4 ? vector<double>(d.begin() + 1, d.begin() + 4) : vector<double>{double(j == 0), double(j == 1), double(j == 2)};
    };
    long i = k.a[0].i;
    double cs = std::cos(k.a[1].d), sn = std::sin(k.a[1].d);
    vector<double> u = axis((i + 1) % 3), w = axis((i + 2) % 3);
    for (long n = 1; n <= 2; n++) {
      Val v{iItem((i + n) % 3)};
      for (int q = 0; q < 3; q++) v.push_back(dItem(n == 1 ? cs * u[q] + sn * w[q] : cs * w[q] - sn * u[q]));
      store(o, "Axis", v);
    }
    return r;
  }
  if (m == "Clone" || m == "CloneNoPaths") { r.p = ref(clone(o), c); return r; }
  if (m == "Copy") { if (Ref* h = firstRef(k)) if (h->o.p != o) o->props = h->o->props; return r; }
  string p;
  int kind = classify(m, p);
  if (kind == 1) {  // setter: keep the arguments
    Val v = vals(k, 0, true);
    if (m == "Show1" && v.size() == 3) v.erase(v.begin() + 1);  // Show1(includeDescendants, show, entity)
    if (m == "SetVisible1") v.resize(std::min<size_t>(v.size(), 1));  // SetVisible1(visible, includeDescendants)
    if (m == "Set" && !v.empty() && v.back().k == 'B' && v.back().b.size() >= 16 && v.back().b[0] == 8 && v.back().b[1] == 0)
      v.back() = variantItem(v.back().b);  // IDictionary_DG/IContext_DG Set(name or id, VARIANT)
    store(o, p, std::move(v));
    return r;
  }
  if (kind == 2) return getv(o, p, vals(k, 0, true), k);
  if (k.rt == 'P') r.p = newBlk({});  // an unknown producer: an empty block (safe to wrap or read)
  return r;
}

template <class T> static void push(Call& k, T v) {
  A a{'I'};
  if constexpr (std::is_same_v<T, double>) { a.t = 'D'; a.d = v; }
  else if constexpr (std::is_same_v<T, CS>) { a.t = 'S'; a.s = v; }
  else if constexpr (std::is_same_v<T, PV>) { a.t = 'P'; a.p = v; }
  else a.i = (long)v;
  k.a.push_back(a);
}
template <class RT, class... T> static RT R(CS c, PV o, CS m, T... t) {  // every generic entry point
  Res r;
  {
    std::lock_guard<std::recursive_mutex> g(mu);
    Call k;
    k.m = m ? m : "";
    k.self = lr(o);
    k.o = k.self ? k.self->o.p : nullptr;
    k.cls = c && *c ? c : k.self ? k.self->iface : "";
    (push(k, t), ...);
    k.rt = std::is_same_v<RT, void> ? 'V' : std::is_same_v<RT, long> ? 'I' : std::is_same_v<RT, double> ? 'D' : std::is_same_v<RT, PV> ? 'P' : 'S';
    try { r = go(k); } catch (...) { r = Res(); }
  }
  flush();
  if constexpr (std::is_same_v<RT, long>) return r.i;
  else if constexpr (std::is_same_v<RT, double>) return r.d;
  else if constexpr (std::is_same_v<RT, PV>) return r.p;
  else if constexpr (std::is_same_v<RT, BS>) return r.nul ? nullptr : bstr(r.s);
}

#pragma GCC visibility pop
#define E extern "C" __attribute__((visibility("default")))
E long DgPi_AddRef_156(PV p) { std::lock_guard<std::recursive_mutex> g(mu); Ref* r = lr(p); return r ? ++r->n : 0; }
E PV DgPi_Release_154(PV p) { std::lock_guard<std::recursive_mutex> g(mu); Ref* r = lr(p); return (PV)(r ? unref(r) : 0); }
E PV DgPi_Query_19(PV p, CS iface) {  // the same object under another interface
  std::lock_guard<std::recursive_mutex> g(mu);
  Ref* r = lr(p);
  return r && iface && *iface ? ref(r->o, iface) : nullptr;
}
static void reg(PV a, std::function<void(Ad*)> set) {
  std::lock_guard<std::recursive_mutex> g(mu);
  if (Ref* r = lr(a)) if (Ad* d = r->o->ad) { d->id = a; set(d); }
}
E void DgPi_RegisterCurObjectChangedCallback_18(CurCb f, PV a) { reg(a, [=](Ad* d) { d->cur = f; }); }
E void DgPi_RegisterSelectionCallback_151(SelCb f, PV a) { reg(a, [=](Ad* d) { d->sel = f; }); }
E void DgPi_RegisterInitIntCallback_150(IntIntCb f, PV a) { reg(a, [=](Ad* d) { d->ii = f; }); }
E void DgPi_RegisterMicsCallback_152(MiscCb f, PV a) { reg(a, [=](Ad* d) { d->misc = f; }); }
E void DgPi_RegisterNotifyExplorerCallback_157(NotifyCb f, PV) { std::lock_guard<std::recursive_mutex> g(mu); gNotify = f; }

// The generic entry points of DgPi.cs: DgPi_<return>_<arguments>_N(className, instance, method, ...)
#define X CS c, PV o, CS m
E void DgPi_Voi_Str1Int1_1(X, CS a0, long a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Str1_12(X, CS a0) { return R<void>(c, o, m, a0); }
E void DgPi_Voi_Str2_2(X, CS a0, CS a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Voi1_15(X) { return R<void>(c, o, m); }
E void DgPi_Voi_Str1Dbl1_6(X, CS a0, double a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Str1Ptr1_146(X, CS a0, PV a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Int1_14(X, long a0) { return R<void>(c, o, m, a0); }
E void DgPi_Voi_Int1Dbl4_145(X, long a0, double a1, double a2, double a3, double a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int1Str1_112(X, long a0, CS a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Int2_33(X, long a0, long a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Int2Dbl1_82(X, long a0, long a1, double a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int2Dbl2_86(X, long a0, long a1, double a2, double a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int2Dbl5_114(X, long a0, long a1, double a2, double a3, double a4, double a5, double a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E void DgPi_Voi_Int1Dbl8_115(X, long a0, double a1, double a2, double a3, double a4, double a5, double a6, double a7, double a8) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6, a7, a8); }
E void DgPi_Voi_Int2Dbl4Ptr1_78(X, long a0, long a1, double a2, double a3, double a4, double a5, PV a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E void DgPi_Voi_Int3_83(X, long a0, long a1, long a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int3Dbl1Ptr1_76(X, long a0, long a1, long a2, double a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int3Dbl1Ptr2_77(X, long a0, long a1, long a2, double a3, PV a4, PV a5) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5); }
E void DgPi_Voi_Int3Ptr1_142(X, long a0, long a1, long a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int3Ptr4_74(X, long a0, long a1, long a2, PV a3, PV a4, PV a5, PV a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E void DgPi_Voi_Int4_129(X, long a0, long a1, long a2, long a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int4Ptr5_132(X, long a0, long a1, long a2, long a3, PV a4, PV a5, PV a6, PV a7, PV a8) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6, a7, a8); }
E void DgPi_Voi_Int4Ptr6_133(X, long a0, long a1, long a2, long a3, PV a4, PV a5, PV a6, PV a7, PV a8, PV a9) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6, a7, a8, a9); }
E void DgPi_Voi_Int2Ptr1_55(X, long a0, long a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int2Ptr2_54(X, long a0, long a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int2Ptr3_75(X, long a0, long a1, PV a2, PV a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int2Ptr4_118(X, long a0, long a1, PV a2, PV a3, PV a4, PV a5) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5); }
E void DgPi_Voi_Int1Dbl1_48(X, long a0, double a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Int1Dbl2_72(X, long a0, double a1, double a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int1Dbl3_70(X, long a0, double a1, double a2, double a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int1Dbl4_155(X, long a0, double a1, double a2, double a3, double a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int1Dbl1Ptr1_79(X, long a0, double a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int1Dbl1Ptr2_80(X, long a0, double a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int1Dbl1Ptr4_117(X, long a0, double a1, PV a2, PV a3, PV a4, PV a5) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5); }
E void DgPi_Voi_Int1Dbl2Ptr1_120(X, long a0, double a1, double a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int2Dbl1Ptr1_130(X, long a0, long a1, double a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int2Dbl1Ptr2_119(X, long a0, long a1, double a2, PV a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int2Dbl1Ptr4_81(X, long a0, long a1, double a2, PV a3, PV a4, PV a5, PV a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E void DgPi_Voi_Int2Dbl3_115(X, long a0, long a1, double a2, double a3, double a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Int1Ptr1_35(X, long a0, PV a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Int1Ptr2_71(X, long a0, PV a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Int1Ptr3_111(X, long a0, PV a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Int1Ptr4_148(X, long a0, PV a1, PV a2, PV a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Dbl1_44(X, double a0) { return R<void>(c, o, m, a0); }
E void DgPi_Voi_Dbl2_58(X, double a0, double a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Dbl3_42(X, double a0, double a1, double a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Dbl4_52(X, double a0, double a1, double a2, double a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Dbl6_150(X, double a0, double a1, double a2, double a3, double a4, double a5) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5); }
E void DgPi_Voi_Dbl7_53(X, double a0, double a1, double a2, double a3, double a4, double a5, double a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E void DgPi_Voi_Dbl3Ptr1_100(X, double a0, double a1, double a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Dbl1Ptr1_51(X, double a0, PV a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Dbl1Ptr2_73(X, double a0, PV a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Dbl1Ptr3_84(X, double a0, PV a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Dbl2Ptr1_128(X, double a0, double a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Dbl2Ptr2_127(X, double a0, double a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Dbl2Ptr3_153(X, double a0, double a1, PV a2, PV a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Ptr1_32(X, PV a0) { return R<void>(c, o, m, a0); }
E void DgPi_Voi_Ptr2_50(X, PV a0, PV a1) { return R<void>(c, o, m, a0, a1); }
E void DgPi_Voi_Ptr3_43(X, PV a0, PV a1, PV a2) { return R<void>(c, o, m, a0, a1, a2); }
E void DgPi_Voi_Ptr4_136(X, PV a0, PV a1, PV a2, PV a3) { return R<void>(c, o, m, a0, a1, a2, a3); }
E void DgPi_Voi_Ptr5_140(X, PV a0, PV a1, PV a2, PV a3, PV a4) { return R<void>(c, o, m, a0, a1, a2, a3, a4); }
E void DgPi_Voi_Ptr7_149(X, PV a0, PV a1, PV a2, PV a3, PV a4, PV a5, PV a6) { return R<void>(c, o, m, a0, a1, a2, a3, a4, a5, a6); }
E BS DgPi_Str_Voi1_13(X) { return R<BS>(c, o, m); }
E BS DgPi_Str_Str1_4(X, CS a0) { return R<BS>(c, o, m, a0); }
E BS DgPi_Str_Int1_28(X, long a0) { return R<BS>(c, o, m, a0); }
E BS DgPi_Str_Ptr1_38(X, PV a0) { return R<BS>(c, o, m, a0); }
E long DgPi_Int_Voi1_31(X) { return R<long>(c, o, m); }
E long DgPi_Int_Str1_8(X, CS a0) { return R<long>(c, o, m, a0); }
E long DgPi_Int_Str1Int1_40(X, CS a0, long a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Str1Ptr1_92(X, CS a0, PV a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Int1_11(X, long a0) { return R<long>(c, o, m, a0); }
E long DgPi_Int_Int3Dbl1_143(X, long a0, long a1, long a2, double a3) { return R<long>(c, o, m, a0, a1, a2, a3); }
E long DgPi_Int_Int2Dbl2Ptr2_88(X, long a0, long a1, double a2, double a3, PV a4, PV a5) { return R<long>(c, o, m, a0, a1, a2, a3, a4, a5); }
E long DgPi_Int_Int1Dbl1Ptr1_107(X, long a0, double a1, PV a2) { return R<long>(c, o, m, a0, a1, a2); }
E long DgPi_Int_Int1Ptr1_60(X, long a0, PV a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Int1Ptr2_157(X, long a0, PV a1, PV a2) { return R<long>(c, o, m, a0, a1, a2); }
E long DgPi_Int_Int2Ptr1_147(X, long a0, long a1, PV a2) { return R<long>(c, o, m, a0, a1, a2); }
E long DgPi_Int_Dbl1_57(X, double a0) { return R<long>(c, o, m, a0); }
E long DgPi_Int_Dbl2_49(X, double a0, double a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Dbl3_113(X, double a0, double a1, double a2) { return R<long>(c, o, m, a0, a1, a2); }
E long DgPi_Int_Dbl4_151(X, double a0, double a1, double a2, double a3) { return R<long>(c, o, m, a0, a1, a2, a3); }
E long DgPi_Int_Dbl1Ptr1_56(X, double a0, PV a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Dbl1Ptr2_69(X, double a0, PV a1, PV a2) { return R<long>(c, o, m, a0, a1, a2); }
E long DgPi_Int_Dbl1Ptr3_137(X, double a0, PV a1, PV a2, PV a3) { return R<long>(c, o, m, a0, a1, a2, a3); }
E long DgPi_Int_Ptr1_39(X, PV a0) { return R<long>(c, o, m, a0); }
E long DgPi_Int_Ptr2_45(X, PV a0, PV a1) { return R<long>(c, o, m, a0, a1); }
E long DgPi_Int_Ptr3_99(X, PV a0, PV a1, PV a2) { return R<long>(c, o, m, a0, a1, a2); }
E double DgPi_Dbl_Voi1_41(X) { return R<double>(c, o, m); }
E double DgPi_Dbl_Str1_3(X, CS a0) { return R<double>(c, o, m, a0); }
E double DgPi_Dbl_Int1_47(X, long a0) { return R<double>(c, o, m, a0); }
E double DgPi_Dbl_Int2_110(X, long a0, long a1) { return R<double>(c, o, m, a0, a1); }
E double DgPi_Dbl_Dbl1_62(X, double a0) { return R<double>(c, o, m, a0); }
E double DgPi_Dbl_Ptr1_46(X, PV a0) { return R<double>(c, o, m, a0); }
E double DgPi_Dbl_Ptr2_61(X, PV a0, PV a1) { return R<double>(c, o, m, a0, a1); }
E double DgPi_Dbl_Ptr3_93(X, PV a0, PV a1, PV a2) { return R<double>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Voi1_0(X) { return R<PV>(c, o, m); }
E PV DgPi_Ptr_Str1_29(X, CS a0) { return R<PV>(c, o, m, a0); }
E PV DgPi_Ptr_Str1Int1_116(X, CS a0, long a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Str1Ptr1_30(X, CS a0, PV a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Int1_34(X, long a0) { return R<PV>(c, o, m, a0); }
E PV DgPi_Ptr_Int2Ptr1_104(X, long a0, long a1, PV a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Int2_109(X, long a0, long a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Int1Dbl1_85(X, long a0, double a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Int2Dbl1_144(X, long a0, long a1, double a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Int1Dbl1Ptr1_139(X, long a0, double a1, PV a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Int1Ptr1_101(X, long a0, PV a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Int1Ptr2_126(X, long a0, PV a1, PV a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Int1Ptr3_135(X, long a0, PV a1, PV a2, PV a3) { return R<PV>(c, o, m, a0, a1, a2, a3); }
E PV DgPi_Ptr_Int3Ptr1_141(X, long a0, long a1, long a2, PV a3) { return R<PV>(c, o, m, a0, a1, a2, a3); }
E PV DgPi_Ptr_Int3Ptr2_138(X, long a0, long a1, long a2, PV a3, PV a4) { return R<PV>(c, o, m, a0, a1, a2, a3, a4); }
E PV DgPi_Ptr_Dbl1_59(X, double a0) { return R<PV>(c, o, m, a0); }
E PV DgPi_Ptr_Dbl2_122(X, double a0, double a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Dbl3_121(X, double a0, double a1, double a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Dbl1Ptr1_131(X, double a0, PV a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Dbl2Ptr1_105(X, double a0, double a1, PV a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Ptr1_36(X, PV a0) { return R<PV>(c, o, m, a0); }
E PV DgPi_Ptr_Ptr2_123(X, PV a0, PV a1) { return R<PV>(c, o, m, a0, a1); }
E PV DgPi_Ptr_Ptr3_124(X, PV a0, PV a1, PV a2) { return R<PV>(c, o, m, a0, a1, a2); }
E PV DgPi_Ptr_Ptr4_125(X, PV a0, PV a1, PV a2, PV a3) { return R<PV>(c, o, m, a0, a1, a2, a3); }
E PV DgPi_Ptr_Ptr5_134(X, PV a0, PV a1, PV a2, PV a3, PV a4) { return R<PV>(c, o, m, a0, a1, a2, a3, a4); }
