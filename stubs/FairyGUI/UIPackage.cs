// Stand-in for the FairyGUI UI library: UIPackage, PackageItem, UIObjectFactory and the package description they read.
//
// Package description (the stand-in's own format, in place of the editor's binary package):
//   UIPackage.AddPackage("ui/Bag") reads the JSON file "<Engine.AssetsPath>/Resources/ui/Bag.json"
//   (AssetsPath from UnityEngine.StandIn.Engine; a trailing ".bytes" or "_fui" in the path is dropped).
//
//   package:    { "name": "Bag",                 package name, used by UIPackage.CreateObject("Bag", ...)
//                 "id": "abcd1234",               package id, the first part of "ui://<id><itemId>"
//                 "components": [ component ... ] }
//   component:  { "id": "xy12",                  item id; the URL is "ui://" + package id + item id
//                 "name": "BagView",              item name, used by CreateObject(pkg, name)
//                 "extention": "Button",          optional: Button|Label|ProgressBar|Slider|ComboBox
//                                                 (else a plain GComponent); a class registered with
//                                                 UIObjectFactory.SetPackageItemExtension(url) wins
//                 "mode": "Check",                optional, buttons: Common (default)|Check|Radio
//                 "width": 750, "height": 1334,   optional
//                 "overflow": "scroll",           optional: "scroll" gives the component a scrollPane
//                 "scroll": "vertical",           optional: vertical (default)|horizontal|both
//                 "controllers": [ { "name": "c1", "pages": ["p0","p1"], "selected": 0 } ],
//                 "transitions": [ { "name": "t0", "duration": 0.5, "autoPlay": false } ],
//                 "children": [ child ... ] }     in index order (GetChildAt(i) is children[i])
//   child:      { "type": "text",                 text|richtext|input|image|loader|graph|group|list|
//                                                 movieclip|component|button|label|progressbar|slider|
//                                                 combobox (other or none: component)
//                 "src": "ui://abcd1234xy13",     optional: a component item (URL of this or another
//                                                 loaded package, "ui://<PkgName>/<ItemName>", or a
//                                                 bare item id of this package); the child is then
//                                                 built from that component and "type" is ignored
//                 "name": "title", "id": "n3",    optional
//                 "x": 0, "y": 0, "width": 100, "height": 30,   optional
//                 "visible": true, "touchable": true, "grayed": false, "alpha": 1,   optional
//                 "data": "3",                    optional: the object's custom data (GObject.data)
//                 "text": "...",                  optional: text of text fields / title of buttons...
//                 "title": "...",                 optional: same for buttons and labels
//                 "icon": "ui://...",             optional: icon of buttons, url of loaders
//                 "url": "ui://...",              optional, loaders: same as icon
//                 "fontSize": 24,                 optional, text fields
//                 "maxLength": 10,                optional, input fields: most characters taken
//                 "selected": false,              optional, buttons
//                 "mode": "Check",                optional, buttons: overrides the component's mode
//                 "controller": "c1", "page": "p1",   optional, buttons: the parent's controller
//                                                 the button selects (radio tabs) and its page name;
//                                                 combobox: the parent's controller whose page
//                                                 follows the picked item's index
//                 "group": "g1",                  optional: name of a GGroup sibling the child is in
//                 "display": { "controller": "c1", "pages": ["p0"] },   optional: shown only on
//                                                 these pages of the parent's controller
//                 "defaultItem": "ui://...",      optional, lists: item URL for numItems/AddItemFromPool
//                 "selectionMode": "single",      optional, lists: single (default)|multiple|none
//                 "items": ["ui://...", ...],     optional: lists: items added at creation (URLs);
//                                                 combobox: item texts
//                 "values": ["1", ...],           optional, combobox; lists: the names of the "items"
//                 "value": 0, "max": 100 }        optional, progressbar and slider
//
//   Example, ui/Demo.json:
//   { "name": "Demo", "id": "demo0001", "components": [
//       { "id": "b1", "name": "TabBtn", "extention": "Button", "mode": "Radio",
//         "controllers": [ { "name": "button", "pages": ["up", "down"] } ],
//         "children": [ { "type": "image", "name": "bg" }, { "type": "text", "name": "title" } ] },
//       { "id": "v1", "name": "DemoView",
//         "controllers": [ { "name": "tab", "pages": ["bag", "shop"] } ],
//         "transitions": [ { "name": "t0", "duration": 0.3 } ],
//         "children": [
//           { "type": "graph", "name": "n0" },
//           { "src": "b1", "name": "bagTab", "title": "Bag", "controller": "tab", "page": "bag" },
//           { "src": "ui://demo0001b1", "name": "shopTab", "title": "Shop", "controller": "tab", "page": "shop" },
//           { "type": "list", "name": "itemList", "defaultItem": "ui://demo0001b1" },
//           { "type": "text", "name": "goldText", "text": "0" } ] } ] }
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine.StandIn;

namespace FairyGUI
{
    internal class PackageDescription
    {
        public string name;
        public string id;
        public List<PackageComponent> components;
    }

    internal class PackageComponent
    {
        public string id;
        public string name;
        public string extention;
        public string mode;
        public float? width;
        public float? height;
        public string overflow;
        public string scroll;
        public List<PackageController> controllers;
        public List<PackageTransition> transitions;
        public List<PackageChild> children;
    }

    internal class PackageController
    {
        public string name;
        public List<string> pages;
        public int selected;
    }

    internal class PackageTransition
    {
        public string name;
        public float duration;
        public bool autoPlay;
    }

    internal class PackageDisplay
    {
        public string controller;
        public List<string> pages;
    }

    internal class PackageChild
    {
        public string type;
        public string src;
        public string name;
        public string id;
        public float x;
        public float y;
        public float? width;
        public float? height;
        public bool? visible;
        public bool? touchable;
        public bool? grayed;
        public float? alpha;
        public string data;
        public string mode;
        public string text;
        public string title;
        public string icon;
        public string url;
        public int? fontSize;
        public int? maxLength;
        public bool? selected;
        public string controller;
        public string page;
        public string group;
        public PackageDisplay display;
        public string defaultItem;
        public string selectionMode;
        public List<string> items;
        public List<string> values;
        public double? value;
        public double? max;
    }

    internal enum ObjectType
    {
        Image, MovieClip, Graph, Loader, Group, Text, RichText, InputText, Component, List, Label,
        Button, ComboBox, ProgressBar, Slider, ScrollBar
    }

    internal class PackageItem
    {
        public UIPackage owner;
        public ObjectType objectType;
        public string id;
        public string name;
        public PackageComponent component;
    }

    public class UIPackage
    {
        static readonly Dictionary<string, UIPackage> _packageInstById = new Dictionary<string, UIPackage>();
        static readonly Dictionary<string, UIPackage> _packageInstByName = new Dictionary<string, UIPackage>();
        static readonly List<UIPackage> _packageList = new List<UIPackage>();

        public string id { get; private set; }
        public string name { get; private set; }
        string assetPath;

        readonly List<PackageItem> _items = new List<PackageItem>();
        readonly Dictionary<string, PackageItem> _itemsById = new Dictionary<string, PackageItem>();
        readonly Dictionary<string, PackageItem> _itemsByName = new Dictionary<string, PackageItem>();

        internal static UIPackage GetById(string id)
        {
            UIPackage pkg;
            _packageInstById.TryGetValue(id, out pkg);
            return pkg;
        }

        internal static UIPackage GetByName(string name)
        {
            UIPackage pkg;
            _packageInstByName.TryGetValue(name, out pkg);
            return pkg;
        }

        internal static List<UIPackage> GetPackages() { return new List<UIPackage>(_packageList); }

        /// <summary>A package already added (by path) is returned as it is.</summary>
        public static UIPackage AddPackage(string assetPath)
        {
            if (assetPath.EndsWith(".bytes")) assetPath = assetPath.Substring(0, assetPath.Length - 6);
            if (assetPath.EndsWith("_fui")) assetPath = assetPath.Substring(0, assetPath.Length - 4);
            foreach (var p in _packageList)
                if (p.assetPath == assetPath) return p;
            string file = Path.Combine(Engine.AssetsPath, "Resources", assetPath + ".json");
            if (!File.Exists(file))
                throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "' (" + file + ")");
            var desc = JsonConvert.DeserializeObject<PackageDescription>(File.ReadAllText(file));
            var pkg = new UIPackage();
            pkg.assetPath = assetPath;
            pkg.id = desc.id;
            pkg.name = desc.name;
            if (desc.components != null)
                foreach (var c in desc.components)
                {
                    var pi = new PackageItem
                    {
                        owner = pkg, id = c.id, name = c.name, component = c,
                        objectType = ObjectTypeOf(c.extention),
                    };
                    pkg._items.Add(pi);
                    pkg._itemsById[pi.id] = pi;
                    if (pi.name != null) pkg._itemsByName[pi.name] = pi;
                }
            _packageInstById[pkg.id] = pkg;
            _packageInstByName[pkg.name] = pkg;
            _packageInstById[assetPath] = pkg;
            _packageList.Add(pkg);
            return pkg;
        }

        static ObjectType ObjectTypeOf(string extention)
        {
            switch (extention)
            {
                case "Button": return ObjectType.Button;
                case "Label": return ObjectType.Label;
                case "ProgressBar": return ObjectType.ProgressBar;
                case "Slider": return ObjectType.Slider;
                case "ComboBox": return ObjectType.ComboBox;
                case "ScrollBar": return ObjectType.ScrollBar;
                default: return ObjectType.Component;
            }
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            if (pkg != null) return pkg.CreateObject(resName);
            UnityEngine.Debug.LogError("FairyGUI: package not found - " + pkgName);
            return null;
        }

        internal static GObject CreateObjectFromURL(string url)
        {
            PackageItem pi = GetItemByURL(url);
            if (pi != null) return pi.owner.CreateObject(pi);
            UnityEngine.Debug.LogError("FairyGUI: resource not found - " + url);
            return null;
        }

        /// <summary>"ui://&lt;pkgId&gt;&lt;itemId&gt;" or "ui://&lt;PkgName&gt;/&lt;ItemName&gt;".</summary>
        internal static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith("ui://")) return null;
            int pos1 = url.IndexOf('/', 5);
            if (pos1 == -1)
            {
                foreach (var pkg in _packageList)
                    if (string.CompareOrdinal(url, 5, pkg.id, 0, pkg.id.Length) == 0)
                    {
                        var pi = pkg.GetItem(url.Substring(5 + pkg.id.Length));
                        if (pi != null) return pi;
                    }
                return null;
            }
            UIPackage pkg2 = GetByName(url.Substring(5, pos1 - 5));
            return pkg2 != null ? pkg2.GetItemByName(url.Substring(pos1 + 1)) : null;
        }

        internal static string NormalizeURL(string url)
        {
            if (url == null) return null;
            int pos1 = url.IndexOf('/', 5);
            if (!url.StartsWith("ui://") || pos1 == -1) return url;
            var pi = GetItemByURL(url);
            return pi != null ? "ui://" + pi.owner.id + pi.id : url;
        }

        internal GObject CreateObject(string resName)
        {
            PackageItem pi;
            if (!_itemsByName.TryGetValue(resName, out pi))
            {
                UnityEngine.Debug.LogError("FairyGUI: resource not found - " + resName + " in " + name);
                return null;
            }
            return CreateObject(pi);
        }

        internal GObject CreateObject(PackageItem pi)
        {
            GObject g = UIObjectFactory.NewObject(pi);
            if (g == null) return null;
            g.gameObjectName = pi.name;
            g.packageItem = pi;
            g.ConstructFromResource();
            return g;
        }

        internal PackageItem GetItem(string itemId)
        {
            PackageItem pi;
            _itemsById.TryGetValue(itemId, out pi);
            return pi;
        }

        internal PackageItem GetItemByName(string itemName)
        {
            PackageItem pi;
            _itemsByName.TryGetValue(itemName, out pi);
            return pi;
        }

        internal List<PackageItem> GetItems() { return _items; }
    }

    public class UIObjectFactory
    {
        public delegate GComponent GComponentCreator();
        public delegate void CallDelegate();

        static readonly Dictionary<string, GComponentCreator> _packageItemExtensions = new Dictionary<string, GComponentCreator>();
        static Func<GLoader> _loaderCreator;

        public static void SetPackageItemExtension(string url, Type type)
        {
            SetPackageItemExtension(url, () => (GComponent)Activator.CreateInstance(type));
        }

        public static void SetPackageItemExtension(string url, GComponentCreator creator)
        {
            if (url == null) throw new Exception("Invaild url: " + url);
            _packageItemExtensions[url] = creator;
        }

        public static void SetLoaderExtension(Type type)
        {
            _loaderCreator = () => (GLoader)Activator.CreateInstance(type);
        }

        internal static GObject NewObject(PackageItem pi)
        {
            GComponentCreator creator;
            if (_packageItemExtensions.TryGetValue("ui://" + pi.owner.id + pi.id, out creator)
                || _packageItemExtensions.TryGetValue("ui://" + pi.owner.name + "/" + pi.name, out creator))
            {
                GComponent g = creator();
                return g;
            }
            return NewObject(pi.objectType);
        }

        static GObject NewObject(ObjectType type)
        {
            switch (type)
            {
                case ObjectType.Image: return new GImage();
                case ObjectType.MovieClip: return new GMovieClip();
                case ObjectType.Component: return new GComponent();
                case ObjectType.Text: return new GTextField();
                case ObjectType.RichText: return new GRichTextField();
                case ObjectType.InputText: return new GTextInput();
                case ObjectType.Group: return new GGroup();
                case ObjectType.List: return new GList();
                case ObjectType.Graph: return new GGraph();
                case ObjectType.Loader: return _loaderCreator != null ? _loaderCreator() : new GLoader();
                case ObjectType.Button: return new GButton();
                case ObjectType.Label: return new GLabel();
                case ObjectType.ProgressBar: return new GProgressBar();
                case ObjectType.Slider: return new GSlider();
                case ObjectType.ScrollBar: return new GComponent();
                case ObjectType.ComboBox: return new GComboBox();
                default: return null;
            }
        }

        /// <summary>A child of a package component: built from its "src" component, else by its "type".</summary>
        internal static GObject NewObject(PackageChild ch, UIPackage owner)
        {
            if (ch.src != null)
            {
                PackageItem pi = ch.src.StartsWith("ui://") ? UIPackage.GetItemByURL(ch.src) : owner.GetItem(ch.src);
                if (pi != null) return pi.owner.CreateObject(pi);
                UnityEngine.Debug.LogWarning("FairyGUI: resource not found - " + ch.src + " (child " + ch.name + " of " + owner.name + ")");
            }
            return NewObject(ObjectTypeOf(ch.type)) ?? new GComponent();
        }

        static ObjectType ObjectTypeOf(string type)
        {
            switch (type)
            {
                case "text": return ObjectType.Text;
                case "richtext": return ObjectType.RichText;
                case "input": return ObjectType.InputText;
                case "image": return ObjectType.Image;
                case "loader": return ObjectType.Loader;
                case "graph": return ObjectType.Graph;
                case "group": return ObjectType.Group;
                case "list": return ObjectType.List;
                case "movieclip": return ObjectType.MovieClip;
                case "button": return ObjectType.Button;
                case "label": return ObjectType.Label;
                case "progressbar": return ObjectType.ProgressBar;
                case "slider": return ObjectType.Slider;
                case "combobox": return ObjectType.ComboBox;
                default: return ObjectType.Component;
            }
        }
    }
}
