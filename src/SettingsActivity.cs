/*
 * Shows a settings screen where a spinner chooses a card list and three switches set options. The
 * load button turns the spinner position into three flags and passes them, with the switch states,
 * to MainActivity. The last spinner position instead opens a file picker and deserializes a chosen
 * XML card list. Spinner and switch values persist through Xamarin.Essentials Preferences:
 * LoadSettings restores them when the screen is created, and SaveSettings writes them back when
 * the activity stops or saves its instance state. Bottom-navigation taps are handed to
 * MainActivity.SwitchScreen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Xamarin.Essentials;
using Android.Widget;

namespace Dune2019AtreidesTracker
{
    [Activity(Label = "@string/title_settings", Theme = "@style/AppTheme")]
    public class SettingsActivity : AppCompatActivity, BottomNavigationView.IOnNavigationItemSelectedListener
    {
        Spinner spinnerCards;
        Switch switchEmoji, switchIndividual, switchUnknown;
        public bool OnNavigationItemSelected(IMenuItem item)
        {
            return MainActivity.SwitchScreen(this, item);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_settings);
            BottomNavigationView navigation = (BottomNavigationView)FindViewById(Resource.Id.navigation);
            navigation.SetOnNavigationItemSelectedListener(this);
            ArrayAdapter arrayAdapter = ArrayAdapter.CreateFromResource(this, Resource.Array.cards, Resource.Layout.support_simple_spinner_dropdown_item);
            arrayAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerCards = FindViewById<Spinner>(Resource.Id.spinnerCards);
            spinnerCards.Adapter = arrayAdapter;
            switchEmoji = FindViewById<Switch>(Resource.Id.switchEmoji);
            switchIndividual = FindViewById<Switch>(Resource.Id.switchIndividual);
            switchUnknown = FindViewById<Switch>(Resource.Id.switchUnknown);
            FindViewById<Button>(Resource.Id.buttonLoad).Click += (sender, e) =>
            {
                bool normal = false, atreides = false, official = false;
                // Positions 0 to 3 map to flag combinations: normal is set in each, atreides for 1
                // and 3, official for 2 and 3, so position 3 gives all three true. Position 4
                // returns before the default-list load, and any other position would load with all
                // three false.
                switch (spinnerCards.SelectedItemPosition)
                {
                    case 0: normal = true; atreides = false; official = false; break;
                    case 1: normal = true; atreides = true; official = false; break;
                    case 2: normal = true; atreides = false; official = true; break;
                    case 3: normal = true; atreides = true; official = true; break;
                    case 4:
                        FilePickerFileType fileType = new FilePickerFileType(
                            new Dictionary<DevicePlatform, IEnumerable<string>>
                            {
                                { DevicePlatform.Android, new[] { "application/xml", "text/plain" } }
                            }
                        );
                        PickOptions options = new PickOptions
                        {
                            FileTypes = fileType,
                            PickerTitle = "Please select XML file"
                        };
                        // This call is not awaited, so the handler returns at once and the custom
                        // list is loaded later, only after a file is picked.
                        PickAndShowListAsync(options);
                        return;
                }
                MainActivity.LoadCardsFromDefaultList(normal, atreides, official, switchEmoji.Checked, switchIndividual.Checked, switchUnknown.Checked);
            };
            // This must run after the views are assigned above, because it writes values into
            // them.
            LoadSettings();
        }
        void LoadSettings()
        {
            // When no key is stored yet, these defaults apply: the first spinner entry, with every
            // switch on.
            spinnerCards.SetSelection(Preferences.Get("spinnerCards", 0));
            switchEmoji.Checked = Preferences.Get("switchEmoji", true);
            switchIndividual.Checked = Preferences.Get("switchIndividual", true);
            switchUnknown.Checked = Preferences.Get("switchUnknown", true);
        }
        void SaveSettings()
        {
            Preferences.Set("spinnerCards", spinnerCards.SelectedItemPosition);
            Preferences.Set("switchEmoji", switchEmoji.Checked);
            Preferences.Set("switchIndividual", switchIndividual.Checked);
            Preferences.Set("switchUnknown", switchUnknown.Checked);
        }
        protected override void OnStop()
        {
            // Saving both here and in OnSaveInstanceState keeps the stored preferences current
            // whichever of the two callbacks the system runs.
            SaveSettings();
            base.OnStop();
        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            SaveSettings();
            base.OnSaveInstanceState(outState);
        }
        private async void PickAndShowListAsync(PickOptions options)
        {
            try
            {
                var result = await FilePicker.PickAsync(options);
                // The picker returns null when the user cancels, and then nothing is loaded.
                if (result != null)
                {
                    using Stream stream = await result.OpenReadAsync();
                    XmlSerializer mySerializer = new XmlSerializer(typeof(List<TreacheryCard>));
                    // With DTD processing prohibited and no resolver, a file containing a DTD
                    // makes the reader throw, and no external resources are fetched.
                    XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    // The root must be in the XmlSerializer form of a List of TreacheryCard. A
                    // malformed file throws into the catch below, so LoadCardsFromCustomList is
                    // not called.
                    List<TreacheryCard> cards = (List<TreacheryCard>)mySerializer.Deserialize(XmlReader.Create(stream, readerSettings));
                    // Only the unknown switch is passed here, unlike the default-list call, which
                    // also takes the emoji and individual switches.
                    MainActivity.LoadCardsFromCustomList(cards, switchUnknown.Checked);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
