/*
 * Checks the diet caption that Languages builds. Each case sets a language code, a German diet key
 * and a creature line, runs Languages_switch and reads textViewArt back. The cases compare the
 * captions across diets, languages and creatures.
 */
using ArkCalc;
using Xunit;

namespace ArkCalc.Tests
{
    public class LanguagesTests
    {
        /// <summary>
        /// The three inputs are set first because Languages_switch reads them and fills textViewArt
        /// only when it runs.
        /// </summary>
        static string Diet(string language, string art, string dino)
        {
            var lang = new Languages { Language = language, Art = art, DinoName = dino };
            lang.Languages_switch();
            return lang.textViewArt;
        }

        [Fact]
        public void DietCaptionFollowsGermanKeyWithOmnivoreOverrides()
        {
            Assert.Equal("Art: Pflanzenfresser", Diet("de", "Pflanzenfresser", "Selected Dino is Dodo"));
            Assert.Equal("Art: Fleischfresser", Diet("de", "Fleischfresser", "Selected Dino is Raptor"));
            // Direbear with the meat key and Bulbdog with the mushroom key both become omnivore,
            // while Direbear with the mushroom key stays herbivore.
            Assert.Equal("Art: Allesfresser", Diet("de", "Fleischfresser", "Selected Dino is Direbear"));
            Assert.Equal("Art: Allesfresser", Diet("de", "Mushfresser", "Selected Dino is Bulbdog"));
            Assert.Equal("Art: Pflanzenfresser", Diet("de", "Mushfresser", "Selected Dino is Direbear"));
            Assert.NotEqual(Diet("de", "Fleischfresser", "Selected Dino is Raptor"), Diet("en", "Fleischfresser", "Selected Dino is Raptor"));
            Assert.NotEqual(Diet("en", "Fleischfresser", "Selected Dino is Raptor"), Diet("en", "Fleischfresser", "Selected Dino is Direbear"));
            Assert.Equal(Diet("en", "Fleischfresser", "Selected Dino is Direbear"), Diet("en", "Mushfresser", "Selected Dino is Bulbdog"));
        }
    }
}
