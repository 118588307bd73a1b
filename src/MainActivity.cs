/*
 * Holds the treachery card list that the main screen prints, and routes bottom-navigation taps
 * between the main and settings screens. LoadCardsFromDefaultList expands the chosen fixed card
 * sets and passes them to LoadCardsFromCustomList, which replaces the static list. OnCreate only
 * reads that list, so a load shows up when a MainActivity is next created.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Android.Widget;
using Card = (string emoji, string name, int count);

namespace Dune2019AtreidesTracker
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true)]
    public class MainActivity : AppCompatActivity, BottomNavigationView.IOnNavigationItemSelectedListener
    {
        static Card[] normalCards =
        {
            ("🗡", "Projectile Weapon", 4), ("🗡", "Poison Weapon", 4), ("🗡", "Lasgun", 1), ("🛡", "Shield", 4), ("🛡", "Snooper", 4),
            ("✨", "Cheap Hero", 3), ("✨", "Family Atomics", 1), ("✨", "Hajr", 1), ("✨", "Karama", 2), ("✨", "Tleilaxu Ghola", 1),
            ("✨", "Truthtrance", 2), ("✨", "Weather Control", 1), ("🗑", "Worthless Card", 5)
        };
        static Card[] atreidesCards = { ("🗡", "Poison Blade", 1), ("🛡", "Shield Snooper", 1) };
        static Card[] officialCards = { ("🗡", "Weirding Way", 1), ("🛡", "Chemistry", 1) };
        /// <summary>
        /// Static, so it outlives each activity instance; it stays empty, and the main text blank,
        /// until a load replaces it.
        /// </summary>
        static List<TreacheryCard> treacheryCards = [];
        public bool OnNavigationItemSelected(IMenuItem item)
        {
            return SwitchScreen(this, item);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            FindViewById<BottomNavigationView>(Resource.Id.navigation).SetOnNavigationItemSelectedListener(this);
            FindViewById<TextView>(Resource.Id.textCards).Text = string.Join("\n", treacheryCards.Select(card => $"{card.count} {card.name}"));
        }
        public static bool SwitchScreen(Activity activity, IMenuItem item)
        {
            // Items other than settings lead to the main screen. Nothing starts when the caller is
            // already that type, and true marks the tap as handled either way.
            Type screen = item.ItemId == Resource.Id.navigation_settings ? typeof(SettingsActivity) : typeof(MainActivity);
            if (activity.GetType() != screen)
                activity.StartActivity(screen);
            return true;
        }
        public static void LoadCardsFromDefaultList(bool normal, bool atreides, bool official, bool emoji, bool individual, bool unknown)
        {
            // Sets that were not chosen add nothing. With individual on, Projectile Weapon becomes
            // four entries of count 1; with it off, it is one entry of count 4.
            LoadCardsFromCustomList((normal ? normalCards : []).Concat(atreides ? atreidesCards : []).Concat(official ? officialCards : [])
                .SelectMany(card => Enumerable.Range(0, individual ? card.count : 1).Select(copy => new TreacheryCard { name = (emoji ? card.emoji + " " : "") + card.name, count = individual ? 1 : card.count }))
                .ToList(), unknown);
        }
        public static void LoadCardsFromCustomList(List<TreacheryCard> cards, bool unknown)
        {
            // Appends to the caller's own list, and that same list object becomes the shown one.
            if (unknown)
                cards.Add(new TreacheryCard { name = "Unknown", count = 1 });
            treacheryCards = cards;
        }
    }
}
