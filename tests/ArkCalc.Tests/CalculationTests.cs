/*
 * Checks the taming calculator's results by driving an App with launcher commands (type into a
 * box, pick from a spinner, tap a button, show the screen) and reading view texts on the UI
 * thread. Most tests start from Parasaur100, so their expected numbers follow from its 12000
 * affinity. Each test owns its App and disposes it, and each App gets a new temporary HOME, so no
 * settings or cached data carry over between tests. Commands run in order, so each assertion sees
 * the state left by all earlier commands of the same test.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ArkCalc.Tests
{
    /// <summary>
    /// Needs no fixture: each test builds the App it uses, and App.cs turns off test
    /// parallelization, so the tests never share a HOME.
    /// </summary>
    public class CalculationTests
    {
        // Parasaur at level 100, multipliers 1: affinity (100 * 100 + 2000) = 12000.
        static App Parasaur100()
        {
            var app = new App();
            app.Run("type lvlenter 100", "pick sp_string Parasaur");
            return app;
        }

        [Fact]
        public void PickShowsFoodTimesTorporNarcoticsAndHits()
        {
            using var app = Parasaur100();
            // 12000 / 400 = 30 kibble, 30 * 80 / 0.5 = 4800 s.
            Assert.Equal("30", app.Text(Resource.Id.editFood1));
            Assert.Equal("01:20:00", app.Text(Resource.Id.textFood1Time));
            Assert.StartsWith("Torpor Total: 1041 / Rate: -1.66", app.Text(Resource.Id.textTorpor));
            Assert.Equal("131-150", app.Text(Resource.Id.editNarcotics));
            Assert.Equal("12", app.Text(Resource.Id.editBow));
            Assert.Equal("Simple Kibble", app.Text(Resource.Id.textFood1Name));
            // Incubation 80 min plus maturation 2777 min.
            Assert.Equal("Total Breeding Time: 01d 23h 37m", app.Text(Resource.Id.textViewtotaltimematuration));
            // Foods without affinity take "00:00:00" and their rows are hidden.
            Assert.DoesNotContain("textFood5Time", app.Run("show"));

            // The level box still holds 100, so the Direwolf is worked out at the same level with
            // its own 13200 affinity.
            app.Run("pick sp_string Direwolf");
            // Favoured Raw Mutton: 13200 / 375 = 36, 36 * 50 / 0.6 = 3000 s.
            Assert.Equal("36", app.Text(Resource.Id.textFood7Count));
            Assert.Equal("00:50:00", app.Text(Resource.Id.textFood7Time));
            Assert.StartsWith("Torpor Total: 3817 / Rate: -2.66", app.Text(Resource.Id.textTorpor));
            Assert.Equal("68-131", app.Text(Resource.Id.editNarcotics));
        }

        [Fact]
        public void KibbleForLabelNamesEveryCreatureOfACommaList()
        {
            // Dinodata.json from the test output folder is changed only in Parasaur's
            // textViewKibbleFor and handed to the app as a cached Dinodata.txt, so the label can
            // only take its text from this file.
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Dinodata.json")));
            data["Parasaur"]["textViewKibbleFor"] = "Ankylo, Direwolf";
            using var app = App.WithSettings("{\"DeleteJson\":false,\"Showed\":true}", ("Dinodata.txt", data.ToString()));
            app.Run("pick sp_string Direwolf", "pick sp_string Parasaur");
            // The whole comma list is kept after the line break, not just its first name.
            Assert.Equal("for: \nAnkylo, Direwolf", app.Text(Resource.Id.textViewKibbleFor));
        }

        [Fact]
        public void NewLevelOrTamingMultiplierRecalculates()
        {
            using var app = Parasaur100();
            // At level 50 the affinity is 50 * 100 + 2000 = 7000, and 7000 / 400 = 17.5 kibble,
            // shown rounded up as 18.
            app.Run("type lvlenter 50");
            Assert.Equal("18", app.Text(Resource.Id.editFood1));
            Assert.Equal("XP for Killing: 177", app.Text(Resource.Id.xptextview));
            // Multiplier 2 halves the need: 3500 / 400 = 8.75, shown as 9.
            app.Run("tap btnTamingSettings", "type tamingenter 2");
            Assert.Equal("9", app.Text(Resource.Id.editFood1));
            // The comma is read as a decimal point: 7000 / 1.5 / 400 = 11.67, shown as 12.
            app.Run("type tamingenter 1,5");
            Assert.Equal("12", app.Text(Resource.Id.editFood1));
        }

        [Fact]
        public void FoodButtonAndCustomMixChangeTheCounts()
        {
            using var app = Parasaur100();
            var screen = app.Run("tap btnFood2", "show");
            // Selection shows only in the show output, as the image URL and the foodselected
            // background, not in any view's text.
            Assert.Contains("foodIcon2 ImageView image https://content.example/apps/custompics/assets/Mejoberry.png background foodselected", screen);
            Assert.StartsWith("Total food: 6000 /", app.Text(Resource.Id.textFoodSummary));
            Assert.Equal("355-374", app.Text(Resource.Id.editNarcotics));

            // A box that does not hold a whole number counts as 0.
            Assert.DoesNotContain("error:", app.Run("type editText1_1 2.5", "tap btnAddFood1"));
            Assert.Equal("100", app.Text(Resource.Id.editText1_1));
            app.Run("type editText1_1 0");

            app.Run("tap CustomCheckBox", "type Strom1EditText 10", "tap btnAddFood2");
            // A tap adds one stack from the creature's data: 10 kibble and 100 berries,
            // 10 * 400 + 100 * 60 affinity in 10 * 160 + 100 * 60 seconds.
            Assert.Equal("100", app.Text(Resource.Id.editText1_2));
            // That is 4000 + 6000 = 10000 affinity in 1600 + 6000 = 7600 s, which is 02:06:40.
            Assert.StartsWith("Affinity Needed: 12000 \nAffinity Supplied: 10000 \nTotal tame time: 02:06:40", app.Text(Resource.Id.textExtra));
        }

        [Fact]
        public void SectionButtonsHideAndShowTheirSections()
        {
            using var app = Parasaur100();
            var buttons = new[] { "tap btnSummary", "tap btnNarcoticsTimer", "tap btnStarveTimer", "tap btnKibbleRezepte", "tap btnSaddle", "tap btnBreeding" };
            string[] contents = { "textEffectiveness", "progressBarNarco", "progressBarStarve", "textViewFavoriteKibble", "textViewAnzahlMat1", "textViewtotaltimebreeding" };
            // The taming settings box starts hidden, so its id is missing from a fresh screen.
            Assert.DoesNotContain("tamingenter", app.Run("show"));
            // One tap on each section button hides its section; the same taps again at the second
            // round show it once more.
            app.Run(buttons);
            // Each tap on btnPicChange_Click switches between the two dossier pictures checked
            // below.
            var screen = app.Run("tap btnTamingSettings", "tap btnPicChange_Click", "show");
            Assert.All(contents, c => Assert.DoesNotContain(c, screen));
            Assert.Contains("textViewSum TextView \"Details - show\"", screen);
            Assert.Contains("tamingenter", screen);
            Assert.Contains("Parasaur_Dossier.jpg", screen);

            app.Run(buttons);
            screen = app.Run("tap btnTamingSettings", "tap btnPicChange_Click", "show");
            Assert.All(contents, c => Assert.Contains(c, screen));
            Assert.Contains("textViewSum TextView \"Details - hide\"", screen);
            Assert.DoesNotContain("tamingenter", screen);
            Assert.Contains("Parasaur_Dossier_Custom.png", screen);
        }

        [Fact]
        public void BadInputFallsBackToOne()
        {
            using var app = Parasaur100();
            // An empty level is skipped while typing and reads as 1 at the next calculation.
            app.Run("type lvlenter");
            Assert.Equal("30", app.Text(Resource.Id.editFood1));
            // The tap on btnSummary recalculates and rewrites the empty box as 1: 1 * 100 + 2000 =
            // 2100 affinity, 2100 / 400 = 5.25, shown as 6.
            app.Run("tap btnSummary");
            Assert.Equal("1", app.Text(Resource.Id.lvlenter));
            Assert.Equal("6", app.Text(Resource.Id.editFood1));
            foreach (var level in new[] { "abc", "0" })
            {
                // Going back to 100 first makes sure the 6 below comes from this value and not
                // from the level left by the previous round.
                app.Run("type lvlenter 100", "type lvlenter " + level);
                Assert.Equal("1", app.Text(Resource.Id.lvlenter));
                Assert.Equal("6", app.Text(Resource.Id.editFood1));
            }
            // A taming or food-rate multiplier that does not parse counts as 1, not 4.
            app.Run("type lvlenter 100", "tap btnTamingSettings");
            // ".5" is refused like "abc"; read as 0.5 it would double the count to 60.
            foreach (var multi in new[] { "abc", ".5" })
            {
                app.Run("type tamingenter " + multi);
                Assert.Equal("1", app.Text(Resource.Id.tamingenter));
                Assert.Equal("30", app.Text(Resource.Id.editFood1));
            }
            // The time stays the 01:20:00 that rate 1 gives at level 100 in the first test.
            app.Run("type foodrateenter x");
            Assert.Equal("1", app.Text(Resource.Id.foodrateenter));
            Assert.Equal("01:20:00", app.Text(Resource.Id.textFood1Time));
        }

        [Fact]
        public void CustomMixCountsOnlyWhenTickedAndStopsAtTheAffinityNeeded()
        {
            using var app = Parasaur100();
            app.Run("type Strom1EditText 10");
            // Without the tick, a typed amount leaves the summary empty.
            Assert.Equal("", app.Text(Resource.Id.textExtra));
            // 50 kibble is more than the 30 this food alone needs; the others are set to 0.
            app.Run("tap CustomCheckBox", "type Strom2EditText 5", "type Strom1EditText 50", "tap btnAddFood2");
            Assert.Equal("30", app.Text(Resource.Id.Strom1EditText));
            Assert.Equal("0", app.Text(Resource.Id.Strom2EditText));
            // All of it is supplied, but the tame ends after the 30 kibble.
            Assert.StartsWith("Affinity Needed: 12000 \nAffinity Supplied: 18000 \nTotal tame time: 01:20:00", app.Text(Resource.Id.textExtra));
        }
    }
}
