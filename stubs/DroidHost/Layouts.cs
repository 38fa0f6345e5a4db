// Stand-in for Android's resource system and layout inflater: reads 003's Resources folder (copied beside the program)
// and the app's Resource constants, loads the string, colour and dimension values, and makes view trees from the
// layout files (element name = view class, @+id/x = Resource.Id.x, @string/y = the string).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Support.Design.Internal;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace LantaVo.DroidHost
{
    sealed class Layouts
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        readonly string folder;
        readonly Assembly app;
        readonly Dictionary<string, Dictionary<string, int>> constants = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, string> idNames = new Dictionary<int, string>();
        readonly Dictionary<int, string> layoutNames = new Dictionary<int, string>();
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();
        int nextId = 0x7f0f0000;

        public Layouts(Assembly app, string folder)
        {
            this.app = app;
            this.folder = folder;
            // The app's Resource class: nested classes Id, Layout, String, ... holding int constants.
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var kind in resource?.GetNestedTypes() ?? new Type[0]) {
                var values = new Dictionary<string, int>();
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    values[field.Name] = (int) field.GetValue(null);
                constants[kind.Name] = values;
            }
            if (!constants.ContainsKey("Id"))
                constants["Id"] = new Dictionary<string, int>();
            foreach (var pair in Constants("Id"))
                idNames[pair.Value] = pair.Key;
            foreach (var pair in Constants("Layout"))
                layoutNames[pair.Value] = pair.Key;
            LoadValues();
        }

        Dictionary<string, int> Constants(string kind) => constants.TryGetValue(kind, out var values) ? values : new Dictionary<string, int>();

        /// <summary>The constant Resource.kind.name (the exact name first, then ignoring case), or null.</summary>
        public int? Constant(string kind, string name)
        {
            var values = Constants(kind);
            if (values.TryGetValue(name, out int value))
                return value;
            var key = values.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            return key == null ? (int?) null : values[key];
        }

        /// <summary>The name of an id (Resource.Id.name), or null for a view without one.</summary>
        public string IdName(int id) => idNames.TryGetValue(id, out var name) ? name : null;

        void LoadValues()
        {
            var values = Path.Combine(folder, "values");
            if (!Directory.Exists(values))
                return;
            foreach (var file in Directory.GetFiles(values, "*.xml"))
                foreach (var element in XDocument.Load(file).Root.Elements()) {
                    var name = (string) element.Attribute("name");
                    switch (element.Name.LocalName) {
                        case "string":
                            strings[name] = Unescape(element.Value);
                            if (Constant("String", name) is int stringId)
                                Android.Content.Res.Resources.Strings[stringId] = strings[name];
                            break;
                        case "color":
                            if (Constant("Color", name) is int colorId)
                                Android.Content.Res.Resources.Colors[colorId] = ParseColor(element.Value.Trim());
                            break;
                        case "dimen":
                            if (Constant("Dimension", name) is int dimenId)
                                Android.Content.Res.Resources.Dimensions[dimenId] = ParseSize(element.Value.Trim());
                            break;
                    }
                }
        }

        static string Unescape(string text) =>
            text.Trim().Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@");

        static int ParseColor(string text)
        {
            // A value not starting with # (such as a reference to another colour) gives 0 here,
            // where Android resolves the reference.
            if (!text.StartsWith("#"))
                return 0;
            var hex = text.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6)
                hex = "FF" + hex;
            return unchecked((int) Convert.ToUInt32(hex, 16));
        }

        static int ParseSize(string text)
        {
            // The unit is dropped, so "16dp" and "16sp" both give 16 and "-4dp" gives 0, unlike
            // Android, which scales a dimension to pixels by screen density.
            var digits = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            return double.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var size) ? (int) size : 0;
        }

        /// <summary>A value as a layout writes it: @string/y is the string, anything else stays as it is.</summary>
        string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return strings.TryGetValue(value.Substring(8), out var text) ? text : string.Empty;
            return value;
        }

        /// <summary>The id a layout names (@+id/x or @id/x): Resource.Id.x, or a new id kept for the name.</summary>
        int Id(string value)
        {
            var name = value.Substring(value.IndexOf('/') + 1);
            if (Constant("Id", name) is int id)
                return id;
            id = nextId++;
            constants["Id"][name] = id;
            idNames[id] = name;
            return id;
        }

        /// <summary>The file of a layout or menu, its name matched ignoring case.</summary>
        string File(string kind, string name)
        {
            var dir = Path.Combine(folder, kind);
            return Directory.Exists(dir)
                ? Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                : null;
        }

        /// <summary>LayoutInflater.Inflater: the view tree of a layout, or null when the layout is unknown.</summary>
        public View Inflate(Context context, int layoutId)
        {
            var file = layoutNames.TryGetValue(layoutId, out var name) ? File("layout", name) : null;
            // An unknown layout gives null here, where Android throws Resources.NotFoundException.
            if (file == null) {
                Console.Error.WriteLine($"[host] no layout file for resource 0x{layoutId:x8} ({name ?? "unknown"})");
                return null;
            }
            return Make(context, XDocument.Load(file).Root);
        }

        View Make(Context context, XElement element)
        {
            if (element.Name.LocalName == "include") {
                var layout = (string) element.Attribute("layout");
                var file = layout == null ? null : File("layout", layout.Substring(layout.IndexOf('/') + 1));
                // A missing layout gives an empty FrameLayout here where Android throws, and the
                // include's own id and layout attributes are not put on the included root as
                // Android does.
                return file == null ? new FrameLayout(context) : Make(context, XDocument.Load(file).Root);
            }
            // A merge becomes a FrameLayout of its own here, unlike Android, which puts its
            // children straight into the parent.
            var view = Create(context, element.Name.LocalName == "merge" ? "FrameLayout" : element.Name.LocalName, element.HasElements);
            // Only id, visibility, enabled, text, hint, title and menu are read; Android also
            // applies layout parameters, padding and the rest.
            if ((string) element.Attribute(AndroidNs + "id") is string id)
                view.Id = Id(id);
            switch ((string) element.Attribute(AndroidNs + "visibility")) {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            if ((string) element.Attribute(AndroidNs + "enabled") == "false")
                view.Enabled = false;
            if (view is TextView textView) {
                if (Text((string) element.Attribute(AndroidNs + "text")) is string text)
                    textView.Text = text;
                textView.Hint = Text((string) element.Attribute(AndroidNs + "hint"));
            }
            if (view is TextInputLayout input)
                input.Hint = Text((string) element.Attribute(AndroidNs + "hint"));
            if (view is Toolbar toolbar)
                toolbar.Title = Text((string) (element.Attribute(AndroidNs + "title") ?? element.Attribute(AppNs + "title")));
            if (view is BottomNavigationView navigation && (string) element.Attribute(AppNs + "menu") is string menu)
                navigation.AddView(Menu(context, menu.Substring(menu.IndexOf('/') + 1)));
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Make(context, child));
            return view;
        }

        /// <summary>A bottom navigation's menu: a menu view with an item view a menu item (id = the item's id),
        /// each holding its title.</summary>
        View Menu(Context context, string name)
        {
            var menuView = new BottomNavigationMenuView(context);
            var file = File("menu", name);
            if (file == null)
                return menuView;
            foreach (var item in XDocument.Load(file).Root.Elements("item")) {
                var itemView = new BottomNavigationItemView(context);
                if ((string) item.Attribute(AndroidNs + "id") is string id)
                    itemView.Id = Id(id);
                itemView.AddView(new TextView(context) { Text = Text((string) item.Attribute(AndroidNs + "title")) ?? string.Empty });
                menuView.AddView(itemView);
            }
            return menuView;
        }

        /// <summary>A view of the class an element names: a plain name is an Android widget or view, a dotted name a
        /// class of the loaded assemblies. An unknown class gives a plain frame (or view), said on standard error.</summary>
        View Create(Context context, string name, bool hasChildren)
        {
            if (!viewTypes.TryGetValue(name, out var type)) {
                type = FindType(name);
                viewTypes[name] = type;
                if (type == null)
                    Console.Error.WriteLine($"[host] no view class {name}; a plain {(hasChildren ? "FrameLayout" : "View")} stands in");
            }
            // An unknown class falls back to a plain view here, where Android's inflater throws an
            // InflateException.
            if (type == null)
                return hasChildren ? new FrameLayout(context) : new View(context);
            var withAttributes = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            // The attribute set passed is null, so the view sees none of the element's attributes,
            // unlike Android.
            if (withAttributes != null)
                return (View) withAttributes.Invoke(new object[] { context, null });
            var plain = type.GetConstructor(new[] { typeof(Context) });
            if (plain != null)
                return (View) plain.Invoke(new object[] { context });
            return (View) Activator.CreateInstance(type);
        }

        Type FindType(string name)
        {
            var android = typeof(View).Assembly;
            if (!name.Contains('.')) {
                foreach (var space in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
                    if (android.GetType(space + name) is Type widget && typeof(View).IsAssignableFrom(widget))
                        return widget;
                return null;
            }
            // The app, the stand-ins and the libraries shipped beside the app (e.g. 001's scan views).
            var assemblies = new List<Assembly> { app, android };
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(app.Location), "*.dll"))
                try {
                    assemblies.Add(Assembly.Load(AssemblyName.GetAssemblyName(file)));
                } catch (Exception) {
                    // not an assembly this program can load: it holds no views
                }
            foreach (var assembly in assemblies.Distinct()) {
                // The lookup ignores case here, though Android class names are case-sensitive.
                var type = assembly.GetType(name, false, true);
                if (type != null && typeof(View).IsAssignableFrom(type))
                    return type;
            }
            return null;
        }
    }
}
