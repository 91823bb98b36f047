/*
 * Loads the calculator's three JSON datasets (dino list, dino data, stats data) either from the
 * network, caching them as text files in the user profile folder, or from that cache or the
 * bundled assets. It then builds the sorted name and id arrays for the spinner and reads one
 * dino's taming values. DinoarrayOnline fetches a version record and downloads all three files
 * when the version changed, DeleteJsonFirst is set, or DevMode is on; on failure it subscribes
 * Connectivity_ConnectivityChanged so the load reruns when the network returns. DinoarrayLocal
 * parses cache or assets into jsonDinoArray, jsondinodata and jsondinostatsdata, then runs the
 * follow-up loaders on the main thread. DeleteJsonFirst and DinoarrayVersion are the shared state:
 * DeleteJsonFirst makes the local loaders skip the cache and makes the online loader download
 * again.
 */
using Xamarin.Essentials;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.Content;

using System;
using System.Collections;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Polly;



namespace ArkCalc
{
    public partial class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Retries the online load only for Internet, Unknown or ConstrainedInternet access; other
        /// states leave the handler subscribed and do nothing.
        /// </summary>
        void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            var access = e.NetworkAccess;
            var profiles = e.ConnectionProfiles;
            if (access == NetworkAccess.Internet || access == NetworkAccess.Unknown || access == NetworkAccess.ConstrainedInternet)
            {
                // DinoarrayOnline is async void, so this task finishes at its first await (the 10
                // s delay), not when the downloads end.
                Task task = new Task(() => DinoarrayOnline());
                task.Start();
                try
                {
                    // Unsubscribing makes each subscription trigger one retry; DinoarrayOnline
                    // subscribes again if that retry also fails.
                    Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// Calls GetAsync on the shared httpClient and retries any exception 30 times with 2 s
        /// between tries, so up to 31 attempts and about 60 s of waiting. If the last attempt also
        /// throws, the exception reaches the caller.
        /// </summary>
        private static async Task<string> GetURI(Uri u)
        {
            var result = string.Empty;
            var response = await Policy.Handle<Exception>().WaitAndRetryAsync(30, i => TimeSpan.FromSeconds(2), (ex, timeSpan, retryCount, context) =>
            {
                // onRetry runs before each retry with counts 1 to 30, so this toast appears just
                // before the final attempt, not after it fails.
                if (retryCount == 30)
                {
                    ShowToast("No active internet connection detected. Some features are disabled.", false);
                }
            }).ExecuteAsync(() => httpClient.GetAsync(u));
            // A non-success status is not an exception and is not retried; it returns an empty
            // string. Callers pass that to JObject.Parse, which fails on empty text, so it ends in
            // their catch blocks.
            if (response.IsSuccessStatusCode)
            {
                result = await response.Content.ReadAsStringAsync();
            }
            return result;
        }

        /// <summary>
        /// Returns a task that completes when a dialog button is tapped: true for the positive
        /// button, false for the negative. It must be called on the UI thread because it builds and
        /// shows the dialog.
        /// </summary>
        public Task<bool> AlertAsync(Context context, string title, string message, string positiveButton, string negativeButton)
        {
            // create the task source at the beginning
            var tcs = new TaskCompletionSource<bool>();

            // The using declaration disposes the builder at method exit; Show has already created
            // and displayed the dialog by then.
            using var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetMessage(message);
            // TrySetResult ignores any later result, so only the first button tap sets the task's
            // value.
            builder.SetPositiveButton(positiveButton, (sender, args) =>
            {
                // confirm by setting a result value
                tcs.TrySetResult(true);
            });
            builder.SetNegativeButton(negativeButton, (sender, args) =>
            {
                // confirm by leaving default value
                tcs.TrySetResult(false);
            });
            builder.Show();

            // return the task immediately
            return tcs.Task;
        }

        //Dinoarray Online Laden
        public async void DinoarrayOnline()
        {
            // DinoArrayVersionData falls back to "1", and the three status strings stay empty
            // unless DevMode marks each dataset as fetched.
            string DinoArrayVersionData = "1", dinoarray_txt_get = "", dinodata_txt_get = "", dinostatsdata_txt_get = "";
            bool failversion = false;

            // Every online load, including retries from the connectivity handler, starts 10 s
            // after the call.
            await Task.Delay(10000);


            try
            {
                // Result blocks this thread until GetURI ends, which can take the whole retry
                // window. The version array is read by index: element 0 is compared with
                // DinoarrayVersion, element 1 is stored as AppVersionJson, and the view shows
                // element 2 followed by element 1 in parentheses. For example, a third element
                // "Online" and a second element "2.1" display as "Online (2.1)".
                var versionJson = JObject.Parse(Task.Run(() => GetURI(new("https://calc-data.example/dinoarrayversion.json"))).Result);
                var Dinoarrayversion = (JArray)versionJson["version"];
                DinoArrayVersionData = Dinoarrayversion[0].ToString();
                // The view is updated on the main thread. A failure there is swallowed, so it
                // cannot mark the version fetch as failed.
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        FindViewById<TextView>(Resource.Id.VersionText).Text = Dinoarrayversion[2].ToString() + " (" + Dinoarrayversion[1].ToString() + ")";
                    }
                    catch (Exception e)
                    { }
                });
                AppVersionJson = Dinoarrayversion[1].ToString();
            }
            catch (Exception e)
            {
                // Any failure of the version fetch, including empty text from GetURI, subscribes
                // for a connectivity retry and skips the downloads unless DevMode is on.
                Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                failversion = true;
            }

            // Downloads run when the fetched version differs from the stored one, or when
            // DeleteJsonFirst is set, but only after a successful version fetch; DevMode forces
            // them even after a failed fetch. For example, stored "4" and fetched "5" downloads;
            // stored "5", fetched "5", and both flags false skips.
            if ((DinoarrayVersion != DinoArrayVersionData && failversion == false) || (DeleteJsonFirst == true && failversion == false) || DevMode == true)
            {
                // The three files are fetched and written one after another. If a later one fails,
                // the earlier files are already replaced, so the catch sets DeleteJsonFirst to
                // keep the local loaders away from the mixed cache.
                try
                {
                    //Dinoarray Abrufen
                    var DinoArrayOnline = Task.Run(() => GetURI(new("https://calc-data.example/dinoarray.json")));
                    // Clearing the field first means a failed parse leaves it null rather than
                    // holding an earlier download.
                    jsonDinoArrayOnline = null;
                    jsonDinoArrayOnline = JObject.Parse(DinoArrayOnline.Result);
                    if (jsonDinoArrayOnline != null)
                    {
                        using StreamWriter writer = new(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinoarray.txt"));
                        // Writes the parsed object's JSON text to Dinoarray.txt, replacing any
                        // earlier content; the using declaration also disposes the writer.
                        writer.WriteLine(jsonDinoArrayOnline);
                        try
                        {
                            writer.Close();
                        }
                        catch (Exception ex)
                        { }
                    }
                    // The markers are set only after the file is written, so the DevMode toast
                    // shows which downloads completed.
                    if (DevMode == true) { dinoarray_txt_get = "correct"; }

                    //Dinodata Abrufen
                    var DinoDataOnline = Task.Run(() => GetURI(new("https://calc-data.example/dinodata.json")));
                    jsondinodataOnline = null;
                    jsondinodataOnline = JObject.Parse(DinoDataOnline.Result);
                    if (jsondinodataOnline != null)
                    {
                        using StreamWriter writer = new(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinodata.txt"));
                        // Same write pattern as Dinoarray.txt, into Dinodata.txt.
                        writer.WriteLine(jsondinodataOnline);
                        try
                        {
                            writer.Close();
                        }
                        catch (Exception ex)
                        { }
                    }
                    if (DevMode == true) { dinodata_txt_get = "correct"; }
                    //Dinodatastat Abrufen
                    var DinoStatsDataOnline = Task.Run(() => GetURI(new("https://calc-data.example/dinostatsdata.json")));
                    jsondinostatsdataOnline = null;
                    jsondinostatsdataOnline = JObject.Parse(DinoStatsDataOnline.Result);
                    if (jsondinostatsdataOnline != null)
                    {
                        using StreamWriter writer = new(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinostatsdata.txt"));
                        // Same write pattern, into Dinostatsdata.txt.
                        writer.WriteLine(jsondinostatsdataOnline);
                        try
                        {
                            writer.Close();
                        }
                        catch (Exception ex)
                        { }
                    }
                    if (DevMode == true) { dinostatsdata_txt_get = "correct"; }


                    //End
                    DinoarrayVersion = DinoArrayVersionData;
                    // The stored version and DeleteJsonFirst are updated only after all three
                    // files are written, so a partial run is retried in full.
                    DeleteJsonFirst = false;
                }
                catch (Exception e)
                {
                    // Removed first, so a failed version fetch in the same run does not leave it
                    // subscribed twice.
                    Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
                    Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                    // With DeleteJsonFirst set, DinoarrayLocal reads the bundled assets and the
                    // next successful version fetch downloads again, whatever the version.
                    DeleteJsonFirst = true;
                    failversion = true;
                    // Resetting the stored version to "1" makes a later fetch see a mismatch,
                    // unless the server version is also "1".
                    DinoArrayVersionData = "1";
                    DinoarrayVersion = DinoArrayVersionData;
                };
                if (DevMode == true)
                {
                    // A failed download leaves its marker and every later marker empty in this
                    // toast.
                    RunOnUiThread(() => { Toast.MakeText(this, "DevMode Active Online Data - " + dinoarray_txt_get + " - " + dinodata_txt_get + " - " + dinostatsdata_txt_get, ToastLength.Long).Show(); });
                }
                if (failversion == false)
                {
                    // Runs only when the version fetch and all downloads succeeded, so new data
                    // comes with a cleared Glide image cache.
                    try { Clear_Glide_Cache(); }
                    catch (Exception ex) { }
                }
            }
            // saveset runs on the main thread whenever otherSide is false, whether or not anything
            // was downloaded.
            if (otherSide == false)
            {
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                {
                    saveset();
                });
            }
        }
    
        //Dinoarray Offline Einlesen
        public async void DinoarrayLocal()
        {
            // The view is looked up before any await; this method builds UI state and expects to
            // start on the UI thread.
            var VersionTextView = FindViewById<TextView>(Resource.Id.VersionText);
            int counter = 0;
            // counter always equals i in the loop below, so the three arrays share indexes with
            // the dinoliste order.
            string DinoarrayVersionData = "1", dinoarray_txt = "", dinodata_txt = "", dinostatsdata_txt = "", DinoArray = "", DinoData = "", DinostatsData = "";
            // A run that may read the cache falls back once to the bundled assets when a file
            // fails to read or parse.
            bool fromCache = DeleteJsonFirst == false;
            // Any read or parse failure in this block lands in the catch, which marks the cache as
            // bad. If this run started from the cache, it calls DinoarrayLocal once more; that
            // call has fromCache false, so it reads only the assets and cannot recurse again.
            try
            {
                //Dinoarray Offline
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinoarray.txt")) && DeleteJsonFirst == false)
                {
                    // DeleteJsonFirst is checked again for each dataset, so a failed read here
                    // sends the following datasets to the assets. DinoArray stays empty, and the
                    // Parse below throws into the outer catch.
                    try { DinoArray = await File.ReadAllTextAsync(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinoarray.txt")); }
                    catch (Exception e) { DeleteJsonFirst = true; DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                }
                else
                {
                    // Bundled assets reset the stored version to "1", so the next online load sees
                    // a mismatch and downloads.
                    try { using StreamReader reader = new(Assets.Open("Dinoarray.json")); { DinoArray = reader.ReadToEnd(); } DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                    catch (Exception e) { DinoArray = ""; }
                }
                jsonDinoArray = null;
                // Parse of empty text throws, which happens when both the cache and the asset
                // reads fail.
                jsonDinoArray = JObject.Parse(DinoArray);
                if (DevMode == true) { dinoarray_txt = "found"; }

                //Dinodata Offline
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinodata.txt")) && DeleteJsonFirst == false)
                {
                    // Same cache-or-asset choice as for the dino list, for the dino data.
                    try { DinoData = await File.ReadAllTextAsync(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinodata.txt")); }
                    catch (Exception e) { DeleteJsonFirst = true; DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                }
                else
                {
                    try { using StreamReader reader = new(Assets.Open("Dinodata.json")); { DinoData = reader.ReadToEnd(); } DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                    catch (Exception e) { DinoData = ""; }
                }
                jsondinodata = null;
                jsondinodata = JObject.Parse(DinoData);
                if (DevMode == true) { dinodata_txt = "found"; }

                //Dinostatsdata Offline
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinostatsdata.txt")) && DeleteJsonFirst == false)
                {
                    // Same choice again, for the stats data.
                    try { DinostatsData = await File.ReadAllTextAsync(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinostatsdata.txt")); }
                    catch (Exception e) { DeleteJsonFirst = true; DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                }
                else
                {
                    try { using StreamReader reader = new(Assets.Open("Dinostatsdata.json")); { DinostatsData = reader.ReadToEnd(); } DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; }
                    catch (Exception e) { DinostatsData = ""; }
                }
                jsondinostatsdata = null;
                jsondinostatsdata = JObject.Parse(DinostatsData);
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                {
                    // The status text is set only when all three datasets parsed.
                    VersionTextView.Text = "Status: " + "Cache" + " (" + AppVersionJson + ")";
                });
                if (DevMode == true) { dinostatsdata_txt = "found"; }
            }
            catch (Exception e) { DeleteJsonFirst = true; DinoarrayVersionData = "1"; DinoarrayVersion = DinoarrayVersionData; if (fromCache) { DinoarrayLocal(); return; } }

            if (DevMode == true)
            {
                RunOnUiThread(() => { Toast.MakeText(this, "DevMode Active Local Data - " + dinoarray_txt + " - " + dinodata_txt + " - " + dinostatsdata_txt, ToastLength.Long).Show(); });
            }
            // A failure here while reading the cache marks it bad and reloads from the assets.
            // From the assets a failure is ignored, and the arrays may stay partly filled.
            try
            {
                // dinoliste holds ids in file order, and dinoliste2 maps each id to an array.
                // Element DinoArrayLangPosition becomes the displayed name, and element 1 goes to
                // kibblefortrans. For example, id "x" at position 0 puts
                // dinoliste2["x"][DinoArrayLangPosition] in dinospinner[0] and "x" in
                // dinolisteidori[0].
                var dinoliste = (JArray)jsonDinoArray["dinoliste"];
                // This stores a second reference to the same JObject, not a copy.
                jsonkibblestrans = jsonDinoArray;
                dinospinner = new string[dinoliste.Count];
                dinolisteidori = new string[dinoliste.Count];
                kibblefortrans = new string[dinoliste.Count];
                for (int i = 0; i < dinoliste.Count; i++)
                {
                    dinospinner[counter] = (string)jsonDinoArray["dinoliste2"][(string)jsonDinoArray["dinoliste"][i]][DinoArrayLangPosition];
                    kibblefortrans[counter] = (string)jsonDinoArray["dinoliste2"][(string)jsonDinoArray["dinoliste"][i]][1];
                    dinolisteidori[counter] = (string)jsonDinoArray["dinoliste"][i];
                    counter += 1;
                }
            }
            catch (Exception e) { if (fromCache) { DeleteJsonFirst = true; DinoarrayVersion = "1"; DinoarrayLocal(); return; } }
            // Waits on a pool thread until the stats data is set. A failed cache was replaced by
            // the bundled assets above, so only a broken asset leaves it null.
            bool shouldWait = true;
            // Loops on a pool thread until jsondinostatsdata is set, then posts the five loaders
            // to the main thread as one callback, in this order. The loop exits right after that
            // post.
            await Task.Run(() =>
            {
                while (shouldWait)
                {
                    if (jsondinostatsdata != null)
                    {
                        shouldWait = false;
                        Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                        {
                            jsonBonusLevel();
                            TamingSkillDatenEinlesen();
                            SingleplayerDatenEinlesen();
                            Spinner_Sorting();
                            inapp_imp();
                        });
                    }
                }
            });
        }

        //Dinoarray nach Sprachänderung NEU EINLESEN
        public async void DinoArray_NeuEinlesen()
        {
            // Rebuilds the name arrays with the current DinoArrayLangPosition after a language
            // change, then sorts them. Any exception ends the method silently: if it happens
            // inside the loop the new arrays stay partly filled, and Spinner_Sorting is not
            // called.
            string DinoArray = "";
            int counter = 0;
            try
            {
                //Dinoarray Offline
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinoarray.txt")) && DeleteJsonFirst == false)
                {
                    // Like DinoarrayLocal this skips a cache that DeleteJsonFirst marks as broken
                    // or partial, and reads the bundled assets instead.
                    DinoArray = await File.ReadAllTextAsync(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "Dinoarray.txt"));
                }
                else
                {
                    // An unreadable asset leaves DinoArray empty, so the Parse below throws.
                    try { using StreamReader reader = new(Assets.Open("Dinoarray.json")); { DinoArray = reader.ReadToEnd(); } }
                    catch (Exception e) {  }
                }
                // jsonDinoArray is not cleared first, so a failed parse keeps the previous object.
                jsonDinoArray = JObject.Parse(DinoArray);
                JArray dinoliste = (JArray)jsonDinoArray["dinoliste"];
                dinospinner = new string[dinoliste.Count];
                dinolisteidori = new string[dinoliste.Count];
                kibblefortrans = new string[dinoliste.Count];
                for (int i = 0; i < dinoliste.Count; i++)
                {
                    dinospinner[counter] = (string)jsonDinoArray["dinoliste2"][(string)jsonDinoArray["dinoliste"][i]][DinoArrayLangPosition];
                    kibblefortrans[counter] = (string)jsonDinoArray["dinoliste2"][(string)jsonDinoArray["dinoliste"][i]][1];
                    dinolisteidori[counter] = (string)jsonDinoArray["dinoliste"][i];
                    counter += 1;
                }
                // The flag is set before sorting, so it is true even if Spinner_Sorting then
                // fails.
                DinoArrayLangReload = true;
                Spinner_Sorting();
            }
            catch (Exception e) {  }
        }

        //Dinoarray nach Sprachänderung SORTIEREN
        public void Spinner_Sorting()
        {
            // b indexes the sorted output, helfer is the current position in the unsorted names,
            // and suche is the target slot for that name's id.
            int b = 0, helfer = 0, suche = 0;
            try
            {
                // dinolisteidori itself is never reordered; only dinolisteid ends up holding the
                // ids in sorted order.
                dinolisteid = dinolisteidori;
                ArrayList listA = new ArrayList();
                String[] helperarray = new string[dinospinner.Length];
                // A null name throws here; the catch then skips the sort and Spinner.
                foreach (String name in dinospinner) { listA.Add(name.ToString()); }
                // ArrayList.Sort uses the default comparer, which orders strings by the current
                // culture.
                listA.Sort();
                foreach (string dino in dinospinner)
                {
                    foreach (Object sorted in listA)
                    {
                        if (dino.ToString() == sorted.ToString())
                        {
                            // For each name its position in the sorted list becomes the slot for
                            // its id, keeping ids paired with names. A duplicate name takes the next
                            // slot that is still free, and each id is placed once.
                            suche = Array.IndexOf(listA.ToArray(), dino);
                            // Example: names Rex, Argy, Rex with ids r1, a, r2 sort to Argy, Rex,
                            // Rex. The first Rex takes slot 1 and gets r1, Argy takes slot 0 and
                            // gets a, and the second Rex finds slot 1 filled and takes slot 2 with
                            // r2, giving ids a, r1, r2.
                            while (helperarray[suche] != null) { suche++; }
                            helperarray[suche] = dinolisteid[helfer];
                            break;
                        }
                    }
                    helfer += 1;
                }
                dinolisteid = helperarray;
                // dinospinner is overwritten in place with the sorted names, so index i of
                // dinospinner and of dinolisteid refer to the same dino before Spinner runs.
                foreach (Object sorted in listA) { dinospinner[b] = sorted.ToString(); b += 1; }
                Spinner();
            }               
            catch (Exception e) {  }
        }

        //Dinodatenabfrage Online
        public void Dinodaten_Online()
        {
            try
            {
                // The first 17 characters of dinoname are dropped to form the key into
                // jsondinodata; a shorter string throws and falls through to the defaults.
                var dinoname2 = dinoname.Remove(0, 17);
                // A missing key yields null, and the next indexer on it throws, which also lands
                // in the defaults.
                var jsonr = (JObject)jsondinodata[dinoname2];
                //Nahrungsmittel Bilder
                image_food1_json = (string)jsonr["image_food1"];
                image_food2_json = (string)jsonr["image_food2"];
                image_food3_json = (string)jsonr["image_food3"];
                image_food4_json = (string)jsonr["image_food4"];
                image_food5_json = (string)jsonr["image_food5"];
                image_food6_json = (string)jsonr["image_food6"];
                image_food7_json = (string)jsonr["image_food7"];
                image_food8_json = (string)jsonr["image_food8"];
                foodtop_json = (int)jsonr["foodtop"];
                image_food1_json_mobile = (string)jsonr["image_food1_mobile"];
                //Nahrungsmittel Gewichte
                Food1_json = (double)jsonr["Food1"];
                Food2_json = (double)jsonr["Food2"];
                Food3_json = (double)jsonr["Food3"];
                Food4_json = (double)jsonr["Food4"];
                Food5_json = (double)jsonr["Food5"];
                Food6_json = (double)jsonr["Food6"];
                Food7_json = (double)jsonr["Food7"];
                Food8_json = (double)jsonr["Food8"];
                Food1_json_mobile = (double)jsonr["Food1_mobile"];
                Food1Aff_json = (double)jsonr["Food1Aff"];
                Food2Aff_json = (double)jsonr["Food2Aff"];
                Food3Aff_json = (double)jsonr["Food3Aff"];
                Food4Aff_json = (double)jsonr["Food4Aff"];
                Food5Aff_json = (double)jsonr["Food5Aff"];
                Food6Aff_json = (double)jsonr["Food6Aff"];
                Food7Aff_json = (double)jsonr["Food7Aff"];
                Food8Aff_json = (double)jsonr["Food8Aff"];
                Food1Aff_json_mobile = (double)jsonr["Food1Aff_mobile"];
                //Nahrungsmittel
                var jsonr1 = (JArray)jsonr["Food1name"];
                var jsonr2 = (JArray)jsonr["Food2name"];
                var jsonr3 = (JArray)jsonr["Food3name"];
                var jsonr4 = (JArray)jsonr["Food4name"];
                var jsonr5 = (JArray)jsonr["Food5name"];
                var jsonr6 = (JArray)jsonr["Food6name"];
                var jsonr7 = (JArray)jsonr["Food7name"];
                var jsonr8 = (JArray)jsonr["Food8name"];
                var jsonr9 = (JArray)jsonr["Food1name_mobile"];
                // Foodnamelang selects the language entry in each name array; an index past the
                // end throws into the catch.
                Food1name_json = jsonr1[Foodnamelang].ToString();
                Food2name_json = jsonr2[Foodnamelang].ToString();
                Food3name_json = jsonr3[Foodnamelang].ToString();
                Food4name_json = jsonr4[Foodnamelang].ToString();
                Food5name_json = jsonr5[Foodnamelang].ToString();
                Food6name_json = jsonr6[Foodnamelang].ToString();
                Food7name_json = jsonr7[Foodnamelang].ToString();
                Food8name_json = jsonr8[Foodnamelang].ToString();
                Food1name_json_mobile = jsonr9[Foodnamelang].ToString();



                //Taming Variablen
                XP_json = 0;
                foodrate_json = 0;
                baseaffinity_json = 0;
                affinityperlevel_json = 0;
                basetopor_json = 0;
                basetoporrate_json = 0;
                toporperlevel_json = 0;
                ineffectbyaff_json = 0;
                projectiledamage_json = 0;
                Kibblename_json = "";
                Kibblename_json_mobile = "";
                Art_json = "";

                // Each taming value was reset to zero just above, so after these additions it
                // equals the JSON value.
                XP_json = XP_json + (double)jsonr["XP"];
                foodrate_json = foodrate_json + (double)jsonr["foodrate"];
                baseaffinity_json = baseaffinity_json + (double)jsonr["baseaffinity"];
                affinityperlevel_json = affinityperlevel_json + (double)jsonr["affinityperlevel"];
                basetopor_json = basetopor_json + (double)jsonr["basetorpor"];
                basetoporrate_json = basetoporrate_json + (double)jsonr["basetorporrate"];
                toporperlevel_json = toporperlevel_json + (double)jsonr["torporperlevel"];
                ineffectbyaff_json = ineffectbyaff_json + (double)jsonr["ineffectbyaff"];
                projectiledamage_json = projectiledamage_json + (double)jsonr["projectiledamage"];

                var kibblenames = (JArray)jsonr["kibblename"];
                Kibblename_json = Kibblename_json + kibblenames[Foodnamelang].ToString();
            
                var kibblenamesMobile = (JArray)jsonr["kibblename_mobile"];
                Kibblename_json_mobile = Kibblename_json_mobile + kibblenamesMobile[Foodnamelang].ToString();
                Art_json = (string)jsonr["art"];

            }
            catch (Exception e)
            {
                // The catch sets only the taming fields and the kibble and art names. Food fields
                // assigned before the failure keep their new values, and any not reached keep the
                // previous dino's values.
                XP_json = 0;
                foodrate_json = 1;
                baseaffinity_json = 1;
                affinityperlevel_json = 1;
                basetopor_json = 1;
                basetoporrate_json = 1;
                // Unlike the other taming defaults, which are 0 or 1, toporperlevel_json defaults
                // to 0.06.
                toporperlevel_json = 0.06;
                ineffectbyaff_json = 1;
                projectiledamage_json = 1;
                Kibblename_json = "n/a";
                Kibblename_json_mobile = "n/a";
                // The art field defaults to the literal "Fleischfresser".
                Art_json = "Fleischfresser";
            };
        }

    }
}
