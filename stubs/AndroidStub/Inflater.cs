// Stand-in for Android's resource lookup and layout inflation (R ids, LayoutInflater), for running on net10.0:
// reads the layout XML copied to <output>/Resources and the ids of the app's generated ResourceConstant class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStub
{
    internal static class ResourceTable
    {
        static readonly Dictionary<string, Dictionary<string, int>> kinds = new Dictionary<string, Dictionary<string, int>>();

        // the app's _Microsoft.Android.Resource.Designer.ResourceConstant with nested Id, Layout, Drawable, Raw, Menu
        internal static void Load(Assembly app)
        {
            kinds.Clear();
            var constants = app.GetType("_Microsoft.Android.Resource.Designer.ResourceConstant", true);
            foreach (var kind in constants.GetNestedTypes())
                kinds[kind.Name] = kind.GetFields().Where(f => f.IsLiteral).ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());
        }

        internal static int Value(string kind, string name) => kinds[kind][name];

        internal static bool Has(string kind, string name) => kinds[kind].ContainsKey(name);

        internal static string Name(string kind, int value) =>
            kinds.TryGetValue(kind, out var names) ? names.FirstOrDefault(n => n.Value == value).Key ?? value.ToString() : value.ToString();

        // "@+id/x", "@id/x", "@drawable/x" -> x
        internal static string RefName(string reference) => reference.Substring(reference.IndexOf('/') + 1);

        internal static XElement Xml(string folder, string name) =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", folder, name + ".xml")).Root;

        // android:text="@string/x" -> the text in Resources/values/strings.xml
        internal static string Text(string value) => value.StartsWith("@string/")
            ? Xml("values", "strings").Elements("string").First(s => (string)s.Attribute("name") == RefName(value)).Value
            : value;
    }

    internal static class Inflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace app = "http://schemas.android.com/apk/res-auto";
        static readonly string[] shortNamespaces = { "Android.Widget", "Android.Webkit", "Android.Views" };

        internal static View Inflate(Context context, int layoutId) =>
            Build(context, ResourceTable.Xml("layout", ResourceTable.Name("Layout", layoutId)), null);

        static View Build(Context context, XElement e, XElement include)
        {
            if (e.Name.LocalName == "include")
                return Build(context, ResourceTable.Xml("layout", ResourceTable.RefName((string)e.Attribute("layout"))), e);
            var view = (View)Activator.CreateInstance(ViewType(e.Name.LocalName, e.HasElements), context);
            foreach (var a in e.Attributes().Concat(include?.Attributes() ?? Enumerable.Empty<XAttribute>()))
                Apply(view, a);
            if (view is ViewGroup group)
                foreach (var child in e.Elements())
                    group.AddView(Build(context, child, null));
            return view;
        }

        // a framework short name -> the stand-in of that name; a full name -> the stand-in with that full name
        static Type ViewType(string tag, bool hasChildren)
        {
            var types = typeof(Inflater).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract);
            var type = tag.Contains('.')
                ? types.FirstOrDefault(t => string.Equals(t.FullName, tag.StartsWith("com.") ? tag.Substring(4) : tag, StringComparison.OrdinalIgnoreCase))
                : types.FirstOrDefault(t => t.Name == tag && shortNamespaces.Contains(t.Namespace));
            // An unknown tag becomes a plain ViewGroup or View here, whereas Android's
            // LayoutInflater throws for a class it cannot find.
            return type ?? (hasChildren ? typeof(ViewGroup) : typeof(View));
        }

        static void Apply(View view, XAttribute a)
        {
            var value = a.Value;
            if (a.Name == android + "id")
                view.Id = ResourceTable.Value("Id", ResourceTable.RefName(value));
            else if (a.Name == android + "text" && view is TextView text)
                text.Text = ResourceTable.Text(value);
            else if (a.Name == android + "hint" && view is TextView hinted)
                hinted.Hint = ResourceTable.Text(value);
            else if (a.Name == android + "onClick")
                view.OnClick = value;
            else if (a.Name == android + "visibility")
                view.Visibility = Enum.Parse<ViewStates>(value, true);
            else if (a.Name == android + "enabled")
                view.Enabled = bool.Parse(value);
            else if (a.Name == android + "checked" && view is CheckBox box)
                box.Checked = bool.Parse(value);
            else if (a.Name == android + "src" && view is ImageView image)
                image.Source = ResourceTable.RefName(value);
            else if (a.Name == app + "menu" && view is Google.Android.Material.Navigation.NavigationView nav)
                nav.Items.Items.AddRange(ResourceTable.Xml("menu", ResourceTable.RefName(value)).Descendants("item").Select(item =>
                    new MenuItem(ResourceTable.Value("Id", ResourceTable.RefName((string)item.Attribute(android + "id"))),
                        ResourceTable.Text((string)item.Attribute(android + "title") ?? ""))));
        }
    }
}
