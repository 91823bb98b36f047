/*
 * Checks what the language pick and other saved settings change. That covers the labels on the
 * home page and drawer and the creature names and their order. It also covers the values restored
 * on a later start, either from a reused home or from settings passed as JSON.
 */
using Xunit;

namespace ArkCalc.Tests
{
    public class SettingsLanguageTests
    {
        [Fact]
        public void LanguagePickRelabelsHomeAndDrawerAndResortsCreatures()
        {
            using var app = new App();
            Assert.Contains("textFavorsFood TextView \"Favors Food: Regular Kibble\"", app.Run("show"));

            var screen = app.Run("pick languages_spinner de", "home", "show");
            Assert.Contains("DinoChoice TextView \"Wähle ein Dino:\"", screen);
            Assert.Contains("menu dinostats \"Dino Werte\"", screen);
            // German names are sorted by their translated text, so Schattenwolf moves from the
            // middle to the end.
            Assert.Contains("items Ankylosaurus | Parasaurolophus | Schattenwolf", screen);

            // With checkBoxdinonametranslate ticked, the picker lists the base names under Russian
            // while the labels are still translated.
            screen = app.Run("home", "tap textViewTamingSettings", "tap checkBoxdinonametranslate", "pick languages_spinner ru", "show");
            Assert.Contains("LevelText TextView \"Уровень:\"", screen);
            Assert.Contains("items Ankylo | Direwolf | Parasaur", screen);

            Assert.Contains("DinoChoice TextView \"Choose a Dino:\"", app.Run("pick languages_spinner en", "show"));
        }

        [Fact]
        public void SettingsLeftOnADrawerPageComeBackOnTheNextStart()
        {
            string home;
            using (var app = new App())
            {
                home = app.Home;
                // quit ends the app while the dinostats page is open; every value set before it is
                // expected back on the next start.
                app.Run("pick languages_spinner de", "type lvlenter 120", "tap textViewTamingSettings", "type tamingenter 3",
                    "pick sp_string Schattenwolf", "menu dinostats", "quit");
            }
            using var again = new App(home);
            var screen = again.Run("tap textViewTamingSettings", "show");
            Assert.Contains("lvlenter EditText \"120\"", screen);
            Assert.Contains("tamingenter EditText \"3\"", screen);
            Assert.Contains("sp_string SpinnerSearch selected \"Schattenwolf\"", screen);
            Assert.Contains("languages_spinner Spinner selected \"de\"", screen);
        }

        [Fact]
        public void FirstCalculationUsesTheSavedLanguage()
        {
            // Position 3 in both lists gives French, which the first calculation already uses.
            using var app = App.WithSettings("{\"LangPosition\":3,\"DinoArryLangPosition\":3,\"Showed\":true}");
            Assert.Contains("textFavorsFood TextView \"Favorise la nourriture: Croquettes normales\"", app.Run("show"));
        }

        [Fact]
        public void SinglePlayerSavedWithoutDamageMultiplierCountsHits()
        {
            // A single-player setting saved without a damage multiplier still fills the hit count,
            // here 5 for the bow.
            using var app = App.WithSettings("{\"Single\":\"yes\",\"Showed\":true}");
            Assert.Contains("editBow EditText \"5\"", app.Run("show"));
        }
    }
}
