/*
 * Fills the kibble and saddle sections of the activity's current layout for the dino picked in
 * dinoname, using that dino's object in jsondinodata. One method runs two independent try blocks.
 * The first shows or hides two kibble rows of six food items each and builds a translated "for"
 * list through kibblefortrans and jsonkibblestrans. The second hides, then fills, three groups of
 * up to five material slots. Texts come from JSON strings or from per-language arrays indexed by
 * Foodnamelang, and Glide loads images from a fixed asset address plus a JSON file name. An
 * exception ends only the block it happens in, so a bad kibble entry still lets the saddle section
 * be drawn.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Newtonsoft.Json.Linq;
using Bumptech.Glide;
using Bumptech.Glide.Request;
using Exception = System.Exception;
using String = System.String;

namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Needs the layout holding all these ids to be set already, dinoname to be at least 17
        /// characters long, jsondinodata to hold an object under the shortened name, and
        /// Foodnamelang to be a valid index into every name array it reads. It touches views, so it
        /// must run on the UI thread. It returns nothing: all results are view texts, view
        /// visibilities, images and a few instance flags.
        /// </summary>
        public void Dinodaten_Online_Kibble_Saddle()
        {
            // FindViewById returns null when an id is absent from the current layout, and the
            // first use of such a view then throws inside a try block below. That silently ends
            // the rest of that block.
            var imageViewEgg = FindViewById<ImageView>(Resource.Id.imageViewEgg);
            var imageViewEgg2 = FindViewById<ImageView>(Resource.Id.imageViewEgg2);
            var imageViewVeggie = FindViewById<ImageView>(Resource.Id.imageViewVeggie);
            var imageViewVeggie2 = FindViewById<ImageView>(Resource.Id.imageViewVeggie2);
            var imageViewJerky = FindViewById<ImageView>(Resource.Id.imageViewJerky);
            var imageViewJerky2 = FindViewById<ImageView>(Resource.Id.imageViewJerky2);
            var imageViewBerrie = FindViewById<ImageView>(Resource.Id.imageViewBerrie);
            var imageViewBerrie2 = FindViewById<ImageView>(Resource.Id.imageViewBerrie2);
            var imageViewFiber = FindViewById<ImageView>(Resource.Id.imageViewFiber);
            var imageViewFiber2 = FindViewById<ImageView>(Resource.Id.imageViewFiber2);
            var imageViewWater = FindViewById<ImageView>(Resource.Id.imageViewWater);
            var imageViewWater2 = FindViewById<ImageView>(Resource.Id.imageViewWater2);
            var imageViewMat1 = FindViewById<ImageView>(Resource.Id.imageViewMat1);
            var imageViewMat1_2 = FindViewById<ImageView>(Resource.Id.imageViewMat1_2);
            var imageViewMat2 = FindViewById<ImageView>(Resource.Id.imageViewMat2);
            var imageViewMat2_2 = FindViewById<ImageView>(Resource.Id.imageViewMat2_2);
            var imageViewMat3 = FindViewById<ImageView>(Resource.Id.imageViewMat3);
            var imageViewMat3_2 = FindViewById<ImageView>(Resource.Id.imageViewMat3_2);
            var imageViewMat4 = FindViewById<ImageView>(Resource.Id.imageViewMat4);
            var imageViewMat4_2 = FindViewById<ImageView>(Resource.Id.imageViewMat4_2);
            var imageViewMat5 = FindViewById<ImageView>(Resource.Id.imageViewMat5);
            var imageViewMat5_2 = FindViewById<ImageView>(Resource.Id.imageViewMat5_2);
            var imageViewMat1_3 = FindViewById<ImageView>(Resource.Id.imageViewMat1_3);
            var imageViewMat2_3 = FindViewById<ImageView>(Resource.Id.imageViewMat2_3);
            var imageViewMat3_3 = FindViewById<ImageView>(Resource.Id.imageViewMat3_3);
            var imageViewMat4_3 = FindViewById<ImageView>(Resource.Id.imageViewMat4_3);
            var imageViewMat5_3 = FindViewById<ImageView>(Resource.Id.imageViewMat5_3);
            var textViewEgg = FindViewById<TextView>(Resource.Id.textViewEgg);
            var textViewEgg2 = FindViewById<TextView>(Resource.Id.textViewEgg2);
            var textViewVeggie = FindViewById<TextView>(Resource.Id.textViewVeggie);
            var textViewVeggie2 = FindViewById<TextView>(Resource.Id.textViewVeggie2);
            var textViewJerky = FindViewById<TextView>(Resource.Id.textViewJerky);
            var textViewJerky2 = FindViewById<TextView>(Resource.Id.textViewJerky2);
            var textViewBerrie = FindViewById<TextView>(Resource.Id.textViewBerrie);
            var textViewBerrie2 = FindViewById<TextView>(Resource.Id.textViewBerrie2);
            var textViewFiber = FindViewById<TextView>(Resource.Id.textViewFiber);
            var textViewFiber2 = FindViewById<TextView>(Resource.Id.textViewFiber2);
            var textViewWater = FindViewById<TextView>(Resource.Id.textViewWater);
            var textViewWater2 = FindViewById<TextView>(Resource.Id.textViewWater2);
            var textViewEggAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlEgg);
            var textViewEggAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlEgg2);
            var textViewVeggieAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlVeggie);
            var textViewVeggieAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlVeggie2);
            var textViewJerkyAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlJerky);
            var textViewJerkyAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlJerky2);
            var textViewBerrieAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlBerrie);
            var textViewBerrieAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlBerrie2);
            var textViewFiberAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlFiber);
            var textViewFiberAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlFiber2);
            var textViewWaterAnzahl = FindViewById<TextView>(Resource.Id.textViewAnzahlWater);
            var textViewWaterAnzahl2 = FindViewById<TextView>(Resource.Id.textViewAnzahlWater2);
            var textViewAnzahlMat1 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat1);
            var textViewAnzahlMat1_2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat1_2);
            var textViewAnzahlMat2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat2);
            var textViewAnzahlMat2_2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat2_2);
            var textViewAnzahlMat3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat3);
            var textViewAnzahlMat3_2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat3_2);
            var textViewAnzahlMat4 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat4);
            var textViewAnzahlMat4_2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat4_2);
            var textViewAnzahlMat5 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat5);
            var textViewAnzahlMat5_2 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat5_2);
            var textViewAnzahlMat1_3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat1_3);
            var textViewAnzahlMat2_3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat2_3);
            var textViewAnzahlMat3_3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat3_3);
            var textViewAnzahlMat4_3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat4_3);
            var textViewAnzahlMat5_3 = FindViewById<TextView>(Resource.Id.textViewAnzahlMat5_3);
            var textViewMat1Name = FindViewById<TextView>(Resource.Id.textViewMat1Name);
            var textViewMat1Name_2 = FindViewById<TextView>(Resource.Id.textViewMat1Name_2);
            var textViewMat2Name = FindViewById<TextView>(Resource.Id.textViewMat2Name);
            var textViewMat2Name_2 = FindViewById<TextView>(Resource.Id.textViewMat2Name_2);
            var textViewMat3Name = FindViewById<TextView>(Resource.Id.textViewMat3Name);
            var textViewMat3Name_2 = FindViewById<TextView>(Resource.Id.textViewMat3Name_2);
            var textViewMat4Name = FindViewById<TextView>(Resource.Id.textViewMat4Name);
            var textViewMat4Name_2 = FindViewById<TextView>(Resource.Id.textViewMat4Name_2);
            var textViewMat5Name = FindViewById<TextView>(Resource.Id.textViewMat5Name);
            var textViewMat5Name_2 = FindViewById<TextView>(Resource.Id.textViewMat5Name_2);
            var textViewMat1Name_3 = FindViewById<TextView>(Resource.Id.textViewMat1Name_3);
            var textViewMat2Name_3 = FindViewById<TextView>(Resource.Id.textViewMat2Name_3);
            var textViewMat3Name_3 = FindViewById<TextView>(Resource.Id.textViewMat3Name_3);
            var textViewMat4Name_3 = FindViewById<TextView>(Resource.Id.textViewMat4Name_3);
            var textViewMat5Name_3 = FindViewById<TextView>(Resource.Id.textViewMat5Name_3);
            // These headings sit outside the numbered slots. Only the saddle heading gets a
            // fallback text ("-"), and the platform and tek headings are shown only when their
            // saddle group is listed.
            var textViewPlatformSaddle = FindViewById<TextView>(Resource.Id.textViewPlatformSaddle);
            var textViewSaddleUeberschrift = FindViewById<TextView>(Resource.Id.textViewSaddleUeberschrift);
            var textViewTekSaddle = FindViewById<TextView>(Resource.Id.textViewTekSaddle);
            // Holds the translated "for" list built at the end of the second kibble row. Its
            // visibility follows Kibble2Auflistung alone.
            var textViewKibbleFor = FindViewById<TextView>(Resource.Id.textViewKibbleFor);

            // Any failure from here to the catch leaves the kibble views however far they had been
            // updated. Nothing in this block resets them first.
            try
            {
                // Drops the first 17 characters of dinoname to get the jsondinodata key. A
                // 20-character name leaves its last 3 characters, exactly 17 leaves an empty key,
                // and fewer throws ArgumentOutOfRangeException.
                String dinoname_1 = dinoname.Remove(0, 17);

                // If the lookup yields null, json1 is null and the first index into it throws
                // NullReferenceException, ending this block before any view changes.
                JObject json1 = (JObject)jsondinodata[dinoname_1];

                Kibble1Auflistung = (bool)json1["kibble1auflistung"];
                Kibble2Auflistung = (bool)json1["kibble2auflistung"];

                // Row 1 is filled from the unsuffixed JSON keys. When the flag is false, the else
                // branch hides every row-1 view.
                if (Kibble1Auflistung == true)
                {
                    textViewEggAnzahl.Visibility = ViewStates.Visible;
                    textViewVeggieAnzahl.Visibility = ViewStates.Visible;
                    textViewJerkyAnzahl.Visibility = ViewStates.Visible;
                    textViewBerrieAnzahl.Visibility = ViewStates.Visible;
                    textViewFiberAnzahl.Visibility = ViewStates.Visible;
                    textViewWaterAnzahl.Visibility = ViewStates.Visible;
                    imageViewEgg.Visibility = ViewStates.Visible;
                    imageViewVeggie.Visibility = ViewStates.Visible;
                    imageViewJerky.Visibility = ViewStates.Visible;
                    imageViewBerrie.Visibility = ViewStates.Visible;
                    imageViewFiber.Visibility = ViewStates.Visible;
                    imageViewWater.Visibility = ViewStates.Visible;
                    textViewEgg.Visibility = ViewStates.Visible;
                    textViewVeggie.Visibility = ViewStates.Visible;
                    textViewJerky.Visibility = ViewStates.Visible;
                    textViewBerrie.Visibility = ViewStates.Visible;
                    textViewFiber.Visibility = ViewStates.Visible;
                    textViewWater.Visibility = ViewStates.Visible;

                    // A missing JSON key casts to a null string, and C# concatenation treats null
                    // as empty. In that case the URL is just the base folder, and Glide receives
                    // it with no exception here.
                    String imageViewEgg_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewEggFavorite"];
                    String imageViewVeggie_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewVeggieFavorite"];
                    String imageViewJerky_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewJerkyFavorite"];
                    String imageViewBerrie_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewBerrieFavorite"];
                    String imageViewFiber_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewFiberFavorite"];
                    String imageViewWater_json1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewWaterFavorite"];

                    // Count texts are shown exactly as the JSON stores them. No number parsing
                    // happens here.
                    textViewEggAnzahl.Text = (String)json1["textViewAnzahlEgg"];
                    textViewVeggieAnzahl.Text = (String)json1["textViewAnzahlVeggie"];
                    textViewJerkyAnzahl.Text = (String)json1["textViewAnzahlJerky"];
                    textViewBerrieAnzahl.Text = (String)json1["textViewAnzahlBerrie"];
                    textViewFiberAnzahl.Text = (String)json1["textViewAnzahlFiber"];
                    textViewWaterAnzahl.Text = (String)json1["textViewAnzahlWater"];

                    // One RequestOptions with animation turned off is shared by all six loads, so
                    // each image appears without Glide's transition.
                    var option22 = new RequestOptions();
                    option22.DontAnimate_T();
                    // Glide.With(this) ties the request to the activity's lifecycle. The load runs
                    // after this method returns, so a failed download never reaches the catch
                    // block below.
                    Glide.With(this).Load(imageViewEgg_json1).Apply(option22).Into(imageViewEgg);
                    Glide.With(this).Load(imageViewVeggie_json1).Apply(option22).Into(imageViewVeggie);
                    Glide.With(this).Load(imageViewJerky_json1).Apply(option22).Into(imageViewJerky);
                    Glide.With(this).Load(imageViewBerrie_json1).Apply(option22).Into(imageViewBerrie);
                    Glide.With(this).Load(imageViewFiber_json1).Apply(option22).Into(imageViewFiber);
                    Glide.With(this).Load(imageViewWater_json1).Apply(option22).Into(imageViewWater);

                    // Each name value must be a JSON array. Another type throws
                    // InvalidCastException, and a missing key gives null, which throws when
                    // indexed on the next lines.
                    JArray jsontextViewEggName_json1 = (JArray)json1["textViewEggName"];
                    JArray jsontextViewVeggieName_json1 = (JArray)json1["textViewVeggieName"];
                    JArray jsontextViewJerkyName_json1 = (JArray)json1["textViewJerkyName"];
                    JArray jsontextViewBerrieName_json1 = (JArray)json1["textViewBerrieName"];
                    JArray jsontextViewFiberName_json1 = (JArray)json1["textViewFiberName"];
                    JArray jsontextViewWaterName_json1 = (JArray)json1["textViewWaterName"];

                    // Foodnamelang picks the language column. An index past the end of any of
                    // these arrays throws and stops the block with row 1 only partly labelled.
                    textViewEgg.Text = jsontextViewEggName_json1[Foodnamelang].ToString();
                    textViewVeggie.Text = jsontextViewVeggieName_json1[Foodnamelang].ToString();
                    textViewJerky.Text = jsontextViewJerkyName_json1[Foodnamelang].ToString();
                    textViewBerrie.Text = jsontextViewBerrieName_json1[Foodnamelang].ToString();
                    textViewFiber.Text = jsontextViewFiberName_json1[Foodnamelang].ToString();
                    textViewWater.Text = jsontextViewWaterName_json1[Foodnamelang].ToString();
                }
                else
                {
                    textViewEggAnzahl.Visibility = ViewStates.Gone;
                    textViewVeggieAnzahl.Visibility = ViewStates.Gone;
                    textViewJerkyAnzahl.Visibility = ViewStates.Gone;
                    textViewBerrieAnzahl.Visibility = ViewStates.Gone;
                    textViewFiberAnzahl.Visibility = ViewStates.Gone;
                    textViewWaterAnzahl.Visibility = ViewStates.Gone;
                    imageViewEgg.Visibility = ViewStates.Gone;
                    imageViewVeggie.Visibility = ViewStates.Gone;
                    imageViewJerky.Visibility = ViewStates.Gone;
                    imageViewBerrie.Visibility = ViewStates.Gone;
                    imageViewFiber.Visibility = ViewStates.Gone;
                    imageViewWater.Visibility = ViewStates.Gone;
                    textViewEgg.Visibility = ViewStates.Gone;
                    textViewVeggie.Visibility = ViewStates.Gone;
                    textViewJerky.Visibility = ViewStates.Gone;
                    textViewBerrie.Visibility = ViewStates.Gone;
                    textViewFiber.Visibility = ViewStates.Gone;
                    textViewWater.Visibility = ViewStates.Gone;
                }

                // Row 2 uses the keys with a "2" suffix. Its handling runs after row 1's, and that
                // order matters because the nested branch below overrides row 1's hidden state.
                if (Kibble2Auflistung == true)
                {
                    textViewEggAnzahl2.Visibility = ViewStates.Visible;
                    textViewVeggieAnzahl2.Visibility = ViewStates.Visible;
                    textViewJerkyAnzahl2.Visibility = ViewStates.Visible;
                    textViewBerrieAnzahl2.Visibility = ViewStates.Visible;
                    textViewFiberAnzahl2.Visibility = ViewStates.Visible;
                    textViewWaterAnzahl2.Visibility = ViewStates.Visible;
                    imageViewEgg2.Visibility = ViewStates.Visible;
                    imageViewVeggie2.Visibility = ViewStates.Visible;
                    imageViewJerky2.Visibility = ViewStates.Visible;
                    imageViewBerrie2.Visibility = ViewStates.Visible;
                    imageViewFiber2.Visibility = ViewStates.Visible;
                    imageViewWater2.Visibility = ViewStates.Visible;
                    textViewEgg2.Visibility = ViewStates.Visible;
                    textViewVeggie2.Visibility = ViewStates.Visible;
                    textViewJerky2.Visibility = ViewStates.Visible;
                    textViewBerrie2.Visibility = ViewStates.Visible;
                    textViewFiber2.Visibility = ViewStates.Visible;
                    textViewWater2.Visibility = ViewStates.Visible;
                    // The kibble-for text is tied to row 2: it is shown here and hidden only in
                    // this flag's else branch.
                    textViewKibbleFor.Visibility = ViewStates.Visible;

                    if (Kibble1Auflistung == false)
                    {
                        textViewEggAnzahl.Visibility = ViewStates.Visible;
                        textViewVeggieAnzahl.Visibility = ViewStates.Visible;
                        textViewJerkyAnzahl.Visibility = ViewStates.Visible;
                        textViewBerrieAnzahl.Visibility = ViewStates.Visible;
                        textViewFiberAnzahl.Visibility = ViewStates.Visible;
                        textViewWaterAnzahl.Visibility = ViewStates.Visible;
                        imageViewEgg.Visibility = ViewStates.Visible;
                        imageViewVeggie.Visibility = ViewStates.Visible;
                        imageViewJerky.Visibility = ViewStates.Visible;
                        imageViewBerrie.Visibility = ViewStates.Visible;
                        imageViewFiber.Visibility = ViewStates.Visible;
                        imageViewWater.Visibility = ViewStates.Visible;
                        textViewEgg.Visibility = ViewStates.Visible;
                        textViewVeggie.Visibility = ViewStates.Visible;
                        textViewJerky.Visibility = ViewStates.Visible;
                        textViewBerrie.Visibility = ViewStates.Visible;
                        textViewFiber.Visibility = ViewStates.Visible;
                        textViewWater.Visibility = ViewStates.Visible;

                        // The frame drawable replaces any image left from an earlier call. The
                        // placeholder row shows frames instead of food pictures.
                        imageViewEgg.SetImageResource(Resource.Drawable.frame);
                        imageViewVeggie.SetImageResource(Resource.Drawable.frame);
                        imageViewJerky.SetImageResource(Resource.Drawable.frame);
                        imageViewBerrie.SetImageResource(Resource.Drawable.frame);
                        imageViewFiber.SetImageResource(Resource.Drawable.frame);
                        imageViewWater.SetImageResource(Resource.Drawable.frame);
                        // Blank names keep the placeholder row empty apart from its frames.
                        textViewEgg.Text = "";
                        textViewVeggie.Text = "";
                        textViewJerky.Text = "";
                        textViewBerrie.Text = "";
                        textViewFiber.Text = "";
                        textViewWater.Text = "";

                        // Only the egg count gets "----" and the other five counts are blank, so
                        // the placeholder row carries a single dash marker.
                        textViewEggAnzahl.Text = "----";
                        textViewVeggieAnzahl.Text = "";
                        textViewJerkyAnzahl.Text = "";
                        textViewBerrieAnzahl.Text = "";
                        textViewFiberAnzahl.Text = "";
                        textViewWaterAnzahl.Text = "";
                    }

                    // Same URL rule as row 1: a missing "...Favorite2" key yields just the base
                    // folder address.
                    String imageViewEgg_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewEggFavorite2"];
                    String imageViewVeggie_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewVeggieFavorite2"];
                    String imageViewJerky_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewJerkyFavorite2"];
                    String imageViewBerrie_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewBerrieFavorite2"];
                    String imageViewFiber_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewFiberFavorite2"];
                    String imageViewWater_json2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewWaterFavorite2"];

                    // Row-2 counts are copied as raw JSON strings, the same as row 1's.
                    textViewEggAnzahl2.Text = (String)json1["textViewAnzahlEgg2"];
                    textViewVeggieAnzahl2.Text = (String)json1["textViewAnzahlVeggie2"];
                    textViewJerkyAnzahl2.Text = (String)json1["textViewAnzahlJerky2"];
                    textViewBerrieAnzahl2.Text = (String)json1["textViewAnzahlBerrie2"];
                    textViewFiberAnzahl2.Text = (String)json1["textViewAnzahlFiber2"];
                    textViewWaterAnzahl2.Text = (String)json1["textViewAnzahlWater2"];

                    // A second options object configured like option22, again shared by the six
                    // row-2 loads.
                    var option22_2 = new RequestOptions();
                    option22_2.DontAnimate_T();
                    Glide.With(this).Load(imageViewEgg_json2).Apply(option22_2).Into(imageViewEgg2);
                    Glide.With(this).Load(imageViewVeggie_json2).Apply(option22_2).Into(imageViewVeggie2);
                    Glide.With(this).Load(imageViewJerky_json2).Apply(option22_2).Into(imageViewJerky2);
                    Glide.With(this).Load(imageViewBerrie_json2).Apply(option22_2).Into(imageViewBerrie2);
                    Glide.With(this).Load(imageViewFiber_json2).Apply(option22_2).Into(imageViewFiber2);
                    Glide.With(this).Load(imageViewWater_json2).Apply(option22_2).Into(imageViewWater2);

                    // Same array-and-index rule as row 1. A non-array value or a bad Foodnamelang
                    // index throws before the kibble-for list is built.
                    JArray jsontextViewEggName_json2 = (JArray)json1["textViewEggName2"];
                    JArray jsontextViewVeggieName_json2 = (JArray)json1["textViewVeggieName2"];
                    JArray jsontextViewJerkyName_json2 = (JArray)json1["textViewJerkyName2"];
                    JArray jsontextViewBerrieName_json2 = (JArray)json1["textViewBerrieName2"];
                    JArray jsontextViewFiberName_json2 = (JArray)json1["textViewFiberName2"];
                    JArray jsontextViewWaterName_json2 = (JArray)json1["textViewWaterName2"];

                    textViewEgg2.Text = jsontextViewEggName_json2[Foodnamelang].ToString();
                    textViewVeggie2.Text = jsontextViewVeggieName_json2[Foodnamelang].ToString();
                    textViewJerky2.Text = jsontextViewJerkyName_json2[Foodnamelang].ToString();
                    textViewBerrie2.Text = jsontextViewBerrieName_json2[Foodnamelang].ToString();
                    textViewFiber2.Text = jsontextViewFiberName_json2[Foodnamelang].ToString();
                    textViewWater2.Text = jsontextViewWaterName_json2[Foodnamelang].ToString();

                    // Position in kibblefor of the entry being matched. It indexes
                    // kibblefor_split_trans.
                    int kibblecount = 0;
                    // Counts entries already joined, so only the first joined entry gets the
                    // newline prefix.
                    int kibblecountor = 0;
                    // Index of the matched kibblefortrans element. It is then used to index
                    // dinolisteidori.
                    int transIndex = 0;
                    string kibbleForText = "";
                    string entry = "";
                    string knownName = "";                    
                    // Each kibble-for entry is trimmed and matched against kibblefortrans with
                    // one leading space. For example, "A,\nB" becomes "A, B", which splits into
                    // "A" and " B"; both are compared as " A" and " B".
                    string[] kibblefor = ((string)json1["textViewKibbleFor"]).Replace("\n", " ").Split(',');
                    // Same length as kibblefor, so kibblecount never runs past its end. A slot
                    // stays null when its entry matches nothing in kibblefortrans.
                    string[] kibblefor_split_trans = new string[kibblefor.Length];
                    // Every entry is matched against all of kibblefortrans. For example, entries
                    // "A" and " B" with kibblefortrans holding "A" at 0 and "B" at 3 fill slot 0
                    // through dinolisteidori[0] and slot 1 through dinolisteidori[3].
                    foreach (var ki in kibblefor)
                    {

                        // Trimmed and given the one leading space of the comparison below, so
                        // the first entry and stray spaces in the JSON match as well.
                        entry = " " + ki.Trim();

                        // There is no break, so the scan continues after a match. Any later match
                        // writes the same slot again.
                        foreach (var kft in kibblefortrans)
                        {

                            // The leading space mirrors the one given to entry above.
                            knownName = " " + kft.ToString();

                            // Plain string equality, so the match is case-sensitive. Only the
                            // leading space and trimming make spacing differences match.
                            if (entry == knownName)
                            {
                                // Array.IndexOf returns the first element equal to kft. Duplicate
                                // names in kibblefortrans therefore all resolve to the earliest
                                // index.
                                transIndex = Array.IndexOf(kibblefortrans, kft);
                                // dinolisteidori must run parallel to kibblefortrans, with at
                                // least as many entries. Its value at the matched index picks an
                                // entry of jsonkibblestrans["dinoliste2"], and
                                // DinoArrayLangPosition picks the text inside that entry.
                                kibblefor_split_trans[kibblecount] = jsonkibblestrans["dinoliste2"][dinolisteidori[transIndex]][DinoArrayLangPosition].ToString();
                            }
                        }
                        // Incremented once per entry, outside the inner loop, so kibblecount stays
                        // equal to the entry's index in kibblefor.
                        kibblecount = kibblecount + 1;
                    }

                    foreach (var kss in kibblefor_split_trans)
                    {
                        // Example: translations "X", "Y", "Z" produce "\nX", then "\nX, Y", then
                        // "\nX, Y, Z". The list starts on a new line below the label.
                        if (kibblecountor == 0)
                        {
                            // Assignment instead of appending discards the empty starting value
                            // and puts the newline before the first name only.
                            kibbleForText = "\n" + kss.ToString();
                        }
                        else
                        {
                            // The comma and space go before every name after the first, so there
                            // is no trailing separator.
                            kibbleForText = kibbleForText + ", " + kss.ToString();
                        }
                        
                        // Counts every slot, matched or not. A null slot has already thrown before
                        // this line.
                        kibblecountor = kibblecountor + 1;
                    }

                    // lang.Name_for is the label. The joined list, with its leading newline,
                    // follows it.
                    textViewKibbleFor.Text = lang.Name_for + kibbleForText;
                }
                else
                {
                    // Hides all of row 2 and the kibble-for text. Row 1's state from the first
                    // branch is left as it is.
                    textViewEggAnzahl2.Visibility = ViewStates.Gone;
                    textViewVeggieAnzahl2.Visibility = ViewStates.Gone;
                    textViewJerkyAnzahl2.Visibility = ViewStates.Gone;
                    textViewBerrieAnzahl2.Visibility = ViewStates.Gone;
                    textViewFiberAnzahl2.Visibility = ViewStates.Gone;
                    textViewWaterAnzahl2.Visibility = ViewStates.Gone;
                    imageViewEgg2.Visibility = ViewStates.Gone;
                    imageViewVeggie2.Visibility = ViewStates.Gone;
                    imageViewJerky2.Visibility = ViewStates.Gone;
                    imageViewBerrie2.Visibility = ViewStates.Gone;
                    imageViewFiber2.Visibility = ViewStates.Gone;
                    imageViewWater2.Visibility = ViewStates.Gone;
                    textViewEgg2.Visibility = ViewStates.Gone;
                    textViewVeggie2.Visibility = ViewStates.Gone;
                    textViewJerky2.Visibility = ViewStates.Gone;
                    textViewBerrie2.Visibility = ViewStates.Gone;
                    textViewFiber2.Visibility = ViewStates.Gone;
                    textViewWater2.Visibility = ViewStates.Gone;
                    textViewKibbleFor.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception e)
            {
                // Every exception type is swallowed. The views keep whatever this block set before
                // the failure, and the saddle block below still runs.
                ;
            }

            // Works on its own from the kibble block: it repeats the name trimming and JSON
            // lookup, so a failure above doesn't stop it.
            try
            {

                // Every material slot and both sub-headings start hidden on each call. Slots shown
                // for an earlier dino don't linger, the "if" blocks below need no else branches,
                // and a throw partway through leaves everything not yet reached hidden.
                imageViewMat1.Visibility = ViewStates.Gone;
                imageViewMat1_2.Visibility = ViewStates.Gone;
                imageViewMat2.Visibility = ViewStates.Gone;
                imageViewMat2_2.Visibility = ViewStates.Gone;
                imageViewMat3.Visibility = ViewStates.Gone;
                imageViewMat3_2.Visibility = ViewStates.Gone;
                imageViewMat4.Visibility = ViewStates.Gone;
                imageViewMat4_2.Visibility = ViewStates.Gone;
                imageViewMat5.Visibility = ViewStates.Gone;
                imageViewMat5_2.Visibility = ViewStates.Gone;
                imageViewMat1_3.Visibility = ViewStates.Gone;
                imageViewMat2_3.Visibility = ViewStates.Gone;
                imageViewMat3_3.Visibility = ViewStates.Gone;
                imageViewMat4_3.Visibility = ViewStates.Gone;
                imageViewMat5_3.Visibility = ViewStates.Gone;
                textViewAnzahlMat1.Visibility = ViewStates.Gone;
                textViewAnzahlMat1_2.Visibility = ViewStates.Gone;
                textViewAnzahlMat2.Visibility = ViewStates.Gone;
                textViewAnzahlMat2_2.Visibility = ViewStates.Gone;
                textViewAnzahlMat3.Visibility = ViewStates.Gone;
                textViewAnzahlMat3_2.Visibility = ViewStates.Gone;
                textViewAnzahlMat4.Visibility = ViewStates.Gone;
                textViewAnzahlMat4_2.Visibility = ViewStates.Gone;
                textViewAnzahlMat5.Visibility = ViewStates.Gone;
                textViewAnzahlMat5_2.Visibility = ViewStates.Gone;
                textViewAnzahlMat1_3.Visibility = ViewStates.Gone;
                textViewAnzahlMat2_3.Visibility = ViewStates.Gone;
                textViewAnzahlMat3_3.Visibility = ViewStates.Gone;
                textViewAnzahlMat4_3.Visibility = ViewStates.Gone;
                textViewAnzahlMat5_3.Visibility = ViewStates.Gone;
                textViewMat1Name.Visibility = ViewStates.Gone;
                textViewMat1Name_2.Visibility = ViewStates.Gone;
                textViewMat2Name.Visibility = ViewStates.Gone;
                textViewMat2Name_2.Visibility = ViewStates.Gone;
                textViewMat3Name.Visibility = ViewStates.Gone;
                textViewMat3Name_2.Visibility = ViewStates.Gone;
                textViewMat4Name.Visibility = ViewStates.Gone;
                textViewMat4Name_2.Visibility = ViewStates.Gone;
                textViewMat5Name.Visibility = ViewStates.Gone;
                textViewMat5Name_2.Visibility = ViewStates.Gone;
                textViewMat1Name_3.Visibility = ViewStates.Gone;
                textViewMat2Name_3.Visibility = ViewStates.Gone;
                textViewMat3Name_3.Visibility = ViewStates.Gone;
                textViewMat4Name_3.Visibility = ViewStates.Gone;
                textViewMat5Name_3.Visibility = ViewStates.Gone;
                textViewPlatformSaddle.Visibility = ViewStates.Gone;
                textViewTekSaddle.Visibility = ViewStates.Gone;

                textViewSaddleUeberschrift.Text = "-";

                String dinoname_1 = dinoname.Remove(0, 17);

                JObject json1 = (JObject)jsondinodata[dinoname_1];

                // These carry flags are only stored on the instance. This method reads none of
                // them back.
                imageViewCarryPteraX_json = (bool)json1["carryptera"];
                imageViewCarryTapaX_json = (bool)json1["carrytapa"];
                imageViewCarryArgentX_json = (bool)json1["carryargent"];
                imageViewCarryQuetzalX_json = (bool)json1["carryquetzal"];
                imageViewCarryWyvernX_json = (bool)json1["carrywyvern"];
                // The three Saddle flags pick which material groups get filled. A missing or
                // non-boolean value throws before any group is filled.
                SaddleAuflistung1 = (bool)json1["SaddleAuflistung1"];
                SaddleAuflistung2 = (bool)json1["SaddleAuflistung2"];
                SaddleAuflistung3 = (bool)json1["SaddleAuflistung3"];

                // Group 1 uses the unsuffixed keys and also sets the main heading. When it isn't
                // listed, the else branch shows a message in the first count field instead.
                if (SaddleAuflistung1 == true)
                {
                    // A null JSON value concatenates as empty, so the heading becomes just
                    // lang.Name_Saddle.
                    textViewSaddleUeberschrift.Text = lang.Name_Saddle + (String)json1["textViewSaddleUeberschrift"];

                    textViewAnzahlMat1.Text = (String)json1["textViewAnzahlMat1"];
                    textViewAnzahlMat2.Text = (String)json1["textViewAnzahlMat2"];
                    textViewAnzahlMat3.Text = (String)json1["textViewAnzahlMat3"];
                    textViewAnzahlMat4.Text = (String)json1["textViewAnzahlMat4"];
                    textViewAnzahlMat5.Text = (String)json1["textViewAnzahlMat5"];

                    // Name arrays are indexed by Foodnamelang, the same as the kibble names. Every
                    // slot's array is read even if its count is empty, so a missing array throws
                    // and leaves the group hidden.
                    JArray Material1_1 = (JArray)json1["textViewMat1Name"];
                    JArray Material2_1 = (JArray)json1["textViewMat2Name"];
                    JArray Material3_1 = (JArray)json1["textViewMat3Name"];
                    JArray Material4_1 = (JArray)json1["textViewMat4Name"];
                    JArray Material5_1 = (JArray)json1["textViewMat5Name"];

                    textViewMat1Name.Text = Material1_1[Foodnamelang].ToString();
                    textViewMat2Name.Text = Material2_1[Foodnamelang].ToString();
                    textViewMat3Name.Text = Material3_1[Foodnamelang].ToString();
                    textViewMat4Name.Text = Material4_1[Foodnamelang].ToString();
                    textViewMat5Name.Text = Material5_1[Foodnamelang].ToString();

                    // URLs are built for all five slots whether or not a slot will be shown. A
                    // missing key again gives just the base folder address.
                    String Material1 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat1"];
                    String Material2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat2"];
                    String Material3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat3"];
                    String Material4 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat4"];
                    String Material5 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat5"];

                    // A shared no-animation options object, configured like the kibble rows'
                    // objects.
                    var option_1 = new RequestOptions();
                    option_1.DontAnimate_T();
                    // Images load into views that may stay hidden. Loading doesn't depend on the
                    // visibility checks that follow.
                    Glide.With(this).Load(Material1).Apply(option_1).Into(imageViewMat1);
                    Glide.With(this).Load(Material2).Apply(option_1).Into(imageViewMat2);
                    Glide.With(this).Load(Material3).Apply(option_1).Into(imageViewMat3);
                    Glide.With(this).Load(Material4).Apply(option_1).Into(imageViewMat4);
                    Glide.With(this).Load(Material5).Apply(option_1).Into(imageViewMat5);

                    // A slot is shown only when its count text isn't empty. For example, counts
                    // "5", "12", "", "", "" show slots 1 and 2 and leave slots 3 to 5 hidden with
                    // names and images already set.
                    if (textViewAnzahlMat1.Text != "")
                    {
                        imageViewMat1.Visibility = ViewStates.Visible;
                        textViewAnzahlMat1.Visibility = ViewStates.Visible;
                        textViewMat1Name.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat2.Text != "")
                    {
                        imageViewMat2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat2.Visibility = ViewStates.Visible;
                        textViewMat2Name.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat3.Text != "")
                    {
                        imageViewMat3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat3.Visibility = ViewStates.Visible;
                        textViewMat3Name.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat4.Text != "")
                    {
                        imageViewMat4.Visibility = ViewStates.Visible;
                        textViewAnzahlMat4.Visibility = ViewStates.Visible;
                        textViewMat4Name.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat5.Text != "")
                    {
                        imageViewMat5.Visibility = ViewStates.Visible;
                        textViewAnzahlMat5.Visibility = ViewStates.Visible;
                        textViewMat5Name.Visibility = ViewStates.Visible;
                    }

                }
                else
                {
                    // With no first group listed, only the first count field is reused to show
                    // lang.Name_noKibble. Its image, its name and the other slots stay hidden, and
                    // the heading stays "-".
                    textViewAnzahlMat1.Visibility = ViewStates.Visible;
                    textViewAnzahlMat1.Text = lang.Name_noKibble;
                }

                if (SaddleAuflistung2 == true)
                {

                    textViewPlatformSaddle.Text = lang.Name_PlatformSaddle + (String)json1["textViewPlatformSaddle"];

                    textViewAnzahlMat1_2.Text = (String)json1["textViewAnzahlMat1_2"];
                    textViewAnzahlMat2_2.Text = (String)json1["textViewAnzahlMat2_2"];
                    textViewAnzahlMat3_2.Text = (String)json1["textViewAnzahlMat3_2"];
                    textViewAnzahlMat4_2.Text = (String)json1["textViewAnzahlMat4_2"];
                    textViewAnzahlMat5_2.Text = (String)json1["textViewAnzahlMat5_2"];

                    // Same per-language array rule as group 1. A bad array or index throws here,
                    // and group 3 is then never filled.
                    JArray Material1_2_1 = (JArray)json1["textViewMat1Name_2"];
                    JArray Material2_2_1 = (JArray)json1["textViewMat2Name_2"];
                    JArray Material3_2_1 = (JArray)json1["textViewMat3Name_2"];
                    JArray Material4_2_1 = (JArray)json1["textViewMat4Name_2"];
                    JArray Material5_2_1 = (JArray)json1["textViewMat5Name_2"];

                    textViewMat1Name_2.Text = Material1_2_1[Foodnamelang].ToString();
                    textViewMat2Name_2.Text = Material2_2_1[Foodnamelang].ToString();
                    textViewMat3Name_2.Text = Material3_2_1[Foodnamelang].ToString();
                    textViewMat4Name_2.Text = Material4_2_1[Foodnamelang].ToString();
                    textViewMat5Name_2.Text = Material5_2_1[Foodnamelang].ToString();

                    // The "_2" suffix keys select this group's image files, with the same
                    // null-to-base-address behaviour.
                    String Material1_2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat1_2"];
                    String Material2_2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat2_2"];
                    String Material3_2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat3_2"];
                    String Material4_2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat4_2"];
                    String Material5_2 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat5_2"];

                    // A separate options object with the same no-animation setting.
                    var option_2 = new RequestOptions();
                    option_2.DontAnimate_T();
                    Glide.With(this).Load(Material1_2).Apply(option_2).Into(imageViewMat1_2);
                    Glide.With(this).Load(Material2_2).Apply(option_2).Into(imageViewMat2_2);
                    Glide.With(this).Load(Material3_2).Apply(option_2).Into(imageViewMat3_2);
                    Glide.With(this).Load(Material4_2).Apply(option_2).Into(imageViewMat4_2);
                    Glide.With(this).Load(Material5_2).Apply(option_2).Into(imageViewMat5_2);

                    // Shown before the per-slot checks, so the heading can appear above an empty
                    // group.
                    textViewPlatformSaddle.Visibility = ViewStates.Visible;

                    // Same non-empty-count rule as group 1, applied to the "_2" slots.
                    if (textViewAnzahlMat1_2.Text != "")
                    {
                        imageViewMat1_2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat1_2.Visibility = ViewStates.Visible;
                        textViewMat1Name_2.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat2_2.Text != "")
                    {
                        imageViewMat2_2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat2_2.Visibility = ViewStates.Visible;
                        textViewMat2Name_2.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat3_2.Text != "")
                    {
                        imageViewMat3_2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat3_2.Visibility = ViewStates.Visible;
                        textViewMat3Name_2.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat4_2.Text != "")
                    {
                        imageViewMat4_2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat4_2.Visibility = ViewStates.Visible;
                        textViewMat4Name_2.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat5_2.Text != "")
                    {
                        imageViewMat5_2.Visibility = ViewStates.Visible;
                        textViewAnzahlMat5_2.Visibility = ViewStates.Visible;
                        textViewMat5Name_2.Visibility = ViewStates.Visible;
                    }

                }

                if (SaddleAuflistung3 == true)
                {

                    textViewAnzahlMat1_3.Text = (String)json1["textViewAnzahlMat1_3"];
                    textViewAnzahlMat2_3.Text = (String)json1["textViewAnzahlMat2_3"];
                    textViewAnzahlMat3_3.Text = (String)json1["textViewAnzahlMat3_3"];
                    textViewAnzahlMat4_3.Text = (String)json1["textViewAnzahlMat4_3"];
                    textViewAnzahlMat5_3.Text = (String)json1["textViewAnzahlMat5_3"];

                    // Same array-and-index rule. A throw here leaves all of group 3 hidden,
                    // including textViewTekSaddle.
                    JArray Material1_3_1 = (JArray)json1["textViewMat1Name_3"];
                    JArray Material2_3_1 = (JArray)json1["textViewMat2Name_3"];
                    JArray Material3_3_1 = (JArray)json1["textViewMat3Name_3"];
                    JArray Material4_3_1 = (JArray)json1["textViewMat4Name_3"];
                    JArray Material5_3_1 = (JArray)json1["textViewMat5Name_3"];

                    // Names are set for all five slots, whether or not the slot is later shown.
                    textViewMat1Name_3.Text = Material1_3_1[Foodnamelang].ToString();
                    textViewMat2Name_3.Text = Material2_3_1[Foodnamelang].ToString();
                    textViewMat3Name_3.Text = Material3_3_1[Foodnamelang].ToString();
                    textViewMat4Name_3.Text = Material4_3_1[Foodnamelang].ToString();
                    textViewMat5Name_3.Text = Material5_3_1[Foodnamelang].ToString();

                    // The "_3" keys give the image file names. A missing key loads the bare base
                    // address.
                    String Material1_3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat1_3"];
                    String Material2_3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat2_3"];
                    String Material3_3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat3_3"];
                    String Material4_3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat4_3"];
                    String Material5_3 = "https://assets.example/apps/custompics/assets/" + (String)json1["imageViewMat5_3"];

                    // A third options object with the same no-animation setting.
                    var option_3 = new RequestOptions();
                    option_3.DontAnimate_T();
                    Glide.With(this).Load(Material1_3).Apply(option_3).Into(imageViewMat1_3);
                    Glide.With(this).Load(Material2_3).Apply(option_3).Into(imageViewMat2_3);
                    Glide.With(this).Load(Material3_3).Apply(option_3).Into(imageViewMat3_3);
                    Glide.With(this).Load(Material4_3).Apply(option_3).Into(imageViewMat4_3);
                    Glide.With(this).Load(Material5_3).Apply(option_3).Into(imageViewMat5_3);

                    // Only the visibility changes here. This method never sets textViewTekSaddle's
                    // text, and it is shown even if no slot in the group has a count.
                    textViewTekSaddle.Visibility = ViewStates.Visible;

                    // Same non-empty-count rule as the other two groups.
                    if (textViewAnzahlMat1_3.Text != "")
                    {
                        imageViewMat1_3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat1_3.Visibility = ViewStates.Visible;
                        textViewMat1Name_3.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat2_3.Text != "")
                    {
                        imageViewMat2_3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat2_3.Visibility = ViewStates.Visible;
                        textViewMat2Name_3.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat3_3.Text != "")
                    {
                        imageViewMat3_3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat3_3.Visibility = ViewStates.Visible;
                        textViewMat3Name_3.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat4_3.Text != "")
                    {
                        imageViewMat4_3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat4_3.Visibility = ViewStates.Visible;
                        textViewMat4Name_3.Visibility = ViewStates.Visible;
                    }

                    if (textViewAnzahlMat5_3.Text != "")
                    {
                        imageViewMat5_3.Visibility = ViewStates.Visible;
                        textViewAnzahlMat5_3.Visibility = ViewStates.Visible;
                        textViewMat5Name_3.Visibility = ViewStates.Visible;
                    }
                }

            }
            catch (Exception e)
            {
                ;
            }
        }
    }
}
