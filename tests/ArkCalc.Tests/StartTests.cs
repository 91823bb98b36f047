/*
 * Checks the first screen: the home page with the bundled creature list, enabled. It also checks
 * recovery when the cache file is not valid JSON or the saved creature position lies past the end
 * of the list.
 */
using Xunit;

namespace ArkCalc.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsHomePageWithFilledCreaturePicker()
        {
            using var app = new App();
            var screen = app.Run("show");
            Assert.Contains("screen: activity_main", screen);
            Assert.Contains("sp_string SpinnerSearch selected \"Ankylo\" items Ankylo | Direwolf | Parasaur", screen);
            Assert.True(app.View<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string).Enabled);
        }

        [Fact]
        public void StartRecoversFromABrokenCacheAndASavedPositionPastTheList()
        {
            // DeleteJson false keeps the cache file, and the one given here is not valid JSON, so
            // the picker has to fall back to the bundled list.
            using (var app = App.WithSettings("{\"DeleteJson\":false,\"Showed\":true}", ("Dinoarray.txt", "{broken")))
            {
                app.Until(() => app.View<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string).Enabled);
                Assert.Contains("sp_string SpinnerSearch selected \"Ankylo\" items Ankylo | Direwolf | Parasaur", app.Run("show"));
                // a new language reads the bundled names too, not the broken cache
                Assert.Contains("items Ankylosaurus | Parasaurolophus | Schattenwolf", app.Run("pick languages_spinner de", "show"));
            }
            // Position 7 lies past the three creatures, so the picker falls back to the first one,
            // Ankylo.
            using var moved = App.WithSettings("{\"DinoPosition\":7,\"Showed\":true}");
            moved.Until(() => moved.View<SearchableSpinner.Droid.Controls.SpinnerSearch>(Resource.Id.sp_string).Enabled);
            Assert.Contains("sp_string SpinnerSearch selected \"Ankylo\"", moved.Run("show"));
        }
    }
}
