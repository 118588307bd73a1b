// Stand-in for the device, Mono.Android, AndroidX and Material, none of which runs here.
using System.Reflection;
using System.Xml.Linq;
using Android.Views;
using Android.Widget;

namespace Android
{
    public class Resource
    {
        public class Layout
        {
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }
    }
}
namespace Android.Content
{
    public class Context
    {
        internal FieldInfo[] Fields(string kind) => Type.GetType(GetType().Namespace + ".Resource+" + kind).GetFields();
        internal string Name(string kind, int id) => Fields(kind).First(field => field.GetValue(null).Equals(id)).Name;
    }
}
namespace Android.OS
{
    public class Bundle { }
}
namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
    }
    public class View
    {
        internal int Id;
        internal virtual void Tap() { }
    }
}
namespace Android.Widget
{
    public class TextView : View
    {
        public string Text;
    }
    public class Button : TextView
    {
        public event EventHandler Click;
        internal override void Tap() => Click(this, null);
    }
    public class Switch : Button
    {
        public bool Checked;
        internal override void Tap() => Checked = !Checked;
    }
    public class Spinner : View
    {
        public ArrayAdapter Adapter;
        public int SelectedItemPosition;
        public void SetSelection(int position) => SelectedItemPosition = position;
    }
    public class ArrayAdapter
    {
        /// <summary>
        /// Ignores its arguments and returns an empty adapter, and SetDropDownViewResource does
        /// nothing, whereas Android fills the adapter from the string-array resource.
        /// </summary>
        public static ArrayAdapter CreateFromResource(Content.Context context, int textArrayResId, int textViewResId) => new();
        public void SetDropDownViewResource(int resource) { }
    }
}
namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}
namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : View
    {
        public interface IOnNavigationItemSelectedListener
        {
            bool OnNavigationItemSelected(IMenuItem item);
        }
        static IOnNavigationItemSelectedListener listener;
        /// <summary>
        /// One static listener serves every navigation view and item here, whereas Android keeps a
        /// listener per view.
        /// </summary>
        public void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => BottomNavigationView.listener = listener;
        internal class Item : View, IMenuItem
        {
            public int ItemId => Id;
            internal override void Tap() => listener.OnNavigationItemSelected(this);
        }
    }
}
namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme;
        public bool MainLauncher;
    }
    public class Activity : Content.Context
    {
        static Activity current;
        List<View> views = [];
        protected virtual void OnCreate(OS.Bundle savedInstanceState) { }
        protected virtual void OnStop() { }
        protected virtual void OnSaveInstanceState(OS.Bundle outState) { }
        public void SetContentView(int layoutResID) => Inflate("layout/" + Name("Layout", layoutResID));
        void Inflate(string file)
        {
            foreach (XElement element in XElement.Load(AppContext.BaseDirectory + "Resources/" + file + ".xml").Descendants())
            {
                View view = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().First(type => type.Name.ToLower() == element.Name.LocalName.Split('.').Last().ToLower()));
                view.Id = (int)Fields("Id").First(field => element.Attributes().Any(attribute => attribute.Value == "@+id/" + field.Name)).GetValue(null);
                views.Add(view);
                foreach (XAttribute menu in element.Attributes().Where(attribute => attribute.Value.StartsWith("@menu/")))
                    Inflate(menu.Value.Substring(1));
            }
        }
        public View FindViewById(int id) => views.Find(view => view.Id == id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        /// <summary>
        /// Runs the caller's OnStop and the new activity's OnCreate at once, whereas Android
        /// schedules both through the activity lifecycle.
        /// </summary>
        public void StartActivity(Type type)
        {
            OnStop();
            current = (Activity)Activator.CreateInstance(type);
            current.OnCreate(null);
        }
        static void Main()
        {
            new Activity().StartActivity(typeof(Dune2019AtreidesTracker.MainActivity));
            for (string[] words = { "" }; words != null; words = Console.ReadLine()?.Split(' '))
            {
                View tapped = current.views.Find(view => current.Name("Id", view.Id) == words.ElementAtOrDefault(1));
                if (words[0] == "select")
                    ((Spinner)tapped).SetSelection(int.Parse(words[2]));
                else
                    tapped?.Tap();
                Console.WriteLine(current.GetType().Name);
                foreach (View view in current.views)
                    Console.WriteLine(current.Name("Id", view.Id) + ": " + (view is Switch button ? button.Checked : view is Spinner spinner ? spinner.SelectedItemPosition : (view as TextView)?.Text));
            }
        }
    }
}
