
/*
 * Holds the user-facing text of a creature taming and breeding calculator in nine languages and
 * exposes one language's set at a time. The caller first sets Language, the six hide flags, Art
 * and DinoName, then calls Languages_switch. That method overwrites the string properties with the
 * chosen language's wording, and the same object then supplies every label the screens display.
 * Inputs are read only at call time, so changing a flag, the language or the selected creature
 * afterwards leaves the labels stale until the method runs again. An unrecognised language code
 * changes nothing.
 */
namespace ArkCalc
{
    /// <summary>
    /// One mutable object carries both the inputs that Languages_switch reads and the strings it
    /// produces. Every member is a public auto-property with no validation, so any code holding a
    /// reference can overwrite a label between calls. The next call with a supported Language
    /// replaces those labels again. Until that first call, every string property is null and every
    /// bool is false, so a screen bound to this object before Languages_switch runs would show
    /// empty text.
    /// </summary>
    public class Languages
    {
        /// <summary>
        /// Hint telling the user that tapping the creature picture cycles its images. Like the
        /// other plain string labels, it is written in every supported language case and is
        /// otherwise left untouched.
        /// </summary>
        public string PicChangeTip { get; set; }
        /// <summary>
        /// Diet category key supplied by the caller and read only by the inner switch in
        /// Languages_switch. The keys are the same German words in every language block, such as
        /// Pflanzenfresser, Fleischfresser or Kochfresser. The key itself is therefore never
        /// translated, and it must equal one of the nine case labels exactly, including letter
        /// case. Otherwise textViewArt is not assigned at all.
        /// </summary>
        public string Art { get; set; }
        public bool msg { get; set; }
        public string MessageDialog { get; set; }
        public string LevelText { get; set; }
        /// <summary>
        /// Compared by exact string equality against the whole phrases "Selected Dino is Direbear"
        /// and "Selected Dino is Bulbdog". A bare creature name such as "Direbear" never matches,
        /// so the omnivore overrides apply only when the caller stores the full sentence here. In
        /// this class, only the diet-type label depends on this value.
        /// </summary>
        public string DinoName { get; set; }
        public string DinoChoice { get; set; }
        public string DinoChoiceStats { get; set; }
        /// <summary>
        /// Caption for stat points that bring no benefit. It pairs with the statement in
        /// DinoStatsLegend that movement-speed points on a wild creature are wasted.
        /// </summary>
        public string uselesspoints { get; set; }
        /// <summary>
        /// Long explanatory legend for the stats screen. Its embedded \n sequences split it into
        /// six lines in every language, so any widget that shows it must allow multiple lines or
        /// wrapping.
        /// </summary>
        public string DinoStatsLegend { get; set; }
        public string TotalTime { get; set; }
        /// <summary>
        /// The two multiplier captions end in " x", so a number placed directly after them reads as
        /// a multiplier, for example "Taming Multi x" followed by 3 gives "Taming Multi x3". The
        /// Russian, French and Polish texts also insert \n partway through to keep the caption
        /// narrow.
        /// </summary>
        public string textViewfoodrate { get; set; }
        public string textViewtamingmulti { get; set; }
        /// <summary>
        /// Caption for the knock-out hit counter. The five-second rotation it mentions is wording
        /// only; nothing in this class measures or computes time.
        /// </summary>
        public string textViewKnock { get; set; }
        public string textViewWeapon { get; set; }
        public string textViewMelee { get; set; }
        /// <summary>
        /// Replacement text shown once torpor has run out, meaning the creature is awake.
        /// CurrentFoodnull plays the same role for an empty food value.
        /// </summary>
        public string CurrentTorpornull { get; set; }
        public string textViewCurrentTorpor { get; set; }
        /// <summary>
        /// Prefix that ends in ": " in each language, so the caller appends the buffer amount
        /// directly. The Torpor template spells out the word buffer itself and does not reuse this
        /// property.
        /// </summary>
        public string BufferText { get; set; }
        public string buttonGiveNacro { get; set; }
        /// <summary>
        /// Prefix for the amount needed to reach the maximum. Like BufferText, it ends in ": " so a
        /// number can follow immediately.
        /// </summary>
        public string MaxNacros { get; set; }
        public string textViewNarcoGive { get; set; }
        public string textViewTargetFood { get; set; }
        public string textViewStarvedIn { get; set; }
        public string textViewCurrentFood { get; set; }
        public string textViewMaxFood { get; set; }
        /// <summary>
        /// Urgent prompt shown when current food reaches zero. Every translation ends with three
        /// exclamation marks, which marks it as a warning rather than a value.
        /// </summary>
        public string CurrentFoodnull { get; set; }
        /// <summary>
        /// Captions for three check boxes that swap narcotics for berries, bio toxin or ascerbic.
        /// Only their text comes from here. Whether the boxes exclude one another is decided
        /// wherever they are displayed.
        /// </summary>
        public string checkBoxNarcotic { get; set; }
        public string checkBoxBioToxin { get; set; }
        public string checkBoxAscerbic { get; set; }
        public string textViewFavoriteKibble { get; set; }
        public string textViewproducesKibble { get; set; }
        public string textViewAddRemoveFood { get; set; }
        public string Name_Saddle { get; set; }
        public string Name_PlatformSaddle { get; set; }
        /// <summary>
        /// Word shown when a creature has no kibble. It fills the same position as a kibble name,
        /// so it is a bare word with no punctuation.
        /// </summary>
        public string Name_noKibble { get; set; }
        /// <summary>
        /// Ends with a colon and a space in every language, for example "for: " or "für: ". The
        /// caller can append the target name directly without adding punctuation.
        /// </summary>
        public string Name_for { get; set; }
        /// <summary>
        /// The three growth-stage names, baby, juvenile and adolescent, carry no trailing colon.
        /// This sets them apart from the total_* captions, which are prefixes meant to be followed
        /// by a time value.
        /// </summary>
        public string baby_time { get; set; }
        public string juvenile_time { get; set; }
        public string adolescent { get; set; }
        /// <summary>
        /// The four total_* captions and temprange end in ": " in every language, ready to take a
        /// formatted duration or temperature. The stage names above are standalone words instead.
        /// </summary>
        public string total_maturation { get; set; }
        public string total_breeding { get; set; }
        public string total_incubation { get; set; }
        public string total_pregnancy { get; set; }
        public string temprange { get; set; }
        /// <summary>
        /// Same multiplier convention as textViewfoodrate: a trailing " x" so the hatch or mature
        /// factor can be appended directly.
        /// </summary>
        public string hatchmultitext { get; set; }
        public string maturemultitext { get; set; }
        public string textViewCarryable { get; set; }
        public string buttonWiki { get; set; }
        public string buttonCarryable { get; set; }
        public string buttonRate { get; set; }
        public string buttonKibble { get; set; }
        /// <summary>
        /// Rating request text, separate from buttonRate, which labels the button that starts
        /// rating.
        /// </summary>
        public string Bewerten { get; set; }
        public string XPtext { get; set; }
        public string textViewGathering { get; set; }
        /// <summary>
        /// Output of the inner switch on Art, never an input. If Art matches none of the nine keys,
        /// the switch leaves this property untouched. It then keeps whatever an earlier call wrote,
        /// possibly in a previously selected language, or stays null if no matching call has
        /// happened yet.
        /// </summary>
        public string textViewArt { get; set; }
        /// <summary>
        /// Each caption from here down to textViewtimesofbreeding is paired with the bool that
        /// follows it. The caption names the action the toggle would perform. A true flag, meaning
        /// the section is hidden, produces the "show" wording, and a false flag produces the "hide"
        /// wording.
        /// </summary>
        public string textViewSaddle { get; set; }
        /// <summary>
        /// Read by Languages_switch and never written by it. After the caller flips this flag,
        /// textViewSaddle still shows the old action until Languages_switch runs again. The same
        /// holds for every hide flag below.
        /// </summary>
        public bool hideSaddle { get; set; }
        public string textViewKibbleRezepte { get; set; }
        public bool hideKibble { get; set; }
        public string textViewStarveTimer { get; set; }
        public bool hideStarve { get; set; }
        public string textViewNarcoticTimer { get; set; }
        public bool hideNarco { get; set; }
        /// <summary>
        /// Caption for the general details section. It is driven by the flag named just hide, not
        /// by a flag named after the caption.
        /// </summary>
        public string textViewsum { get; set; }
        /// <summary>
        /// Controls textViewsum only. When it is true, the details caption offers to show the
        /// section; when false, it offers to hide it.
        /// </summary>
        public bool hide { get; set; }
        public string textViewtimesofbreeding { get; set; }
        /// <summary>
        /// Controls textViewtimesofbreeding, using the same inversion as the other five flags.
        /// </summary>
        public bool hideBreeding { get; set; }
        public string FavorsFood { get; set; }
        public string TotalFood { get; set; }
        public string FoodRate { get; set; }
        public string Effectiveness { get; set; }
        public string LvLAfter { get; set; }
        public string MaxLvL { get; set; }
        public string BonusLvL { get; set; }
        public string XPLvL { get; set; }
        public string Affinity { get; set; }
        /// <summary>
        /// Composite format string with two slots. Following the English wording, {0} receives the
        /// affinity needed and {1} the affinity supplied. Passing it to string.Format with fewer
        /// than two arguments throws FormatException. Every translation keeps both slots in this
        /// order.
        /// </summary>
        public string AffinityCustomCalc { get; set; }
        /// <summary>
        /// Composite format string with seven slots, {0} to {6}. In order they hold total torpor,
        /// its rate, the time until torpor drains, and then the buffer refill times for narcotics,
        /// berries, bio toxin and ascerbic. A caller must pass all seven arguments in that order.
        /// Every language keeps the same slot numbering, so a single formatting call works for all
        /// of them.
        /// </summary>
        public string Torpor { get; set; }
        /// <summary>
        /// Short item names for berries, narcotics and bio toxin, as opposed to the longer
        /// check-box captions. They are plain words without trailing punctuation.
        /// </summary>
        public string berrys { get; set; }
        public string narcos { get; set; }
        public string biotoxin { get; set; }
        /// <summary>
        /// Alarm prefix. Most languages end it with "@" so a time can follow; Brazilian Portuguese
        /// uses a word instead. AlarmMin supplies the minute unit, and AlarmSet labels the confirm
        /// button.
        /// </summary>
        public string Alarm { get; set; }
        public string AlarmMin { get; set; }
        public string AlarmSet { get; set; }
        public string Start { get; set; }
        public string Stop { get; set; }
        public string DinoStatsButton { get; set; }
        public string PatchNotes { get; set; }
        public string ArkMap { get; set; }
        public string Engrams { get; set; }
        public string Commands { get; set; }
        /// <summary>
        /// Language code that selects the case in Languages_switch: de, en, ru, es, it, fr, pl,
        /// pt-br or tr. String switch matching in C# is ordinal and case-sensitive, so "EN" or
        /// "pt-BR" match nothing and every label keeps its previous value. A null code also falls
        /// through all cases without error.
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Column headers for the stats table. PerLvL_ and PerLvLT_ contain \n so the wild or tamed
        /// qualifier sits on a second line under the per-level heading. Base_ is the same word in
        /// every language.
        /// </summary>
        public string Stat_ { get; set; }
        public string Base_ { get; set; }
        public string PerLvL_ { get; set; }
        public string PerLvLT_ { get; set; }
        public string DinoStat_ { get; set; }
        public string Points_ { get; set; }
        /// <summary>
        /// Caption for declining a reminder. It is plain text, and this class stores no state for
        /// the choice.
        /// </summary>
        public string Reminder { get; set; }
        public string Taming { get; set; }
        public string Breeding { get; set; }
        public string Name_Mushroom { get; set; }
        public string MoreTools { get; set; }
        public string Singleplayer { get; set; }
        public string SwitchConsole { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// Caption for a taming aid item. It is set in every language case alongside the other tool
        /// and settings captions.
        /// </summary>
        public string TamingBoost { get; set; }
        public string TamingSettings { get; set; }
        public string torporx { get; set; }
        /// <summary>
        /// Caption for the option to keep creature names in English. Several translations mention a
        /// restart, but that is only a hint to the user; nothing in this class restarts anything or
        /// reads this option.
        /// </summary>
        public string dinonametranslate { get; set; }
        /// <summary>
        /// Fills all label properties for the current Language in one pass. It reads Language, the
        /// six hide flags, Art and DinoName, writes only string properties, and returns nothing.
        /// None of its assignments reads a value written earlier in the same call, so the order of
        /// assignments within a case does not matter. Calling it again with the same inputs
        /// reproduces the same strings, so it can be called after any input change.
        /// </summary>
        public void Languages_switch()
        {
            // Outer dispatch on the language code. There is no default branch, so an unknown or
            // null code leaves every property exactly as it was, including labels from a
            // previously selected language.
            switch (Language)
            {
                case "de":
                    // german
                    dinonametranslate = "Englische Dinonamen (Neustart)";
                    TamingSettings = "Öffne Einstellungen ⚙";
                    PicChangeTip = "Zwischen Bildern wechseln (Bild anklicken)";
                    Taming = "Zähmung";
                    Breeding = "Zucht";
                    LevelText = "Level:";
                    DinoChoice = "Wähle ein Dino:";
                    DinoChoiceStats = "Wähle ein Dino:";
                    uselesspoints = "nutzlose Punkte";
                    // Worked example of the legend's arithmetic. A wild creature at level 150 has
                    // 150 - 1 = 149 points, and at a one-in-seven chance per stat that averages
                    // 149 / 7, or about 21.3 points per stat. This is display text only; no stat
                    // values are calculated in this class.
                    DinoStatsLegend = "Für jedes Dino LvL gibt es einen Stat Punkt \nLevel 150 ergibt 149 Stat Punkte (Dino LvL - 1) \nJeder Stat Punkt wird per Zufall verteilt, mit einer Chance von 1/7 (14.28%) auf jede Kathegorie \nDie Laufgeschwindigkeit kann bei wilden Dinos nicht erhöht werden, daher sind alle zugewiesenen Punkte verschwendet \nDer Betäubtheit Stat steigt jeden LvL statisch an \nBitte nur bei wilden Dinos benutzen, betäuben und checken ob sie gute Stats haben";
                    TotalTime = "Gesamt Zähm Zeit: ";
                    textViewfoodrate = "Futterrate Multi x";
                    textViewtamingmulti = "Zähmen Multi x";
                    textViewKnock = "K.o. - Körper Treffer Projektil (5sek Rotation)";
                    textViewWeapon = "Waffen DMG";
                    textViewMelee = "Nahkampf DMG";
                    // Shown in place of the torpor value once it reaches zero. It sits next to
                    // textViewCurrentTorpor, the caption for the live value.
                    CurrentTorpornull = "Dino aufgewacht";
                    textViewCurrentTorpor = "Aktuelle Betäubtheit";
                    BufferText = "Puffer: ";
                    buttonGiveNacro = "Geben";
                    MaxNacros = "Für Max: ";
                    textViewNarcoGive = "Narkotika:";
                    textViewTargetFood = "Futterwert Ziel:";
                    textViewStarvedIn = "Ausgehungert in:";
                    textViewCurrentFood = "Aktuelles Futter";
                    textViewMaxFood = "Max Futter";
                    CurrentFoodnull = "Dino füttern!!!";
                    checkBoxNarcotic = "Beeren anstatt Narkotikum";
                    checkBoxBioToxin = "BioToxin anstatt Narkotikum";
                    checkBoxAscerbic = "Ascerbic anstatt Narkotikum";
                    textViewFavoriteKibble = "Favorit Trockenfutter";
                    textViewproducesKibble = "Produziert Trockenfutter";
                    textViewAddRemoveFood = "Futter hinzufügen/entfernen (Futter Symbol berühren)";
                    Name_Saddle = "Sattel";
                    Name_PlatformSaddle = "Platform Sattel";
                    Name_noKibble = "keine";
                    Name_for = "für: ";
                    baby_time = "Baby";
                    juvenile_time = "Jugendlich";
                    adolescent = "Heranwachsend";
                    total_maturation = "Gesamt Wachstumsprozess: ";
                    total_breeding = "Gesamt Zuchtzeit: ";
                    total_incubation = "Inkubation Zeit: ";
                    total_pregnancy = "Trächtigkeit Zeit: ";
                    temprange = "Inkubation Temperatur: ";
                    hatchmultitext = "brüten Multi x";
                    maturemultitext = "wachsen Multi x";
                    textViewCarryable = "Tragbar durch";
                    buttonWiki = "Öffne offizielle Ark Wiki Seite";
                    buttonCarryable = "Öffne Übersichten";
                    buttonRate = "A-Calc bewerten";
                    buttonKibble = "Rezepte";
                    Bewerten = "Bitte bewerte";
                    XPtext = "Erfahrung für töten ";
                    textViewGathering = "Ressourcen Farmen Top3";
                    FavorsFood = "Favorisiertes Futter: ";
                    TotalFood = "Gesamt Futter: ";
                    FoodRate = "Futterrate: ";
                    Effectiveness = "Effektivität: ";
                    LvLAfter = "LvL nach zähmen: ";
                    MaxLvL = "Max LvL: ";
                    BonusLvL = "Bonus LvL";
                    XPLvL = "XP LvL";
                    // The German torpor template keeps slots {0} to {6} in the same order as the
                    // other languages. Only the surrounding words change, so the caller's argument
                    // list stays the same.
                    Torpor = "Betäubtheit Total: {0} / Rate: {1} \nZeit bis Betäubtheit versagt: {2} \nNachfüllzeit Narkos (Puffer): {3} \nNachfüllzeit Beeren (Puffer): {4} \nNachfüllzeit Bio Toxin (Puffer): {5} \nNachfüllzeit Ascerbic (Puffer): {6}";
                    berrys = "Beeren";
                    narcos = "Narkos";
                    biotoxin = "Bio Toxin";
                    // German affinity template. It keeps {0} for the affinity needed and {1} for
                    // the affinity supplied, matching the order used elsewhere.
                    AffinityCustomCalc = "Affinität erforderlich: {0} \nAffinität erreicht: {1}";
                    Alarm = "Alarm @";
                    AlarmMin = "min";
                    AlarmSet = "Setzen";
                    Start = "Starten";
                    Stop = "Stoppen";
                    DinoStatsButton = "Dino Werte";
                    PatchNotes = "Patch Notes";
                    ArkMap = "Ark Karten";
                    Engrams = "Skillbaum";
                    Commands = "Admin Befehle";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "Pro LvL \n(Wild)";
                    PerLvLT_ = "Pro LvL \n(gezähmt)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "Punkte";
                    Reminder = "Nicht erinnern";
                    // Show/hide inversion traced. If hideSaddle is true, the section is hidden and
                    // the caption becomes "Sattel - anzeigen" (show). If it is false, the caption
                    // becomes "Sattel - verstecken" (hide). Each of the five following blocks
                    // works the same way.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Sattel - anzeigen";
                    }
                    else
                    {
                        textViewSaddle = "Sattel - verstecken";
                    }
                    // Kibble recipes caption, chosen by hideKibble. It follows the same inversion:
                    // hidden gives the show wording.
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Kibble Rezepte - anzeigen";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Kibble Rezepte - verstecken";
                    }
                    // Starve timer caption, chosen by hideStarve. It is independent of the other
                    // flags, so any combination of the six toggles is possible.
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Aushungern Timer - anzeigen";
                    }
                    else
                    {
                        textViewStarveTimer = "Aushungern Timer - verstecken";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Betäubtheit Timer - anzeigen";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Betäubtheit Timer - verstecken";
                    }
                    // The general details caption depends on the flag named hide and is written to
                    // textViewsum.
                    if (hide)
                    {
                        textViewsum = "Details - anzeigen";
                    }
                    else
                    {
                        textViewsum = "Details - verstecken";
                    }
                    // Breeding times caption, chosen by hideBreeding. This is the last flag-driven
                    // label before the tool and settings captions.
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Zuchtzeiten - anzeigen";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Zuchtzeiten - verstecken";
                    }
                    // Captions for the mushroom item, the extra tools entry and the three platform
                    // settings entries. None of them depends on a flag.
                    Name_Mushroom = "Pilz";
                    MoreTools = "Weitere Tools";
                    Singleplayer = "Einzelspieler-Optionen";
                    SwitchConsole = "Ark Switch Einstellungen";
                    Mobile = "Ark Mobile Einstellungen";
                    TamingBoost = "Beruhigender Balsam";
                    torporx = "X-Variant Kreatur";
                    // The inner switch maps the German diet key in Art to a translated "type"
                    // label. It runs after all other labels are set and writes only textViewArt.
                    // Nine keys collapse into five displayed categories: herbivore, carnivore,
                    // carrion eater, egg eater and omnivore. Omnivore is reached only through the
                    // two DinoName overrides.
                    switch (Art)
                    {
                        // Plant eaters. Flowerfresser and Mushfresser produce the same herbivore
                        // label, so three keys share this text.
                        case "Pflanzenfresser":
                            textViewArt = "Art: Pflanzenfresser"; ;
                            break;
                        // Meat eaters start with the carnivore label. The override below replaces
                        // it only for an exact DinoName match, so every other creature with this
                        // key stays carnivore.
                        case "Fleischfresser":
                            textViewArt = "Art: Fleischfresser";
                            // Exact-phrase check. If DinoName is "Selected Dino is Direbear", the
                            // carnivore text just written is replaced with omnivore; if DinoName
                            // is "Direbear" alone, the carnivore text stays.
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "Art: Allesfresser";
                            };
                            break;
                        // Carrion eaters. Kackefresser and Kochfresser are also shown with this
                        // carrion label, so three keys display identically.
                        case "Aasfresser":
                            textViewArt = "Art: Aasfresser";
                            break;
                        // Egg eaters have their own category. No other key maps to it.
                        case "Eggfresser":
                            textViewArt = "Art: Eierfresser";
                            break;
                        // Mushroom eaters are shown as herbivores unless DinoName is exactly
                        // "Selected Dino is Bulbdog", in which case they are shown as omnivores.
                        // The override follows the same write-then-replace pattern as the Direbear
                        // check.
                        case "Mushfresser":
                            textViewArt = "Art: Pflanzenfresser";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "Art: Allesfresser";
                            };
                            break;
                        // Shares the carrion-eater text with Aasfresser. The distinction between
                        // the two keys is lost in the displayed label.
                        case "Kackefresser":
                            textViewArt = "Art: Aasfresser";
                            break;
                        // Shown as carnivore like Fleischfresser, but with no DinoName override,
                        // so the omnivore label can never appear for this key.
                        case "Anglergelfresser":
                            textViewArt = "Art: Fleischfresser";
                            break;
                        // Also displayed as carrion eater. Kochfresser is the third key with that
                        // label.
                        case "Kochfresser":
                            textViewArt = "Art: Aasfresser";
                            break;
                        // Displayed as herbivore, identical to Pflanzenfresser.
                        case "Flowerfresser":
                            textViewArt = "Art: Pflanzenfresser";
                            break;
                    }
                    // Ends the German case after the inner switch. C# does not allow one case
                    // section to fall through into the next, so each language block needs its own
                    // closing break.
                    break;
                // English block. It sets the same labels as the German block; only the text
                // differs. Its wording shows the intended meaning of the shared format slots and
                // toggle captions.
                case "en":
                    dinonametranslate = "Keep dinonames in english";
                    TamingSettings = "Open Settings ⚙";
                    PicChangeTip = "switch between pictures (click on picture)";
                    Taming = "Taming";
                    Breeding = "Breeding";
                    LevelText = "Level:";
                    DinoChoice = "Choose a Dino:";
                    DinoChoiceStats = "Choose a Dino:";
                    uselesspoints = "useless points";
                    DinoStatsLegend = "A Dino is given a stat point for each level \nat level 150 will have 149 stat points (Dino LvL - 1) \nEach of these points are assigned to a random stat, with a change of 1/7 (14.28%) upgrading each stat \nThe movement speed of a wild Dino will not be increased, so that stat point will be useless \nThe Torpor stat is increased static with every level \nWorks only for wild Dinos, knocked it out and check their stats for good Base Stats";
                    TotalTime = "Total tame time: ";
                    textViewfoodrate = "Food rate Multi x";
                    textViewtamingmulti = "Taming Multi x";
                    textViewKnock = "K.o. - Body hits projectile (5sec rotation)";
                    textViewWeapon = "Weapon DMG";
                    textViewMelee = "Melee DMG";
                    CurrentTorpornull = "Dino awake";
                    textViewCurrentTorpor = "Current Torpor";
                    // buttonGiveNacro and BufferText are assigned in the opposite order from the
                    // German block. This has no effect, because no assignment reads another
                    // property.
                    buttonGiveNacro = "Use";
                    BufferText = "Buffer: ";
                    MaxNacros = "For Max: ";
                    textViewNarcoGive = "Narcotics:";
                    textViewTargetFood = "Target Food:";
                    textViewStarvedIn = "Starved in:";
                    textViewCurrentFood = "Current Food";
                    textViewMaxFood = "Max Food";
                    CurrentFoodnull = "feed Dino!!!";
                    checkBoxNarcotic = "Berries instead Narcotic";
                    checkBoxBioToxin = "BioToxin instead Narcotic";
                    checkBoxAscerbic = "Ascerbic instead Narcotic";
                    textViewFavoriteKibble = "Favorite kibble";
                    textViewproducesKibble = "Produces kibble";
                    textViewAddRemoveFood = "add/remove food (touch the food icon)";
                    Name_Saddle = "Saddle";
                    Name_PlatformSaddle = "Platform Saddle";
                    Name_noKibble = "none";
                    Name_for = "for: ";
                    baby_time = "baby";
                    juvenile_time = "juvenile";
                    adolescent = "adolescent";
                    total_maturation = "Total Maturation: ";
                    total_breeding = "Total Breeding Time: ";
                    total_incubation = "Incubation Time: ";
                    total_pregnancy = "Gestation Time: ";
                    temprange = "Incubation temperature: ";
                    hatchmultitext = "hatch Multi x";
                    maturemultitext = "mature Multi x";
                    textViewCarryable = "Carryable by";
                    buttonWiki = "Open official Ark Wiki Page";
                    buttonCarryable = "Open Overviews";
                    buttonRate = "Rate A-Calc";
                    buttonKibble = "Recipes";
                    Bewerten = "Please rate";
                    XPtext = "XP for Killing: ";
                    textViewGathering = "resources gathering Top3";
                    FavorsFood = "Favors Food: ";
                    TotalFood = "Total food: ";
                    FoodRate = "Food rate: ";
                    Effectiveness = "Effectiveness: ";
                    LvLAfter = "LvL after taming: ";
                    MaxLvL = "Max LvL: ";
                    BonusLvL = "Bonus LvL";
                    XPLvL = "XP LvL";
                    // The English torpor template spells out each slot in sequence: total, rate,
                    // drain time, then four buffer refill times. Any new translation must keep all
                    // seven placeholders in this order.
                    Torpor = "Torpor Total: {0} / Rate: {1} \nTime to drain torpor: {2} \nTime to refill narcos (Buffer): {3} \nTime to refill berries (Buffer): {4} \nTime to refill Bio Toxin (Buffer): {5} \nTime to refill Ascerbic (Buffer): {6}";
                    berrys = "berries";
                    narcos = "narcos";
                    biotoxin = "Bio Toxin";
                    // English affinity template: needed first, supplied second, matching the
                    // German and later blocks.
                    AffinityCustomCalc = "Affinity Needed: {0} \nAffinity Supplied: {1}";
                    Alarm = "Alarm @";
                    AlarmMin = "min";
                    AlarmSet = "Set";
                    Start = "Start";
                    Stop = "Stop";
                    DinoStatsButton = "Dino Stats";
                    PatchNotes = "Patch Notes";
                    ArkMap = "Ark Maps";
                    Engrams = "Engrams";
                    Commands = "Admin Commands";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "Per LvL \n(Wild)";
                    PerLvLT_ = "Per LvL \n(Tamed)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "Points";
                    Reminder = "Don´t remind me";
                    // English toggle captions use "show" when the matching flag is true and "hide"
                    // when it is false. Example: with hideSaddle false, textViewSaddle becomes
                    // "Saddle - hide".
                    if (hideSaddle)
                    {
                        textViewSaddle = "Saddle - show";
                    }
                    else
                    {
                        textViewSaddle = "Saddle - hide";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Kibble Recipes - show";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Kibble Recipes - hide";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Starve Timer - show";
                    }
                    else
                    {
                        textViewStarveTimer = "Starve Timer - hide";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Narcotics Timer - show";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Narcotics Timer - hide";
                    }
                    if (hide)
                    {
                        textViewsum = "Details - show";
                    }
                    else
                    {
                        textViewsum = "Details - hide";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Times for Breeding - show";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Times for Breeding - hide";
                    }
                    Name_Mushroom = "Mushroom";
                    MoreTools = "More Tools";
                    Singleplayer = "Singleplayer Options";
                    SwitchConsole = "Ark Switch Settings";
                    Mobile = "Ark Mobile Settings";
                    TamingBoost = "Soothing Balm";
                    torporx = "X-Variant Creature";
                    // English diet labels begin with a lowercase "type:". Since Art keys are the
                    // same German words in every block, a single caller-side value works whatever
                    // the display language.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "type: Herbivore"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "type: Carnivore";
                            // The Direbear and Bulbdog comparison phrases are repeated in every
                            // language block. If the caller changes how DinoName is built, all
                            // nine copies of each comparison would need the same change to keep
                            // the omnivore override.
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "type: Omnivore";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "type: Carrion Eater";
                            break;
                        case "Eggfresser":
                            textViewArt = "type: Egg eater";
                            break;
                        case "Mushfresser":
                            textViewArt = "type: Herbivore";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "type: Omnivore";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "type: Carrion Eater";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "type: Carnivore";
                            break;
                        case "Kochfresser":
                            textViewArt = "type: Carrion Eater";
                            break;
                        case "Flowerfresser":
                            textViewArt = "type: Herbivore";
                            break;
                    }
                    break;
                // Russian block. Like the others, it assigns the full label set and then the diet
                // label. Its multiplier captions include line breaks for layout.
                case "ru":
                    dinonametranslate = "английские динонамы (перезагрузка)";
                    TamingSettings = "Настройки ⚙";
                    PicChangeTip = "переключение между изображениями (нажмите на картинку)";
                    Taming = "укрощение";
                    Breeding = "разведение";
                    LevelText = "Уровень:";
                    DinoChoice = "Выберите Дино:";
                    DinoChoiceStats = "Выберите Дино:";
                    uselesspoints = "Неиспользуемые очки";
                    DinoStatsLegend = "Дино получает очко характеристики за каждый уровень \nНа уровне 150 он будет иметь 149 очков характеристики (Уровень Дино -1) \nКаждое очко тратится на случайную характеристику, с шансом 1/7 (14.28%) повышая каждую характеристику \nСкорость перемещения дикого Дино не будет расти и очки стат останутся неиспользованными \n Оглушение построянно повышается с каждым уровнем \nРаботает только для диких Дино, оглушите их и проверьте их статы, чтобы найти хорошие Базовые Характеристики";
                    TotalTime = "Итоговое время приручения: ";
                    // Both Russian multiplier captions put \n before the final word. They still
                    // end in " x", so an appended number sits on the second line.
                    textViewfoodrate = "Множитель \nКачества еды x";
                    textViewtamingmulti = "Множитель \nПриручения x";
                    textViewKnock = "Оглушение - Количество попаданий (5сек между попаданиями)";
                    textViewWeapon = "Урон оружия";
                    textViewMelee = "Урона ближнего боя";
                    CurrentTorpornull = "Дино очнулся";
                    textViewCurrentTorpor = "Текущее оглушение";
                    buttonGiveNacro = "Использовать";
                    BufferText = "Запас: ";
                    MaxNacros = "До предела: ";
                    textViewNarcoGive = "Наркотик:";
                    textViewTargetFood = "Необходимый уровень сытости:";
                    textViewStarvedIn = "Оголодает через:";
                    textViewCurrentFood = "Текущая сытость";
                    textViewMaxFood = "Максимальная сытость";
                    CurrentFoodnull = "накормите Дино!!!";
                    checkBoxNarcotic = "Наркобери вместо Наркотика";
                    checkBoxBioToxin = "Биотоксин вместо Наркотика";
                    checkBoxAscerbic = "Ascerbic вместо Наркотика";
                    textViewFavoriteKibble = "Любимые Кибблы";
                    textViewproducesKibble = "Производимые Кибблы";
                    textViewAddRemoveFood = "добавить/убрать еду (коснитесь иконки еды)";
                    Name_Saddle = "Седло";
                    Name_PlatformSaddle = "Седло-платформа";
                    Name_noKibble = "нет";
                    Name_for = "для: ";
                    baby_time = "Малыш";
                    juvenile_time = "Юнец";
                    adolescent = "Подросток";
                    total_maturation = "Время Выращивания: ";
                    total_breeding = "Время Размножения: ";
                    total_incubation = "Время Инкубации: ";
                    total_pregnancy = "Время Беременности: ";
                    temprange = "Температура Инкубации: ";
                    hatchmultitext = "Коэффициент Вылупления x";
                    maturemultitext = "Коэффициент Вырастания x";
                    textViewCarryable = "Способны поднять";
                    buttonWiki = "Арк Википедии (на английском)";
                    buttonCarryable = "Открыть сводка";
                    buttonRate = "Оцените A-Calc";
                    buttonKibble = "Рецепты";
                    Bewerten = "Пожалуйста, оцените";
                    XPtext = "Опыт за убийство: ";
                    textViewGathering = "сбор ресурсов Топ3";
                    FavorsFood = "Любимая Еда: ";
                    TotalFood = "Всего еды: ";
                    FoodRate = "Качество еды: ";
                    Effectiveness = "Эффективность: ";
                    LvLAfter = "Уровень после приручения: ";
                    MaxLvL = "Максимальный Уровень: ";
                    BonusLvL = "Дополнительные уровни";
                    XPLvL = "Уровней за опыт";
                    // Russian torpor template. Its seven slots stay in the shared order, so the
                    // same argument list fills it.
                    Torpor = "Всего оглушения: {0} / Скорость: {1} \nВремя до окончания оглушения: {2} \nВремя до пополнения Наркотика (запас): {3} \nВремя до пополнения Наркобери (запас): {4} \nВремя до пополнения биотоксину (запас): {5} \nВремя до пополнения Ascerbic (запас): {6}";
                    berrys = "Наркобери";
                    narcos = "Наркотик";
                    biotoxin = "Биотоксин";
                    AffinityCustomCalc = "Привязанность Необходимо: {0} \nПолучаемая Привязанность: {1}";
                    Alarm = "Будильник @";
                    AlarmMin = "мин";
                    AlarmSet = "Установить";
                    Start = "Старт";
                    Stop = "Стоп";
                    DinoStatsButton = "Характеристики Дино";
                    PatchNotes = "Список изменений";
                    ArkMap = "Карты Арк";
                    Engrams = "Энграммы";
                    Commands = "Команды";
                    Stat_ = "класс";
                    Base_ = "Base";
                    PerLvL_ = "за уровень \n(дикий)";
                    PerLvLT_ = "за уровень \n(приручили)";
                    DinoStat_ = "класс Дино";
                    Points_ = "точек";
                    Reminder = "не помню";
                    // Russian toggle captions follow the same inversion. Example: hideKibble true
                    // gives the show variant for the kibble recipes caption.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Седло - показать";
                    }
                    else
                    {
                        textViewSaddle = "Седло - скрыть";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Рецепты Киблов - показать";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Рецепты Киблов - скрыть";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Таймер сытости - показать";
                    }
                    else
                    {
                        textViewStarveTimer = "Таймер сытости - скрыть";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Таймер Наркотика - показать";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Таймер Наркотика - скрыть";
                    }
                    if (hide)
                    {
                        textViewsum = "Детали - показать";
                    }
                    else
                    {
                        textViewsum = "Детали - скрыть";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Время выращивания - показать";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Время выращивания - скрыть";
                    }
                    Name_Mushroom = "Гриб";
                    MoreTools = "больше инструментов";
                    Singleplayer = "Одиночные варианты игрока";
                    SwitchConsole = "Настройки переключателя ковчега";
                    Mobile = "Настройки мобильного Ark";
                    TamingBoost = "Успокаивающий бальзам";
                    torporx = "X-Вариант Существо";
                    // Russian diet labels use the same nine German keys and the same two DinoName
                    // overrides as every other block.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "Тип: Травоядное"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "Тип: Хищник";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "Тип: Всеядное";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "Тип: Трупоед";
                            break;
                        case "Eggfresser":
                            textViewArt = "Тип: Яйцеед";
                            break;
                        case "Mushfresser":
                            textViewArt = "Тип: Травоядное";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "Тип: Всеядное";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "Тип: Трупоед";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "Тип: Хищник";
                            break;
                        case "Kochfresser":
                            textViewArt = "Тип: Трупоед";
                            break;
                        case "Flowerfresser":
                            textViewArt = "Тип: Травоядное";
                            break;
                    }
                    break;
                // Spanish block, with the same labels and structure as the other cases.
                case "es":
                    dinonametranslate = "Los dinonames ingleses (reinicio)";
                    TamingSettings = "Abrir Configuración ⚙";
                    PicChangeTip = "Cambiar entre las imágenes (haga clic en la imagen)";
                    Taming = "Domadura";
                    Breeding = "Crecimiento";
                    LevelText = "Nivel:";
                    DinoChoice = "Elegir el Dino:";
                    DinoChoiceStats = "Elegir el Dino:";
                    uselesspoints = "puntos inútiles";
                    DinoStatsLegend = "A un Dino obtiene un punto de stat por cada nivel \nat en nivel 150 tendrá 149 puntos de estadísticas (Dino LvL - 1) \nCada de estos puntos se asignan a una estadística aleatoria, con un cambio de 1/7 (14,28%) actualizando cada stat \nLa velocidad de movimiento de un Dino salvaje no aumentara, de manera que el punto de estadísticas será inútil su estadistica \nEl Torpor estático se incrementa con cada nivel \ntrabaja sólo para Dinos salvajes, lo dormis y comprobar sus estadísticas para los buenos Base Stats";
                    TotalTime = "Tiempo total de tameo: ";
                    textViewfoodrate = "Tarifa de Comida Multi x";
                    textViewtamingmulti = "Tameo Multi x";
                    textViewKnock = "Golpes para KO (Rotación de 5sec)";
                    textViewWeapon = "Daño del Arma";
                    textViewMelee = "Daño Fisico";
                    CurrentTorpornull = "Se despierta en";
                    textViewCurrentTorpor = "Torpor Actual";
                    buttonGiveNacro = "Usar";
                    BufferText = "Buffer: ";
                    MaxNacros = "Para el Max: ";
                    textViewNarcoGive = "Narcóticos:";
                    textViewTargetFood = "Comida objectiva:";
                    textViewStarvedIn = "Tendra hambre en:";
                    textViewCurrentFood = "Comida actual";
                    textViewMaxFood = "Comida maxima";
                    CurrentFoodnull = "Dale de comer al dino!!!";
                    checkBoxNarcotic = "Bayas en lugar de Narcóticos";
                    checkBoxBioToxin = "Biotoxina en lugar de Narcóticos";
                    checkBoxAscerbic = "Ascerbic en lugar de Narcóticos";
                    textViewFavoriteKibble = "Kibble favorito";
                    textViewproducesKibble = "Kibble que produce";
                    textViewAddRemoveFood = "Agregar/Quitar comida (Toca el icono)";
                    Name_Saddle = "Montura";
                    Name_PlatformSaddle = "Montura con plataforma";
                    Name_noKibble = "nada";
                    Name_for = "por: ";
                    baby_time = "bebe";
                    juvenile_time = "juvenil";
                    adolescent = "adolecente";
                    total_maturation = "Maduración total: ";
                    total_breeding = "Tiempo total de crecimiento: ";
                    total_incubation = "Tiempo de incubacion: ";
                    total_pregnancy = "Tiempo de Gestacion: ";
                    temprange = "Temperatura de incubación: ";
                    hatchmultitext = "Eclosión Multi x";
                    maturemultitext = "Maduración Multi x";
                    textViewCarryable = "Transportable por";
                    buttonWiki = "Abrir página oficial Ark Wiki";
                    buttonCarryable = "Vistas generales";
                    buttonRate = "Puntua A-Calc";
                    buttonKibble = "Recetas";
                    Bewerten = "Por Favor Puntuanos";
                    XPtext = "Exp. por Matar: ";
                    textViewGathering = "recursos obtenidos Top3";
                    FavorsFood = "Comida favorita: ";
                    TotalFood = "Total de comida: ";
                    FoodRate = "Puntos de Comida: ";
                    Effectiveness = "Efectividad: ";
                    LvLAfter = "Nivel despues de domado: ";
                    MaxLvL = "Nivel Maximo: ";
                    BonusLvL = "Bonificación de Nivel";
                    XPLvL = "Nivel de Exp";
                    // The Spanish torpor template keeps {0} to {6} in order, even though its
                    // wording for the refill lines differs from the English.
                    Torpor = "Torpor Total: {0} / Puntos: {1} \nTiempo para terminar el torpor: {2} \nTiempo para aplicar narcoticos (Buffer): {3} \nTiempo para aplicar ballas (Buffer): {4} \nTiempo para aplicar La toxina Bio (Buffer): {5} \nTiempo para aplicar Ascerbic (Buffer): {6}";
                    berrys = "ballas";
                    narcos = "narcos";
                    biotoxin = "Biotoxina";
                    AffinityCustomCalc = "Afinidad Necesaria: {0} \nSuministrar Afinidad: {1}";
                    Alarm = "Alarma @";
                    AlarmMin = "min";
                    AlarmSet = "Establecer";
                    Start = "Iniciar";
                    Stop = "Parar";
                    DinoStatsButton = "Stadisticas del Dino";
                    PatchNotes = "Notas del Parche";
                    ArkMap = "Mapas de Ark";
                    Engrams = "Engramas";
                    Commands = "Comandos";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "Por nivel \n(caza)";
                    PerLvLT_ = "Por nivel \n(amansado)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "Puntos";
                    Reminder = "no recuerdo";
                    // Spanish toggle captions use Mostrar for a true flag and Ocultar for a false
                    // one, following the shared inversion rule.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Monturas - Mostrar";
                    }
                    else
                    {
                        textViewSaddle = "Monturas - Ocultar";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Recetas de Pienso - Mostrar";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Recetas de Pienso - Ocultar";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Tiempo de Hambre - Mostrar";
                    }
                    else
                    {
                        textViewStarveTimer = "Tiempo de Hambre - Ocultar";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Tiempo de Narcoticos - Mostrar";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Tiempo de Narcoticos - Ocultar";
                    }
                    if (hide)
                    {
                        textViewsum = "Detalles - Mostrar";
                    }
                    else
                    {
                        textViewsum = "Detalles - Ocultar";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Tiempo de crecimiento - Mostrar";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Tiempo de crecimiento - Ocultar";
                    }
                    Name_Mushroom = "Hongo";
                    MoreTools = "más herramientas";
                    Singleplayer = "Opciones para un solo jugador";
                    SwitchConsole = "Configuración del interruptor Ark";
                    Mobile = "Configuración móvil de Ark";
                    TamingBoost = "Bálsamo Calmante";
                    torporx = "Criatura variante X";
                    // Spanish diet labels. This block's herbivore line has a single semicolon,
                    // unlike several others; either way the assigned text is the same kind of
                    // value.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "tipo: Herbivoro";
                            break;
                        case "Fleischfresser":
                            textViewArt = "tipo: Carnivoro";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "tipo: Omnivoro";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "tipo: Elemento de Carroña";
                            break;
                        case "Eggfresser":
                            textViewArt = "tipo: Come huevo";
                            break;
                        case "Mushfresser":
                            textViewArt = "tipo: Herbivoro";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "tipo: Omnivoro";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "tipo: Elemento de Carroña";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "tipo: Carnivoro";
                            break;
                        case "Kochfresser":
                            textViewArt = "tipo: Elemento de Carroña";
                            break;
                        case "Flowerfresser":
                            textViewArt = "tipo: Herbivoro";
                            break;
                    }
                    break;
                // Italian block, with the same label set and ordering of sections as the other
                // languages.
                case "it":
                    dinonametranslate = "Dinonimi inglesi (riavvio)";
                    TamingSettings = "Aperto Impostazioni ⚙";
                    PicChangeTip = "passare tra le immagini (clicca sulla foto)";
                    Taming = "Addomesticare";
                    Breeding = "Allevamento";
                    LevelText = "Livello:";
                    DinoChoice = "Scegliere un Dino:";
                    DinoChoiceStats = "Scegliere un Dino:";
                    uselesspoints = "Punti inutili";
                    DinoStatsLegend = "Un Dino è dato un punto stat per ogni livello \nAT livello 150 avrà 149 punti stat (Dino LvL - 1) \nCiascuno di questi punti vengono assegnati a una statistica a caso, con un cambio di 1/7 (14,28%) l'aggiornamento ogni stat \nLa velocità di movimento di un Dino selvaggio non sarà aumentata, modo che stat punto sarà inutile \nIl torpore stat è aumentato statica con tutti i livelli \nFunziona solo per selvatici Dinos, lo sconfigge e controllare le loro statistiche per buone statistiche di Base";
                    TotalTime = "Tempo totale di doma: ";
                    textViewfoodrate = "Tasso di cibo Multi x";
                    textViewtamingmulti = "Addomesticare Multi x";
                    textViewKnock = "K.o. - Corpo hits proiettile (rotazione di 5sec)";
                    textViewWeapon = "Arma DMG";
                    textViewMelee = "Mischia DMG";
                    CurrentTorpornull = "Dino sveglio";
                    textViewCurrentTorpor = "Torpore attuale";
                    buttonGiveNacro = "Usa";
                    BufferText = "Buffer: ";
                    MaxNacros = "Per massimo: ";
                    textViewNarcoGive = "Narcotici:";
                    textViewTargetFood = "Cibo di destinazione:";
                    textViewStarvedIn = "Morto di fame:";
                    textViewCurrentFood = "Cibo attuale";
                    textViewMaxFood = "Massimo Cibo";
                    CurrentFoodnull = "alimente Dino!!!";
                    checkBoxNarcotic = "Frutti di bosco invece Narcotico";
                    checkBoxBioToxin = "Biotossina invece Narcotico";
                    checkBoxAscerbic = "Ascerbic invece Narcotico";
                    textViewFavoriteKibble = "Kibble preferita";
                    textViewproducesKibble = "Produce kibble";
                    textViewAddRemoveFood = "aggiungere/rimuovere cibo (tocco sull'icona di cibo)";
                    Name_Saddle = "Sella";
                    Name_PlatformSaddle = "Piattaforma Sella";
                    Name_noKibble = "nessuno";
                    Name_for = "per: ";
                    baby_time = "bambino";
                    juvenile_time = "giovanile";
                    adolescent = "adolescente";
                    total_maturation = "Maturazione Totale: ";
                    total_breeding = "Tempo Totale D'allevamento: ";
                    total_incubation = "Tempo Di Incubazione: ";
                    total_pregnancy = "Tempo Di Gestazione: ";
                    temprange = "Temperatura Di Incubazione: ";
                    hatchmultitext = "uscire dal guscio Multi x";
                    maturemultitext = "maturare Multi x";
                    textViewCarryable = "Trasportabile da";
                    buttonWiki = "Aperto Ark Wiki Page ufficiale";
                    buttonCarryable = "Panoramica aperte";
                    buttonRate = "Tasso A-Calc";
                    buttonKibble = "Ricette";
                    Bewerten = "Si prega di tasso";
                    XPtext = "XP per uccidere: ";
                    textViewGathering = "racolta di risorse Top3";
                    FavorsFood = "Cibo Favorito: ";
                    TotalFood = "Totale di cibo: ";
                    FoodRate = "Tasso di cibo: ";
                    Effectiveness = "Efficacia: ";
                    LvLAfter = "LvL dopo domare: ";
                    MaxLvL = "Massimo LvL: ";
                    BonusLvL = "Bonus LvL";
                    XPLvL = "XP LvL";
                    // The Italian torpor template still contains all seven placeholders in order,
                    // so callers need no language-specific handling for it.
                    Torpor = "Totale di Accidia: {0} / Tasso: {1} \nTempo : {2} \nTempo ricaricare narcotici (Buffer): {3} \nTempo ricaricare frutti di bosco (Buffer): {4} \nTempo ricaricare Bio tossina (Buffer): {5} \nTempo ricaricare Ascerbic (Buffer): {6}";
                    berrys = "frutti di bosco";
                    narcos = "narcotici";
                    biotoxin = "Biotossina";
                    AffinityCustomCalc = "Affinità Necessari: {0} \nAffinità fornito: {1}";
                    Alarm = "Allarme @";
                    AlarmMin = "min";
                    AlarmSet = "regolare";
                    Start = "Inizio";
                    Stop = "Stop";
                    DinoStatsButton = "Stats di Dino";
                    PatchNotes = "Appunti Parch";
                    ArkMap = "Ark Carte";
                    Engrams = "Enggrams";
                    Commands = "Comandi Admin";
                    Stat_ = "Stato";
                    Base_ = "Base";
                    PerLvL_ = "Per LvL \n(selvatico)";
                    PerLvLT_ = "Per LvL \n(addomesticato)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "Punti";
                    Reminder = "Non ricordarmelo";
                    // Italian toggle captions use mostra when the flag is true and segreto when it
                    // is false.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Sella - mostra";
                    }
                    else
                    {
                        textViewSaddle = "Sella - segreto";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "kipple Ricette - mostra";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Kipple Rictette - segreto";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Timer di fame - mostra";
                    }
                    else
                    {
                        textViewStarveTimer = "Timer di fame - segreto";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Timer di narcotici - mostra";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Timer di narcotici - segreto";
                    }
                    if (hide)
                    {
                        textViewsum = "Dettagli - mostra";
                    }
                    else
                    {
                        textViewsum = "Dettagli - segreto";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Animale da riproduzione - mostra";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Tempo peranimale da riproduzione - segreto";
                    }
                    Name_Mushroom = "Fungho";
                    MoreTools = "più strumenti";
                    Singleplayer = "Opzioni per giocatore singolo";
                    SwitchConsole = "Impostazioni interruttore Ark";
                    Mobile = "Impostazioni mobili Ark";
                    TamingBoost = "Balsamo Lenitivo";
                    torporx = "Creatura X-Variant";
                    // Italian diet labels. The two DinoName overrides work exactly as in the other
                    // languages.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "categoria: Erbivoro"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "categoria: Carnivoro";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "categria: Omnivore";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "categria: Mangiatore di carogne";
                            break;
                        case "Eggfresser":
                            textViewArt = "categoria: Mangiatore di uova";
                            break;
                        case "Mushfresser":
                            textViewArt = "categoria: Erbivoro";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "categria: Omnivore";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "categria: Mangiatore di carogne";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "categoria: Carnivoro";
                            break;
                        case "Kochfresser":
                            textViewArt = "categria: Mangiatore di carogne";
                            break;
                        case "Flowerfresser":
                            textViewArt = "categoria: Erbivoro";
                            break;
                    }
                    break;
                // French block, with the same label set as the other cases.
                case "fr":
                    dinonametranslate = "Les dinonames anglais (redémarrage)";
                    TamingSettings = "Ouvrir les paramètres ⚙";
                    PicChangeTip = "Basculer entre les images (cliquer sur l'image)";
                    Taming = "Apprivoisement";
                    Breeding = "Breeding";
                    LevelText = "Niveau:";
                    DinoChoice = "Choisir un dino:";
                    DinoChoiceStats = "Choisir un dino:";
                    uselesspoints = "points inutiles";
                    DinoStatsLegend = "Un Dino reçoit un point stat pour chaque niveau \nat un niveau 150 aura 149 points de stats (Dino LvL - 1) \nChacun de Ces points sont assignés à une statistique aléatoire, avec un changement de 1/7 (14.28%) augmentant chaque stat \nLa vitesse de déplacement d'un Dino sauvage ne sera pas augmentée, de sorte que le point de stat sera inutile \nLa stat de Torpeur est augmentée et est statique à tous les niveaux \nFonctionne uniquement pour les Dinos sauvages, les endormir et vérifier leurs stats pour avoir de bonnes statistiques de base";
                    TotalTime = "Temps d'apprivoisement total: ";
                    // Both French multiplier captions contain \n and end in " x", like the Russian
                    // and Polish versions.
                    textViewfoodrate = "Multiplicateur du \ntaux de nourriture x";
                    textViewtamingmulti = "multiplicateur \nd'apprivoisement x";
                    textViewKnock = "K.O. - Projectile touche le corps (5sec de rotation)";
                    textViewWeapon = "Dégats d'arme";
                    textViewMelee = "de dégats de mélée";
                    CurrentTorpornull = "Dino réveillé";
                    textViewCurrentTorpor = "Torpeur actuelle";
                    buttonGiveNacro = "Utiliser";
                    BufferText = "Tampon: ";
                    MaxNacros = "Pour max: ";
                    textViewNarcoGive = "Narcotiques:";
                    textViewTargetFood = "Nourriture de la cible:";
                    textViewStarvedIn = "Affamé en:";
                    textViewCurrentFood = "Nourriture actuelle";
                    textViewMaxFood = "Nourriture max";
                    CurrentFoodnull = "nourrir Dino!!!";
                    checkBoxNarcotic = "Baies à la place de narcotiques";
                    checkBoxBioToxin = "Toxine biologique au lieu de narcotique";
                    checkBoxAscerbic = "Ascerbic au lieu de narcotique";
                    textViewFavoriteKibble = "Croquette préférée";
                    textViewproducesKibble = "Croquettes produites";
                    textViewAddRemoveFood = "ajouter/retirer nourriture (toucher l'icône nourriture)";
                    Name_Saddle = "Selle";
                    Name_PlatformSaddle = "Selle plateforme";
                    Name_noKibble = "rien";
                    Name_for = "pour: ";
                    baby_time = "bébé";
                    juvenile_time = "juvénile";
                    adolescent = "adolescent";
                    total_maturation = "Maturation totale: ";
                    total_breeding = "Temps d'élevage total: ";
                    total_incubation = "Temps d'incubation: ";
                    total_pregnancy = "Temps de gestation: ";
                    temprange = "Température d'incubation: ";
                    hatchmultitext = "Multiplicateur d'éclosion x";
                    maturemultitext = "Multiplicateur de maturation x";
                    textViewCarryable = "Transportable par";
                    buttonWiki = "Ouvrir page officielle Ark Wiki";
                    buttonCarryable = "Ouvrir vue générale";
                    buttonRate = "Noter A-Calc";
                    buttonKibble = "Recettes";
                    Bewerten = "S'il-vous-plait veuillez noter";
                    XPtext = "xp par victime: ";
                    textViewGathering = "ressources récoltées Top3";
                    FavorsFood = "Favorise la nourriture: ";
                    TotalFood = "Nourriture totale: ";
                    FoodRate = "Taux de nouriture: ";
                    Effectiveness = "Efficacité: ";
                    LvLAfter = "LVL après apprivoisement: ";
                    MaxLvL = "Lvl Max: ";
                    BonusLvL = "Lvl bonus";
                    XPLvL = "XP Lvl";
                    // The French torpor template keeps slots {0} to {6} in the shared order.
                    Torpor = "Torpeur totale: {0} / Multiplicateur: {1} \nTemps de diminution de la torpeur: {2} \nTemps avant utilisation des narcos (Tampon): {3} \nTemps avant utilisation des baies (Tampon): {4} \nTemps avant utilisation des toxine Bio (Tampon): {5} \nTemps avant utilisation des Ascerbic (Tampon): {6}";
                    berrys = "baies";
                    narcos = "narcos";
                    biotoxin = "Toxine biologique";
                    AffinityCustomCalc = "Affinité nécessaire: {0} \nAfinité fournie: {1}";
                    Alarm = "Alarme @";
                    AlarmMin = "min";
                    AlarmSet = "Set";
                    Start = "Start";
                    Stop = "Stop";
                    DinoStatsButton = "Stats du dino";
                    PatchNotes = "Patch Notes";
                    ArkMap = "Cartes d'Ark";
                    Engrams = "Engrammes";
                    Commands = "Commandes";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "Par LvL \n(sauvage)";
                    PerLvLT_ = "Par LvL \n(apprivoisé)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "Points";
                    Reminder = "Ne me rappelle pas";
                    // French toggle captions put the action word first, as in "Montrer - selle",
                    // rather than after the section name. The mapping is unchanged: a true flag
                    // gives Montrer (show) and a false flag gives Cacher (hide).
                    if (hideSaddle)
                    {
                        textViewSaddle = "Montrer - selle";
                    }
                    else
                    {
                        textViewSaddle = "Cacher - selle";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Montrer - Recettes de croquettes";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Cacher - Recettes de croquettes";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Montrer - Minuteur d'affamement";
                    }
                    else
                    {
                        textViewStarveTimer = "Cacher - Minuteur d'affamement";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Montrer - Minuteur de narcotiques";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Cacher - Minuteur de narcotiques";
                    }
                    if (hide)
                    {
                        textViewsum = "Montrer - Détails";
                    }
                    else
                    {
                        textViewsum = "Cacher - Détails";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Montrer - Temps d'élevage";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Cacher - Temps d'élevage";
                    }
                    Name_Mushroom = "Champignon";
                    MoreTools = "plus d'outils";
                    Singleplayer = "Options du lecteur unique";
                    SwitchConsole = "Paramètres du commutateur Ark";
                    Mobile = "Paramètres mobiles Ark";
                    TamingBoost = "Baume apaisant";
                    torporx = "Créature X-Variant";
                    // French diet labels are phrased as "Type de ..." or "Type d'..." instead of a
                    // "type:" prefix. Nothing parses them, so the different form has no effect on
                    // the code.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "Type d'herbivore"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "Type de carnivore";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "Type d'omnivore";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "Type Charogne";
                            break;
                        case "Eggfresser":
                            textViewArt = "Type mangeur d'oeuf";
                            break;
                        case "Mushfresser":
                            textViewArt = "Type d'herbivore";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "Type d'omnivore";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "Type Charogne";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "Type de carnivore";
                            break;
                        case "Kochfresser":
                            textViewArt = "Type Charogne";
                            break;
                        case "Flowerfresser":
                            textViewArt = "Type d'herbivore";
                            break;
                    }
                    break;
                // Polish block, with the same structure as the others.
                case "pl":
                    dinonametranslate = "Angielskie dinonamy (restart)";
                    TamingSettings = "Otwórz Ustawienia ⚙";
                    PicChangeTip = "Przełączanie między obrazami (kliknij na obrazek)";
                    Taming = "Oswajania";
                    Breeding = "Hodowla";
                    LevelText = "Poziom:";
                    DinoChoice = "Wybierz Dinozaura:";
                    DinoChoiceStats = "Wybierz Dinozaura:";
                    uselesspoints = "bezużytecznych punktów";
                    DinoStatsLegend = "Dinozaur dostaje punkt statystyk za każdy poziom \nna poziomie 150 będzie miał 149 punktów statystyk(Poziom Dinozaura -1) \nKażdy z tych punktów przypisywany jest do losowej statystyki, podnosząc ją o 1 / 7(14.28 %) \nPrędkość dzikich Dinozaurów nie zostanie zwiększona, więc punkty użyte na tą statystykę będą bezużyteczne \nStatystyka Apatii jest zwiększana statycznie z każdym poziomem \nDziała to tylko na dzikie Dinozaury, uśpij je i sprawdź ich statystyki dla dobrych Statystyk Podstawowych";
                    TotalTime = "Całkowity czas oswajania: ";
                    // Both Polish multiplier captions include \n and the trailing " x" convention.
                    textViewfoodrate = "Mnożnik szybkości \njedzenia x";
                    textViewtamingmulti = "Mnożnik szybkości \noswajania x";
                    textViewKnock = "K.O. - Trafień w ciało (co 5 sekund)";
                    textViewWeapon = "Obrażenia broni";
                    textViewMelee = "Obrażeń";
                    CurrentTorpornull = "Dino obudzi się";
                    textViewCurrentTorpor = "Aktualna Apatia";
                    buttonGiveNacro = "Użyj";
                    BufferText = "Bufor: ";
                    MaxNacros = "Dla Max: ";
                    textViewNarcoGive = "Narkotyki:";
                    textViewTargetFood = "Pożywienie celu:";
                    textViewStarvedIn = "Zagłodzony w:";
                    textViewCurrentFood = "Aktualne Jedzenie";
                    textViewMaxFood = "Max Jedzenie";
                    CurrentFoodnull = "nakarm Dinozaura!!!";
                    checkBoxNarcotic = "Jagody zamiast Narkotyków";
                    checkBoxBioToxin = "Biotoksyna zamiast narkotyków";
                    checkBoxAscerbic = "Ascerbic zamiast narkotyków";
                    textViewFavoriteKibble = "Ulubiony przysmak";
                    textViewproducesKibble = "Wytwarza przysmak";
                    textViewAddRemoveFood = "dodaj/usuń jedzenie (dotknij ikony jedzenia)";
                    Name_Saddle = "Siodło";
                    Name_PlatformSaddle = "Siodło z platformą";
                    Name_noKibble = "brak";
                    Name_for = "dla: ";
                    baby_time = "dziecko";
                    juvenile_time = "jmłody";
                    adolescent = "dorastający";
                    total_maturation = "Całkowity czas dorastania: ";
                    total_breeding = "Całkowity czas rozmnażania: ";
                    total_incubation = "Czas inkubacji: ";
                    total_pregnancy = "Czas ciąży: ";
                    temprange = "Temperatura inkubacji: ";
                    hatchmultitext = "Mnożnik wykluwania x";
                    maturemultitext = "Mnożnik dorastania x";
                    textViewCarryable = "Może być noszony przez";
                    buttonWiki = "Otwórz stronę oficjalnej Wiki Ark";
                    buttonCarryable = "Otwórz Przegląd";
                    buttonRate = "Oceń A-Calc";
                    buttonKibble = "Przepisy";
                    Bewerten = "Prosimy o ocenę";
                    XPtext = "XP za zabicie: ";
                    textViewGathering = "Top3 zbierania zasobów";
                    FavorsFood = "Preferowane Jedzenie: ";
                    TotalFood = "Całkowite jedzenie: ";
                    FoodRate = "Tempo jedzenia: ";
                    Effectiveness = "Efektywność: ";
                    LvLAfter = "Poziom po oswojeniu: ";
                    MaxLvL = "Maks LvL: ";
                    BonusLvL = "Bonus LvL";
                    XPLvL = "XP LvL";
                    // The Polish torpor template keeps the shared seven-slot order.
                    Torpor = "Całkowita Apatia: {0} / Tempo: {1} \nCzas do przebudzenia: {2} \nCzas na dodanie narkotyków (Bufor): {3} \nCzas na dodanie jagód (Bufor): {4} \nCzas na napełnianie toksyny biologicznej (bufor): {5} \nCzas na Ascerbic (bufor): {6}";
                    berrys = "jagód";
                    narcos = "narkotyków";
                    biotoxin = "Biotoksyna";
                    AffinityCustomCalc = "Wymagane przywiązanie: {0} \nDostarczone Przywiązanie: {1}";
                    Alarm = "Alarm @";
                    AlarmMin = "min";
                    AlarmSet = "Ustaw";
                    Start = "Start";
                    Stop = "Stop";
                    DinoStatsButton = "Statystyki Dinozaura";
                    PatchNotes = "Notki do patcha";
                    ArkMap = "Mapy Ark";
                    Engrams = "Engramy";
                    Commands = "lista poleceń";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "Przez LVL \n(dzikich)";
                    PerLvLT_ = "LVL \n(oswojenia)";
                    DinoStat_ = "Dino Stat";
                    Points_ = "punktów";
                    Reminder = "Nie pamiętam";
                    // Polish toggle captions use pokaż when the flag is true and ukryj when it is
                    // false.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Siodło - pokaż";
                    }
                    else
                    {
                        textViewSaddle = "Siodło - ukryj";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Przepisy na Przysmaki - pokaż";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Przepisy na Przysmaki - ukryj";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Licznik Zagłodzenia - pokaż";
                    }
                    else
                    {
                        textViewStarveTimer = "Licznik Zagłodzenia - ukryj";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Licznik działania Narkotyków - pokaż";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Licznik działania Narkotyków - ukryj";
                    }
                    if (hide)
                    {
                        textViewsum = "Szczegóły - pokaż";
                    }
                    else
                    {
                        textViewsum = "Szczegóły - ukryj";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Czas do Rozmnażania - pokaż";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Czas do Rozmnażania - ukryj";
                    }
                    Name_Mushroom = "Grzyb";
                    MoreTools = "więcej narzędzi";
                    Singleplayer = "Pojedyncze Opcje odtwarzacza";
                    SwitchConsole = "Ustawienia przełącznika Ark";
                    Mobile = "Ustawienia mobilne Ark";
                    TamingBoost = "Kojący Balsam";
                    torporx = "wariant x kreatura";
                    // Polish diet labels, selected by the same German keys and DinoName overrides.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "typ: Roślinożerny"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "typ: Mięsożerny";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "typ: Wszystkożerny";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "typ: Padlinożerny";
                            break;
                        case "Eggfresser":
                            textViewArt = "typ: Jajożerny";
                            break;
                        case "Mushfresser":
                            textViewArt = "typ: Roślinożerny";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "typ: Wszystkożerny";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "typ: Padlinożerny";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "typ: Mięsożerny";
                            break;
                        case "Kochfresser":
                            textViewArt = "typ: padlina";
                            break;
                        case "Flowerfresser":
                            textViewArt = "typ: Roślinożerny";
                            break;
                    }
                    break;
                // The only language key with a region part. It must be written exactly "pt-br" in
                // lowercase with a hyphen; any other casing or separator matches no case and
                // leaves all labels unchanged.
                case "pt-br":
                    dinonametranslate = "dinônimos ingleses (reiniciar)";
                    TamingSettings = "Abrir configurações ⚙";
                    PicChangeTip = "alternar entre imagens (clique na imagem)";
                    Taming = "Domar";
                    Breeding = "Reproduzir";
                    LevelText = "Nível:";
                    DinoChoice = "Escolha um Dinossauro:";
                    DinoChoiceStats = "Escolha um Dinossauro:";
                    uselesspoints = "pontos inúteis";
                    DinoStatsLegend = "Um Dinossauro recebe um ponto de status a cada nível \nno nível 150 ele terá 149 pontos de status (Nv. do Dinossauro - 1) \nCada um desses pontos é atribuído a um status aleatório, com uma alteração de 1/7 (14,28%) de aumento a cada status \nA velocidade de movimentação de um Dinossauro selvagem não será aumentada, portanto esse ponto de status é inútil \nO status de Torpor é aumentado em equilíbrio a cada nível \nFunciona somente com Dinossauros selvagens, nocauteados, por isso verifique seus status para encontrar bons Status Base";
                    TotalTime = "Tempo total para domar: ";
                    textViewfoodrate = "Taxa de comida Multi x";
                    textViewtamingmulti = "Doma Multi x";
                    textViewKnock = "K.O. - O corpo atinge o projétil (rotação de 5 seg)";
                    textViewWeapon = "Dano da Arma";
                    textViewMelee = "Dano Físico";
                    CurrentTorpornull = "Dinossauro acordado";
                    textViewCurrentTorpor = "Torpor Atual";
                    buttonGiveNacro = "Usar";
                    BufferText = "Buffer: ";
                    MaxNacros = "Para Máx: ";
                    textViewNarcoGive = "Narcóticos:";
                    textViewTargetFood = "Comida Alvo:";
                    textViewStarvedIn = "Faminto em:";
                    textViewCurrentFood = "Comida Atual";
                    textViewMaxFood = "Comida Máx";
                    CurrentFoodnull = "Alimente o Dinossauro!!!";
                    checkBoxNarcotic = "Frutas ao invés de Narcótico";
                    checkBoxBioToxin = "Biotoxina ao invés de Narcótico";
                    checkBoxAscerbic = "Amargo ao invés de Narcótico";
                    textViewFavoriteKibble = "Ração favorita";
                    textViewproducesKibble = "Produz ração";
                    textViewAddRemoveFood = "adicionar/remover comida (toque no ícone da comida)";
                    Name_Saddle = "Sela";
                    Name_PlatformSaddle = "Sela Plataforma";
                    Name_noKibble = "nenhum";
                    Name_for = "para: ";
                    baby_time = "bebê";
                    juvenile_time = "juvenil";
                    adolescent = "adolescente";
                    total_maturation = "Maturação Total: ";
                    total_breeding = "Tempo de Reprodução Total: ";
                    total_incubation = "Tempo de Incubação: ";
                    total_pregnancy = "Tempo de Gestação: ";
                    temprange = "Temperatura de Incubação: ";
                    hatchmultitext = "chocar Multi x";
                    maturemultitext = "maturar Multi x";
                    textViewCarryable = "Carregável por";
                    buttonWiki = "Abrir Página Wiki Oficial do Ark";
                    buttonCarryable = "Abrir Visão Geral";
                    buttonRate = "Avalie o A-Calc";
                    buttonKibble = "Receitas";
                    Bewerten = "Por favor, avalie-nos";
                    XPtext = "EXP por Morte: ";
                    textViewGathering = "Top 3 coleta de recursos";
                    FavorsFood = "Favorece a Comida: ";
                    TotalFood = "Comida total: ";
                    FoodRate = "Taxa da Comida: ";
                    Effectiveness = "Eficiência: ";
                    LvLAfter = "Nv. após domar: ";
                    MaxLvL = "Nv. Máx: ";
                    BonusLvL = "Nv. Bônus";
                    XPLvL = "Nv. EXP";
                    // The Brazilian Portuguese torpor template keeps {0} to {6} in the shared
                    // order.
                    Torpor = "Torpor Total: {0} / Taxa: {1} \nTempo para drenar Torpor: {2} \nTempo para reabastecer Narcos (Buffer): {3} \nTempo para reabastecer Frutas (Buffer): {4} \nTempo para reabastecer Biotoxinas (Buffer): {5} \nTempo para reabastecer Amargo (Buffer): {6}";
                    berrys = "frutas";
                    narcos = "narcos";
                    biotoxin = "Biotoxina";
                    AffinityCustomCalc = "Afinidade Necessária: {0} \nAfinidade Oferecida: {1}";
                    // This Alarm prefix ends in a word rather than "@". The caller appends the
                    // time value the same way as for other languages.
                    Alarm = "Alarme às";
                    AlarmMin = "min";
                    AlarmSet = "Definir";
                    Start = "Iniciar";
                    Stop = "Parar";
                    DinoStatsButton = "Status do Dinossauro";
                    PatchNotes = "Notas do Patch";
                    ArkMap = "Mapas do Ark";
                    Engrams = "Engramas";
                    Commands = "Comandos do Admin";
                    Stat_ = "Status";
                    Base_ = "Base";
                    PerLvL_ = "Por Nv. \n(Selvagem)";
                    PerLvLT_ = "Por Nv. \n(Domado)";
                    DinoStat_ = "Status do Dinossauro";
                    Points_ = "Pontos";
                    Reminder = "Não me lembre";
                    // Brazilian Portuguese toggle captions use mostrar when the flag is true and
                    // ocultar when it is false.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Sela - mostrar";
                    }
                    else
                    {
                        textViewSaddle = "Sela - ocultar";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Receitas de Ração - mostrar";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Receitas de Ração - ocultar";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Cronômetro de Fome - mostrar";
                    }
                    else
                    {
                        textViewStarveTimer = "Cronômetro de Fome - ocultar";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Cronômetro de Narcóticos - mostrar";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Cronômetro de Narcóticos - ocultar";
                    }
                    if (hide)
                    {
                        textViewsum = "Detalhes - mostrar";
                    }
                    else
                    {
                        textViewsum = "Detalhes - ocultar";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Tempos para Reprodução - mostrar";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Tempos para Reprodução - ocultar";
                    }
                    Name_Mushroom = "Cogumelo";
                    MoreTools = "Mais Ferramentas";
                    Singleplayer = "Opções de Singleplayer";
                    SwitchConsole = "Configurações do Ark Switch";
                    Mobile = "Configurações de celular do Ark";
                    TamingBoost = "Bálsamo Calmante";
                    torporx = "Criatura da variante X";
                    // Brazilian Portuguese diet labels, following the same key mapping and
                    // overrides as every other block.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "tipo: Herbívoro"; ;
                            break;
                        case "Fleischfresser":
                            textViewArt = "tipo: Carnívoro";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "tipo: Onívoro";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "tipo: Comedor de Carniça";
                            break;
                        case "Eggfresser":
                            textViewArt = "tipo: Comedor de Ovos";
                            break;
                        case "Mushfresser":
                            textViewArt = "tipo: Herbívoro";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "tipo: Onívoro";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "tipo: Comedor de Carniça";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "tipo: Carnívoro";
                            break;
                        case "Kochfresser":
                            textViewArt = "tipo: Comedor de Carniça";
                            break;
                        case "Flowerfresser":
                            textViewArt = "tipo: Herbívoro";
                            break;
                    }
                    break;
                // Turkish block, the last supported language. Its structure matches the other
                // eight cases.
                case "tr":
                    dinonametranslate = "İngilizce Dinozor İsimleri";
                    TamingSettings = "Ayarları Aç ⚙";
                    PicChangeTip = "resimler arasında geçiş yap (resmin üzerine tıklayın)";
                    Taming = "Evcilleştirme";
                    Breeding = "Üreme";
                    LevelText = "Seviye:";
                    DinoChoice = "Dinozor Seç:";
                    DinoChoiceStats = "Dinozor Seç:";
                    uselesspoints = "Kullanılmamış puanlar";
                    DinoStatsLegend = "Bir dinozora her seviye için bir istatistik puanı verilir \n150. seviyede 149 istatistik puanı olacaktır (Dino LvL - 1) \nBu puanların her biri rastgele bir statüye atanır ve her statüyü 1/7 (%14,28) yükseltir \nVahşi bir dinozorun hareket hızı artmaz, bu nedenle bu stat puanı işe yaramaz \nDayanıklılık statüsü her seviyede statik olarak artar \nSadece vahşi Dinolar için çalışır, onu devre dışı bırakın ve iyi Temel İstatistikler için istatistiklerini kontrol edin";
                    TotalTime = "Evcilleşme Süresi: ";
                    textViewfoodrate = "Yiyecek oranı Çoklu x";
                    textViewtamingmulti = "Evcilleşme Çoklu x";
                    textViewKnock = "Bayılma - Gövdeden Hasar (5 sn dönme)";
                    textViewWeapon = "Silah Hasarı";
                    textViewMelee = "% Yakın Dövüş Hasarı";
                    CurrentTorpornull = "Dinozor Uyanık";
                    textViewCurrentTorpor = "Şuanki Baygınlık";
                    buttonGiveNacro = "Kullan";
                    BufferText = "Arttırıcı: ";
                    MaxNacros = "İçin Max: ";
                    textViewNarcoGive = "Narkotikler:";
                    textViewTargetFood = "Hedef Yiyecek:";
                    textViewStarvedIn = "Açlıktan ölecek...:";
                    textViewCurrentFood = "Şimdiki Yiyecek";
                    textViewMaxFood = "Max Yiyecek";
                    CurrentFoodnull = "Dinozoru Besle!!!";
                    checkBoxNarcotic = "Narkotik yerine Meyveler";
                    checkBoxBioToxin = "Biyotoksin yerine Narkotik";
                    checkBoxAscerbic = "Narkotik yerine Askorbik";
                    textViewFavoriteKibble = "Favori Mama";
                    textViewproducesKibble = "Mama Üretmek";
                    textViewAddRemoveFood = "ekle/çıkar yiyecek (yiyecek simgesine dokunun)";
                    Name_Saddle = "Eyer";
                    Name_PlatformSaddle = "Platform Eyeri";
                    Name_noKibble = "hiç";
                    Name_for = "için: ";
                    baby_time = "bebek";
                    juvenile_time = "çocuk";
                    adolescent = "erişkin";
                    total_maturation = "Olgunlaşma: ";
                    total_breeding = "Üreme Süresi: ";
                    total_incubation = "Kuluçka Süresi: ";
                    total_pregnancy = "Gebelik Süresi: ";
                    temprange = "Kuluçka sıcaklığı: ";
                    hatchmultitext = "Ambar ... X";
                    maturemultitext = "Olgunlaşma ...  X";
                    textViewCarryable = "... ile Taşınabilir";
                    buttonWiki = "Resmi Ark Wiki Sayfası";
                    buttonCarryable = "Genel Bakış";
                    buttonRate = "A-Calc'ı Değerlendir";
                    buttonKibble = "Tarifler";
                    Bewerten = "Lütfen Değerlendir";
                    XPtext = "Öldürme başına XP: ";
                    textViewGathering = "kaynak toplama Top3";
                    FavorsFood = "Favori Yiyecek: ";
                    TotalFood = "Toplam Yiyecek: ";
                    FoodRate = "Yiyecek Oranı: ";
                    Effectiveness = "Verimlilik: ";
                    LvLAfter = "Evcilleştikten sonra Seviye: ";
                    MaxLvL = "Son Seviye: ";
                    BonusLvL = "Bonus Seviye";
                    XPLvL = "XP Seviye";
                    // Turkish torpor template. All seven placeholders appear in order, so the
                    // shared argument list fills it.
                    Torpor = "Toplam Baygınlık: {0} / Oran: {1} \nUyanmaya kalan zaman: {2} \nnNarkoları yeniden doldurma zamanı (Destek): {3} \nMeyveleri yeniden doldurma zamanı (Destek): {4} \nBiyotoksinleri yeniden doldurma zamanı (Destek): {5} \nAskerbikleri yeniden doldurma zamanı: {6}";
                    berrys = "narco meyvesi";
                    narcos = "narkotikler";
                    biotoxin = "Biyotoksin";
                    AffinityCustomCalc = "Gerekli İlgi: {0} \nSağlanan İlgi: {1}";
                    Alarm = "Alarm @";
                    AlarmMin = "dk";
                    AlarmSet = "Ayarla";
                    Start = "Başlat";
                    Stop = "Durdur";
                    DinoStatsButton = "Dinozor istatistikleri";
                    PatchNotes = "Yama Notları";
                    ArkMap = "Ark Haritaları";
                    Engrams = "Engramlar";
                    Commands = "Yönetici Komutları";
                    Stat_ = "Stat";
                    Base_ = "Base";
                    PerLvL_ = "... Başı Seviye \n(Vahşi)";
                    PerLvLT_ = "... Başı Seviye \n(Evcil)";
                    DinoStat_ = "Dinozor İstatistikleri";
                    Points_ = "Puanlar";
                    Reminder = "Hatırlatma";
                    // Turkish toggle captions use Göster when the flag is true and Gizle when it
                    // is false.
                    if (hideSaddle)
                    {
                        textViewSaddle = "Eyer - Göster";
                    }
                    else
                    {
                        textViewSaddle = "Eyer - Gizle";
                    }
                    if (hideKibble)
                    {
                        textViewKibbleRezepte = "Mama Tarifleri - Göster";
                    }
                    else
                    {
                        textViewKibbleRezepte = "Mama Tarifleri - Gizle";
                    }
                    if (hideStarve)
                    {
                        textViewStarveTimer = "Açlıktan Ölme Sayacı - Göster";
                    }
                    else
                    {
                        textViewStarveTimer = "Açlıktan Ölme Sayacı - Gizle";
                    }
                    if (hideNarco)
                    {
                        textViewNarcoticTimer = "Narkoz Sayacı - Göster";
                    }
                    else
                    {
                        textViewNarcoticTimer = "Narkoz Sayacı - Gizle";
                    }
                    if (hide)
                    {
                        textViewsum = "Detaylar - Göster";
                    }
                    else
                    {
                        textViewsum = "Detaylar - Gizle";
                    }
                    if (hideBreeding)
                    {
                        textViewtimesofbreeding = "Üreme için Sayaç - Göster";
                    }
                    else
                    {
                        textViewtimesofbreeding = "Üreme için Sayaç - Gizle";
                    }
                    Name_Mushroom = "Mantar";
                    MoreTools = "Daha fazla Araç";
                    Singleplayer = "Tek oyunculu Ayarları";
                    SwitchConsole = "Ark Switch Ayarları";
                    Mobile = "Ark Mobil Ayarları";
                    TamingBoost = "Yatıştırıcı Merhem";
                    torporx = "X-Varyant Yaratık";
                    // Turkish diet labels keep the English "type:" prefix before Turkish category
                    // names. The mapping from German keys, and the two DinoName overrides, are
                    // unchanged.
                    switch (Art)
                    {
                        case "Pflanzenfresser":
                            textViewArt = "type: Otçul";
                            break;
                        case "Fleischfresser":
                            textViewArt = "type: Etçil";
                            if (DinoName == "Selected Dino is Direbear")
                            {
                                textViewArt = "type: Hepçil";
                            };
                            break;
                        case "Aasfresser":
                            textViewArt = "type: Leşçil";
                            break;
                        case "Eggfresser":
                            textViewArt = "type: Yumurta Yiyici";
                            break;
                        case "Mushfresser":
                            textViewArt = "type: Otçul";
                            if (DinoName == "Selected Dino is Bulbdog")
                            {
                                textViewArt = "type: Hepçil";
                            };
                            break;
                        case "Kackefresser":
                            textViewArt = "type: Leşçil";
                            break;
                        case "Anglergelfresser":
                            textViewArt = "type: Etçil";
                            break;
                        case "Kochfresser":
                            textViewArt = "type: Leşcil";
                            break;
                        case "Flowerfresser":
                            textViewArt = "type: Otçul";
                            break;
                    }
                    // Ends the final case. Once a language case completes, or if no case matched,
                    // the method returns with no further processing.
                    break;
            }
        }
    }
}
