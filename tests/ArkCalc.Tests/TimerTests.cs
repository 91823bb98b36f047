using System;
using System.Linq;
using ProgressBars;
using Xunit;

namespace ArkCalc.Tests
{
    // Direwolf level 100 from the bundled data: total torpor 3817 at about 2.66 a second, total food 1800
    // at 0.6 a second. Timers tick once a second on real time.
    public class TimerTests
    {
        static App Direwolf()
        {
            var app = new App();
            app.Run("pick sp_string Direwolf", "type lvlenter 100");
            return app;
        }

        static double Number(App app, int id) => double.Parse(app.Text(id));

        static string Bar(App app, int id) => app.Host.OnUi(() =>
        {
            var bar = app.Activity.FindViewById<NumberProgressBar>(id);
            return bar.Progress + "/" + bar.Max;
        });

        static int Sounds(string output) => output.Split('\n').Count(l => l.Trim() == "sound: alarm");

        [Fact]
        public void TorporTimerCountsDownTakesADoseAndStopResets()
        {
            using var app = Direwolf();
            // An empty field starts nothing; had it started, the start below would be refused.
            app.Run("type editTextCurrentTorpor", "tap btnTimerStart", "type editTextCurrentTorpor 1000", "tap btnTimerStart");

            app.Until(() => app.Text(Resource.Id.editTextCurrentTorpor) == "992.02");
            Assert.Equal("992/3817", Bar(app, Resource.Id.progressBarNarco));
            Assert.Equal("Buffer: 00:06:13", app.Text(Resource.Id.textViewBufferTimer));
            Assert.Equal("For Max: 71", app.Text(Resource.Id.textViewNarcoGiveMax));

            // 5 narcotics: 200 torpor, 5 a tick; the hint already counts all of it.
            app.Run("type editTextGiveNacro 5", "tap buttonGiveNacro");
            double given = Number(app, Resource.Id.editTextCurrentTorpor);
            app.Until(() => Number(app, Resource.Id.editTextCurrentTorpor) >= given + 9.99);
            Assert.Equal(given + 10, Number(app, Resource.Id.editTextCurrentTorpor), 2);
            Assert.Equal("For Max: 66", app.Text(Resource.Id.textViewNarcoGiveMax));

            app.Run("tap btnTimerStop");
            Assert.Equal("3817", app.Text(Resource.Id.editTextCurrentTorpor));
            Assert.Equal("3817/3817", Bar(app, Resource.Id.progressBarNarco));
            Assert.Equal("Buffer: 00:23:57", app.Text(Resource.Id.textViewBufferTimer));
            Assert.Equal("0", app.Text(Resource.Id.editTextGiveNacro));
            Assert.Equal("For Max: 0", app.Text(Resource.Id.textViewNarcoGiveMax));
        }

        [Fact]
        public void DosesOfAllKindsPastTheMaximumShareTheRoomThatIsLeft()
        {
            using var app = Direwolf();
            app.Run("type editTextCurrentTorpor 3700", "tap btnTimerStart", "type editTextGiveNacro 1");
            app.Until(() => app.Text(Resource.Id.editTextCurrentTorpor) != "3700");
            // One dose of each kind between two ticks: 7.5, 80 and 25 torpor queued, then 40 with no box.
            var given = app.Host.OnUi(() =>
            {
                foreach (var box in new[] { Resource.Id.checkBoxNarcotic, Resource.Id.checkBoxBioToxin, Resource.Id.checkBoxAscerbic, 0 })
                {
                    if (box != 0) app.View<Android.Widget.CheckBox>(box).Checked = true;
                    app.Activity.btnGiveNacroClick(null);
                    if (box != 0) app.View<Android.Widget.CheckBox>(box).Checked = false;
                }
                return app.Text(Resource.Id.editTextCurrentTorpor);
            });
            string torpor = given, buffer = null;
            app.Until(() =>
            {
                torpor = app.Text(Resource.Id.editTextCurrentTorpor);
                buffer = app.Text(Resource.Id.textViewBufferTimer);
                return torpor != given;
            });
            // The first step (5) leaves room up to 3817 beyond its own 8 steps of 5; a third of it goes to each
            // other kind in its steps of 2.5, 5 and 12.5. The buffer is those steps plus 3817 / 2.656 s.
            double room = (3817 - double.Parse(torpor) - 40) / 3;
            double expected = 8 + room / 2.5 + room / 5 + room / 12.5 + 3817 / 2.656;
            Assert.InRange(TimeSpan.Parse(buffer.Substring("Buffer: ".Length)).TotalSeconds, expected - 2, expected + 2);
        }

        [Fact]
        public void TorporRunningOutWakesTheCreatureAndRefillsTheSection()
        {
            using var app = Direwolf();
            app.Run("type editTextCurrentTorpor 4", "tap btnTimerStart");
            app.Until(() => app.Text(Resource.Id.editTextCurrentTorpor) == "3817");
            Assert.Contains("toast: Dino awake", app.Run("show"));
            Assert.Equal("3817/3817", Bar(app, Resource.Id.progressBarNarco));
            Assert.Equal("Buffer: 00:23:57", app.Text(Resource.Id.textViewBufferTimer));
        }

        [Fact]
        public void StarvationTimerCountsFoodDownAndStops()
        {
            using var app = Direwolf();
            app.Run("type editTextMaxFood 2000", "type editTextCurrentFood 1900", "tap btnStarveTimerStart");
            app.Until(() => app.Text(Resource.Id.editTextCurrentFood) == "1898.8");
            // (1800 - (2000 - 1898.8)) / 0.6 = 2831 s until starved; the target is 2000 - 1800.
            Assert.Equal("00:47:11", app.Text(Resource.Id.textViewStarvedInValue));
            Assert.Equal("200", app.Text(Resource.Id.textViewTargetFoodValue));
            Assert.Equal("1699/1800", Bar(app, Resource.Id.progressBarStarve));

            app.Run("tap btnStarveTimerStop");
            var food = app.Text(Resource.Id.editTextCurrentFood);
            app.Run("wait 1.2");
            Assert.Equal(food, app.Text(Resource.Id.editTextCurrentFood));
        }

        [Fact]
        public void AnArmedAlarmSoundsOnceWhenTheLeadTimeIsReached()
        {
            using var app = Direwolf();
            // 165 torpor: the buffer reads 00:01:01 on the first tick, 00:01:00 on the second.
            app.Run("type editTextCurrentTorpor 165", "type editTextAlarmNarco 1", "tap btnAlarmNarco", "tap btnTimerStart");
            app.Until(() => Number(app, Resource.Id.editTextCurrentTorpor) < 155);
            Assert.Equal(1, Sounds(app.Run("tap btnTimerStop")));

            // 237.5 food: 00:01:00 until starved on the second tick.
            app.Run("type editTextMaxFood 2000", "type editTextCurrentFood 237.5", "type editTextAlarmStarve 1", "tap btnAlarmStarve", "tap btnStarveTimerStart");
            app.Until(() => Number(app, Resource.Id.editTextCurrentFood) < 236);
            Assert.Equal(1, Sounds(app.Run("tap btnStarveTimerStop")));
        }
    }
}
