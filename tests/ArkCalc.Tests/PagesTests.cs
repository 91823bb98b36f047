/*
 * Drives the drawer pages through App.Run command strings and searches the text that "show"
 * returns, one line per view with its id, type and state. It covers the overview, recipe and map
 * pickers and the web views they load. It also covers the stat-points page with its shares and
 * tint bands, and the trainee level worked out from the bundled XP table.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ArkCalc.Tests
{
    public class PagesTests
    {
        [Fact]
        public void SpinnerPagesListTheDataAndPickingLoadsAnotherPage()
        {
            using var app = new App();
            var overviews = app.Run("menu dinocalculator", "show");
            // On entry each picker already selects its first item, and that item's page is loaded
            // without a pick.
            Assert.Contains("spinner_OverviewsChange Spinner selected \"Carry overview\" items Carry overview | Breeding overview", overviews);
            Assert.Contains("webViewMapsOverview WebView url https://content.example/apps/overviews/carry.html", overviews);
            Assert.Contains("webViewMapsOverview WebView url https://content.example/apps/overviews/breeding.html", app.Run("pick spinner_OverviewsChange Breeding overview", "show"));

            var recipes = app.Run("menu recipes", "show");
            Assert.Contains("overviewRecipesArrayRecipes_Spinner_wholeapp Spinner selected \"Taming-Kibble-Chart\" items Taming-Kibble-Chart | Recipes", recipes);
            Assert.Contains("webRecipesPage WebView url https://content.example/apps/recipes/kibble-chart.html", recipes);
            Assert.Contains("webRecipesPage WebView url https://content.example/apps/recipes/index.html", app.Run("pick overviewRecipesArrayRecipes_Spinner_wholeapp Recipes", "show"));

            // A map shows its picture; a spawn map its page in the other view.
            var maps = app.Run("menu spawnmap", "show");
            Assert.Contains("MapsSpinner Spinner selected \"The Island\" items The Island | Scorched Earth | Extinction | Extinction - Spawn", maps);
            Assert.Contains("webViewMaps WebView url https://assets-host.example/apps/custompics/assets/TheIsland.jpg", maps);
            Assert.Contains("text007 TextView \"Credits:", maps);
            // Picking the spawn entry loads its page into webViewSpawnMaps, and webViewMaps leaves
            // the screen entirely.
            var spawn = app.Run("pick MapsSpinner Extinction - Spawn", "show");
            Assert.Contains("webViewSpawnMaps WebView url https://content.example/apps/maps/extinction-spawn.html", spawn);
            Assert.DoesNotContain("webViewMaps WebView", spawn);
        }

        [Fact]
        public void StatPointsShowShareAndColourBand()
        {
            using var app = new App();
            // Picking Parasaur fills the icon and the base values, here health 200, which the
            // typed values below are measured against.
            var picked = app.Run("menu dinostats", "pick SearchableSpinnerDinoSelection Parasaur", "show");
            Assert.Contains("imgIcondinostats ImageView image https://content.example/apps/custompics/assets/Parasaur_Icon.png", picked);
            Assert.Contains("lookerhealthStats EditText \"200\"", picked);

            // Level 31 gives 30 points to share among the stats. Each stat's points come from its
            // typed value against the creature's base value.
            app.Run("type lookerlevelStats 31", "type lookerhealthStats 400", "type lookerstaminaStats 245", "type lookeroxygenStats 195",
                "type lookerfoodStats 2400", "type lookerweightStats 285", "type lookermeleeStats 115");
            // Shares are of 30 points, rounded: 5/30 is 16.7, shown as 17%. The six stats take 28
            // points and the unspent line shows the other 2 (7%).
            Assert.Equal("5 pts (17%)", app.Text(Resource.Id.pointsneededhealth));
            Assert.Equal("4 pts (13%)", app.Text(Resource.Id.pointsneededstamina));
            Assert.Equal("3 pts (10%)", app.Text(Resource.Id.pointsneededoxygen));
            Assert.Equal("6 pts (20%)", app.Text(Resource.Id.pointsneededfood));
            Assert.Equal("7 pts (23%)", app.Text(Resource.Id.pointsneededweight));
            Assert.Equal("3 pts (10%)", app.Text(Resource.Id.pointsneededmelee));
            Assert.Equal("2 pts (7%)", app.Text(Resource.Id.pointsneededgesagt));
            // Bands: up to 12 % OrangeRed, 13-16 % Orange, from 17 % Green.
            var screen = app.Run("show");
            // Health at 17% is green, stamina at 13% orange and oxygen at 10% orange-red. The
            // newline after Orange keeps it from matching OrangeRed.
            Assert.Contains("dinoiconStatsHealth ImageView tint Green", screen);
            Assert.Contains("dinoiconStatsStamina ImageView tint Orange\n", screen);
            Assert.Contains("dinoiconStatsOxygen ImageView tint OrangeRed", screen);
            // pointsIcon follows the unspent share with its own bands, so 7% is green.
            Assert.Contains("pointsIcon ImageView tint Green", screen);

            // Unspent points: up to 8 % Green, 9-19 % Orange, from 20 % OrangeRed.
            app.Run("type lookerweightStats 280", "type lookermeleeStats 100");
            // Weight gives back one point and melee three, so the unspent points go from 2 to 6 of
            // 30, which is 20%.
            Assert.Equal("6 pts (20%)", app.Text(Resource.Id.pointsneededgesagt));
            // A comma is the decimal point: 400,4 is 400.4, still 5 points.
            app.Run("type lookerhealthStats 400,4");
            Assert.Equal("5 pts (17%)", app.Text(Resource.Id.pointsneededhealth));
            // At 20% unspent the points icon moves into its orange-red band.
            Assert.Contains("pointsIcon ImageView tint OrangeRed", app.Run("show"));
        }

        [Fact]
        public void TraineeLevelFromXp()
        {
            using var app = new App();
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Dinostatsdata.json")));
            // The XP at index 2 of the bundled table and the bonus level are read from the data
            // file, so the expected texts follow that file.
            int xp = (int)data["dinoxp"]["dinoxpArray"][2], bonus = (int)data["BonusLevel"];
            app.Run("menu dinostats", "type editTextCurrentLevel 50", "type editTextNeededXP " + xp);
            // Level 50 with that XP means two trainee levels are done. The tamed start level was
            // therefore 50 - 2 = 48, and full training adds the bonus to 48.
            Assert.Equal("Trainee LvL done: 2", app.Text(Resource.Id.showResultCurrentTrainLevel));
            Assert.Equal("Tamed Start LvL was: 48", app.Text(Resource.Id.showResultTamedDinoLevel));
            Assert.Equal("LvL after full training is: " + (48 + bonus), app.Text(Resource.Id.showResultAfterAllTrainLevel));
        }
    }
}
