/*
 * Exposes localized text as static string properties. Each property forwards one fixed term key to
 * Get, and Get hands that key and all its options unchanged to LocalizationManager.GetTranslation.
 * Terms are grouped into nested static classes whose names match the first segment of their keys,
 * so CardNames.knight reads the term "CardNames/knight"; the few top-level properties use bare
 * keys with no slash. The class declares no field, so nothing is cached and no state is shared,
 * and every property read is a fresh lookup. Every property passes only the term, so all other Get
 * options stay at their defaults.
 */
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// The class is static and holds only members that compute on demand, so there is no instance
	/// to create and no call order to keep. A property may be read whenever the caller wishes.
	/// Whether a read before any language data is loaded returns useful text is decided inside
	/// LocalizationManager, not here.
	/// </summary>
	public static class ScriptLocalization
	{
		/// <summary>
		/// Gets the translation line by term.
		/// </summary>
		/// <param name="Term">Key term.</param>
		public static string Get(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
		{
			 // Arguments go through in declared order and unchanged, and Get adds no checks of its
			 // own. A null or empty Term, and whatever GetTranslation returns for it (including
			 // null), reach the caller exactly as GetTranslation handles them. Three of the
			 // arguments are bool and are passed by position, so reordering them here would still
			 // compile but would send each flag to the wrong parameter.
			 return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage);
		}

		/// <summary>
		/// A C# identifier cannot begin with a digit, so the term "1" is reached through the name
		/// _1. The leading underscore exists only in the property name and is not part of the key
		/// passed to Get.
		/// </summary>
		public static string _1
		{
			 get { return Get("1"); }
		}

		/// <summary>
		/// The same rule applies here: _15 reads the bare key "15", with no category prefix and no
		/// slash.
		/// </summary>
		public static string _15
		{
			 get { return Get("15"); }
		}

		/// <summary>
		/// The digits are passed to Get as a string term and are never parsed as a number here, so
		/// their length cannot overflow anything in this class. The key is exactly "2000000000000".
		/// </summary>
		public static string _2000000000000
		{
			 get { return Get("2000000000000"); }
		}

		/// <summary>
		/// The result is returned as a plain string. This class does not read, parse or apply it in
		/// any way.
		/// </summary>
		public static string FontBig
		{
			 get { return Get("FontBig"); }
		}

		/// <summary>
		/// This is a bare top-level key like FontBig, so the term read is exactly "FontSmall", with
		/// no category.
		/// </summary>
		public static string FontSmall
		{
			 get { return Get("FontSmall"); }
		}

		/// <summary>
		/// The key equals the property name letter for letter, but the lookup uses only the string
		/// literal. Renaming the property leaves the term that is read unchanged, while editing the
		/// literal changes the term even though the property keeps its name.
		/// </summary>
		public static string Kameruna
		{
			 get { return Get("Kameruna"); }
		}

		/// <summary>
		/// Groups terms whose keys start with "Arena/". The prefix is typed into each string
		/// literal, not derived from the class name. Renaming this class would not change any key,
		/// and a property moved into another class keeps reading its "Arena/" term unless its
		/// literal is edited too.
		/// </summary>
		public static class Arena
		{
			 public static string BarbarianBowl
			 {
				  // The call is written as ScriptLocalization.Get even though a nested class could
				  // reach the outer static method without qualification. The qualified form keeps
				  // the call bound to the outer Get even if a member named Get were ever declared
				  // inside this nested class.
				  get { return ScriptLocalization.Get("Arena/BarbarianBowl"); }
			 }

			 public static string BonePit
			 {
				  get { return ScriptLocalization.Get("Arena/BonePit"); }
			 }

			 public static string BuilderWorkshop
			 {
				  get { return ScriptLocalization.Get("Arena/BuilderWorkshop"); }
			 }

			 /// <summary>
			 /// Challenger1 through Challenger3 are three independent terms. The trailing digit is
			 /// part of the key text ("Arena/Challenger1"), not an index, so nothing here checks a
			 /// range and no key such as "Arena/Challenger4" can be read through this class.
			 /// </summary>
			 public static string Challenger1
			 {
				  get { return ScriptLocalization.Get("Arena/Challenger1"); }
			 }

			 public static string Challenger2
			 {
				  get { return ScriptLocalization.Get("Arena/Challenger2"); }
			 }

			 public static string Challenger3
			 {
				  get { return ScriptLocalization.Get("Arena/Challenger3"); }
			 }

			 /// <summary>
			 /// "Arena/Champion" is its own term. GChampion and UChampion below read separate keys
			 /// and share nothing with this one beyond the prefix.
			 /// </summary>
			 public static string Champion
			 {
				  get { return ScriptLocalization.Get("Arena/Champion"); }
			 }

			 public static string ElectroValley
			 {
				  get { return ScriptLocalization.Get("Arena/ElectroValley"); }
			 }

			 public static string FrozenPeak
			 {
				  get { return ScriptLocalization.Get("Arena/FrozenPeak"); }
			 }

			 /// <summary>
			 /// This reads "Arena/GChampion" as a single key. The property does not combine a
			 /// letter with the Champion term.
			 /// </summary>
			 public static string GChampion
			 {
				  get { return ScriptLocalization.Get("Arena/GChampion"); }
			 }

			 public static string GoblinStadium
			 {
				  get { return ScriptLocalization.Get("Arena/GoblinStadium"); }
			 }

			 public static string HogMountain
			 {
				  get { return ScriptLocalization.Get("Arena/HogMountain"); }
			 }

			 public static string JungleArena
			 {
				  get { return ScriptLocalization.Get("Arena/JungleArena"); }
			 }

			 public static string LegendaryArena
			 {
				  get { return ScriptLocalization.Get("Arena/LegendaryArena"); }
			 }

			 /// <summary>
			 /// As with the Challenger terms, Master1 to Master3 are three fixed keys and not a
			 /// numbered series that code could index into.
			 /// </summary>
			 public static string Master1
			 {
				  get { return ScriptLocalization.Get("Arena/Master1"); }
			 }

			 public static string Master2
			 {
				  get { return ScriptLocalization.Get("Arena/Master2"); }
			 }

			 public static string Master3
			 {
				  get { return ScriptLocalization.Get("Arena/Master3"); }
			 }

			 public static string PEKKAPlayhouse
			 {
				  get { return ScriptLocalization.Get("Arena/PEKKAPlayhouse"); }
			 }

			 public static string RoyalArena
			 {
				  get { return ScriptLocalization.Get("Arena/RoyalArena"); }
			 }

			 public static string SpellValley
			 {
				  get { return ScriptLocalization.Get("Arena/SpellValley"); }
			 }

			 /// <summary>
			 /// This reads "Arena/UChampion", which is independent of both "Arena/Champion" and
			 /// "Arena/GChampion".
			 /// </summary>
			 public static string UChampion
			 {
				  get { return ScriptLocalization.Get("Arena/UChampion"); }
			 }

			 /// <summary>
			 /// Lower-case names such as arenax sit beside PascalCase ones in the same category.
			 /// The key is passed exactly as written, and nothing here normalizes case, so
			 /// "Arena/arenax" is the only string sent for this property.
			 /// </summary>
			 public static string arenax
			 {
				  get { return ScriptLocalization.Get("Arena/arenax"); }
			 }

			 public static string cardsunlock
			 {
				  get { return ScriptLocalization.Get("Arena/cardsunlock"); }
			 }

			 /// <summary>
			 /// applyParameters is passed as false for this read, like every other property. A
			 /// caller that wants GetTranslation to apply parameters to "Arena/seasonx" must call
			 /// Get with applyParameters true and this same key.
			 /// </summary>
			 public static string seasonx
			 {
				  get { return ScriptLocalization.Get("Arena/seasonx"); }
			 }

			 public static string trainingcamp
			 {
				  get { return ScriptLocalization.Get("Arena/trainingcamp"); }
			 }

			 /// <summary>
			 /// This is the last Arena term. Like seasonx, it goes to GetTranslation with
			 /// applyParameters false and no localParametersRoot.
			 /// </summary>
			 public static string unlockatx
			 {
				  get { return ScriptLocalization.Get("Arena/unlockatx"); }
			 }
		}

		/// <summary>
		/// Keys in this category contain '#', which C# identifiers cannot hold, so the property
		/// names use '_' in its place. For example, __ reads "CardAttributes/##" and _sec reads
		/// "CardAttributes/#sec". When looking for where a key is read, search the string literals
		/// rather than the property names.
		/// </summary>
		public static class CardAttributes
		{
			 /// <summary>
			 /// The name "__" is two underscores standing for the two '#' in the key. The key sent
			 /// is "CardAttributes/##", with nothing after them.
			 /// </summary>
			 public static string __
			 {
				  get { return ScriptLocalization.Get("CardAttributes/##"); }
			 }

			 /// <summary>
			 /// __sec and _sec differ by one character in their keys, "##sec" and "#sec", so each
			 /// reads its own term.
			 /// </summary>
			 public static string __sec
			 {
				  get { return ScriptLocalization.Get("CardAttributes/##sec"); }
			 }

			 /// <summary>
			 /// _min reads "CardAttributes/#min". A '_' here replaces '#', unlike the underscores
			 /// in CardNames, where '_' is part of the key itself.
			 /// </summary>
			 public static string _min
			 {
				  get { return ScriptLocalization.Get("CardAttributes/#min"); }
			 }

			 public static string _sec
			 {
				  get { return ScriptLocalization.Get("CardAttributes/#sec"); }
			 }

			 /// <summary>
			 /// air, airground and ground are three separate keys. airground is not assembled from
			 /// the other two here, and each read is exactly one lookup.
			 /// </summary>
			 public static string air
			 {
				  get { return ScriptLocalization.Get("CardAttributes/air"); }
			 }

			 public static string airground
			 {
				  get { return ScriptLocalization.Get("CardAttributes/airground"); }
			 }

			 public static string buildings
			 {
				  get { return ScriptLocalization.Get("CardAttributes/buildings"); }
			 }

			 /// <summary>
			 /// The speed words fast, medium, slow, ultrafast, veryfast and veryslow are unrelated
			 /// keys to this class. No ordering or ranking among them is encoded here.
			 /// </summary>
			 public static string fast
			 {
				  get { return ScriptLocalization.Get("CardAttributes/fast"); }
			 }

			 public static string ground
			 {
				  get { return ScriptLocalization.Get("CardAttributes/ground"); }
			 }

			 public static string medium
			 {
				  get { return ScriptLocalization.Get("CardAttributes/medium"); }
			 }

			 public static string melee
			 {
				  get { return ScriptLocalization.Get("CardAttributes/melee"); }
			 }

			 public static string slow
			 {
				  get { return ScriptLocalization.Get("CardAttributes/slow"); }
			 }

			 /// <summary>
			 /// This reads "CardAttributes/troops". It is a separate term from "CardType/troop" in
			 /// the CardType class, because both the prefix and the final segment differ.
			 /// </summary>
			 public static string troops
			 {
				  get { return ScriptLocalization.Get("CardAttributes/troops"); }
			 }

			 public static string ultrafast
			 {
				  get { return ScriptLocalization.Get("CardAttributes/ultrafast"); }
			 }

			 public static string veryfast
			 {
				  get { return ScriptLocalization.Get("CardAttributes/veryfast"); }
			 }

			 /// <summary>
			 /// This is the last CardAttributes term, and it reads "CardAttributes/veryslow" with
			 /// the default options.
			 /// </summary>
			 public static string veryslow
			 {
				  get { return ScriptLocalization.Get("CardAttributes/veryslow"); }
			 }
		}

		/// <summary>
		/// Groups keys under the prefix "CardAttributesNames/", with upper-case final segments that
		/// match the property names exactly. The prefix differs from "CardAttributes/", so a term
		/// here and one in CardAttributes cannot collide even if their last segments matched.
		/// </summary>
		public static class CardAttributesNames
		{
			 public static string AREADAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/AREADAMAGE"); }
			 }

			 public static string BOOSTPERCENT
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/BOOSTPERCENT"); }
			 }

			 public static string CHARGEDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CHARGEDAMAGE"); }
			 }

			 /// <summary>
			 /// The four CLONED...LEVELINDEX properties and the four MIRROR...LEVELINDEX ones
			 /// further down are eight independent keys. Nothing here picks among them by any
			 /// value; the caller chooses which property to read.
			 /// </summary>
			 public static string CLONEDCOMMONLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CLONEDCOMMONLEVELINDEX"); }
			 }

			 public static string CLONEDEPICLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CLONEDEPICLEVELINDEX"); }
			 }

			 public static string CLONEDLEGENDARYLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CLONEDLEGENDARYLEVELINDEX"); }
			 }

			 public static string CLONEDRARELEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CLONEDRARELEVELINDEX"); }
			 }

			 public static string COUNT
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/COUNT"); }
			 }

			 public static string CROWNTOWERDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CROWNTOWERDAMAGE"); }
			 }

			 public static string CROWNTOWERDAMAGEPERSECONDS
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/CROWNTOWERDAMAGEPERSECONDS"); }
			 }

			 /// <summary>
			 /// DAMAGE and DAMAGEPERSECONDS share a prefix in their names, but each is looked up on
			 /// its own. Reading one never affects or returns the other.
			 /// </summary>
			 public static string DAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DAMAGE"); }
			 }

			 public static string DAMAGEPERSECONDS
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DAMAGEPERSECONDS"); }
			 }

			 public static string DASHDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DASHDAMAGE"); }
			 }

			 public static string DASHRANGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DASHRANGE"); }
			 }

			 public static string DEATHDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DEATHDAMAGE"); }
			 }

			 public static string DEPLAYTIME
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DEPLAYTIME"); }
			 }

			 /// <summary>
			 /// DURATION and DURATIONINDEX below are distinct keys, "CardAttributesNames/DURATION"
			 /// and "CardAttributesNames/DURATIONINDEX". The second is not computed from the first.
			 /// </summary>
			 public static string DURATION
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DURATION"); }
			 }

			 public static string DURATIONINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/DURATIONINDEX"); }
			 }

			 public static string FREEZEDURATION
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/FREEZEDURATION"); }
			 }

			 public static string HEALINGAMOUNTINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/HEALINGAMOUNTINDEX"); }
			 }

			 /// <summary>
			 /// This reads "CardAttributesNames/HITPOINTS". SHIELDHITPOINTS further down is a
			 /// separate term, not a variant of this one.
			 /// </summary>
			 public static string HITPOINTS
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/HITPOINTS"); }
			 }

			 public static string HITSPEED
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/HITSPEED"); }
			 }

			 public static string JUMPDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/JUMPDAMAGE"); }
			 }

			 public static string JUMPRANGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/JUMPRANGE"); }
			 }

			 public static string LIFETIME
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/LIFETIME"); }
			 }

			 /// <summary>
			 /// This is the first of the four MIRROR...LEVELINDEX keys, which pair with the CLONED
			 /// ones above. Each is read independently.
			 /// </summary>
			 public static string MIRRORCOMMONLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/MIRRORCOMMONLEVELINDEX"); }
			 }

			 public static string MIRROREPICLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/MIRROREPICLEVELINDEX"); }
			 }

			 public static string MIRRORLEGENDARYLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/MIRRORLEGENDARYLEVELINDEX"); }
			 }

			 public static string MIRRORRARELEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/MIRRORRARELEVELINDEX"); }
			 }

			 public static string PRODUCTIONSPEED
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/PRODUCTIONSPEED"); }
			 }

			 public static string PROJECTILERANGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/PROJECTILERANGE"); }
			 }

			 public static string RADIUS
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/RADIUS"); }
			 }

			 public static string RANGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/RANGE"); }
			 }

			 public static string SHIELDHITPOINTS
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SHIELDHITPOINTS"); }
			 }

			 /// <summary>
			 /// SPAWNCOUNT, SPAWNDAMAGE, SPAWNLEVELINDEX and SPAWNSPEED are four separate terms
			 /// that share only the start of their names.
			 /// </summary>
			 public static string SPAWNCOUNT
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SPAWNCOUNT"); }
			 }

			 public static string SPAWNDAMAGE
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SPAWNDAMAGE"); }
			 }

			 public static string SPAWNLEVELINDEX
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SPAWNLEVELINDEX"); }
			 }

			 public static string SPAWNSPEED
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SPAWNSPEED"); }
			 }

			 public static string SPEED
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/SPEED"); }
			 }

			 public static string STUNDURATION
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/STUNDURATION"); }
			 }

			 public static string TARGET
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/TARGET"); }
			 }

			 /// <summary>
			 /// This is the last CardAttributesNames term, and it reads "CardAttributesNames/WIDTH"
			 /// with the default options.
			 /// </summary>
			 public static string WIDTH
			 {
				  get { return ScriptLocalization.Get("CardAttributesNames/WIDTH"); }
			 }
		}

		/// <summary>
		/// Has the same list of final segments as CardNames but under the prefix
		/// "CardDescription/". CardDescription.knight reads "CardDescription/knight" while
		/// CardNames.knight reads "CardNames/knight", so adding a card needs a property in each
		/// class if both texts are to be reachable this way.
		/// </summary>
		public static class CardDescription
		{
			 /// <summary>
			 /// Reading CardDescription.archer sends "CardDescription/archer" to Get. Get then
			 /// passes FixForRTL true, maxLineLengthForRTL 0, ignoreRTLnumbers true,
			 /// applyParameters false, a null root and a null language override on to
			 /// GetTranslation.
			 /// </summary>
			 public static string archer
			 {
				  get { return ScriptLocalization.Get("CardDescription/archer"); }
			 }

			 public static string arrows
			 {
				  get { return ScriptLocalization.Get("CardDescription/arrows"); }
			 }

			 public static string baby_dragon
			 {
				  get { return ScriptLocalization.Get("CardDescription/baby_dragon"); }
			 }

			 public static string balloon
			 {
				  get { return ScriptLocalization.Get("CardDescription/balloon"); }
			 }

			 public static string bandit
			 {
				  get { return ScriptLocalization.Get("CardDescription/bandit"); }
			 }

			 public static string barbarian_hut
			 {
				  get { return ScriptLocalization.Get("CardDescription/barbarian_hut"); }
			 }

			 public static string barbarians
			 {
				  get { return ScriptLocalization.Get("CardDescription/barbarians"); }
			 }

			 /// <summary>
			 /// The property name and the literal share the spelling barbarien_barrel, so the term
			 /// read is exactly "CardDescription/barbarien_barrel". Changing either the literal or
			 /// the table entry alone would make them stop matching.
			 /// </summary>
			 public static string barbarien_barrel
			 {
				  get { return ScriptLocalization.Get("CardDescription/barbarien_barrel"); }
			 }

			 public static string bats
			 {
				  get { return ScriptLocalization.Get("CardDescription/bats"); }
			 }

			 public static string battle_ram
			 {
				  get { return ScriptLocalization.Get("CardDescription/battle_ram"); }
			 }

			 public static string blowdart_goblin
			 {
				  get { return ScriptLocalization.Get("CardDescription/blowdart_goblin"); }
			 }

			 public static string bomb_tower
			 {
				  get { return ScriptLocalization.Get("CardDescription/bomb_tower"); }
			 }

			 public static string bomber
			 {
				  get { return ScriptLocalization.Get("CardDescription/bomber"); }
			 }

			 public static string bowler
			 {
				  get { return ScriptLocalization.Get("CardDescription/bowler"); }
			 }

			 public static string cannon
			 {
				  get { return ScriptLocalization.Get("CardDescription/cannon"); }
			 }

			 public static string cannon_cart
			 {
				  get { return ScriptLocalization.Get("CardDescription/cannon_cart"); }
			 }

			 public static string clone
			 {
				  get { return ScriptLocalization.Get("CardDescription/clone"); }
			 }

			 public static string dark_prince
			 {
				  get { return ScriptLocalization.Get("CardDescription/dark_prince"); }
			 }

			 public static string dark_witch
			 {
				  get { return ScriptLocalization.Get("CardDescription/dark_witch"); }
			 }

			 public static string electro_wizard
			 {
				  get { return ScriptLocalization.Get("CardDescription/electro_wizard"); }
			 }

			 public static string elite_barbarian
			 {
				  get { return ScriptLocalization.Get("CardDescription/elite_barbarian"); }
			 }

			 public static string elixir_collector
			 {
				  get { return ScriptLocalization.Get("CardDescription/elixir_collector"); }
			 }

			 public static string executioner
			 {
				  get { return ScriptLocalization.Get("CardDescription/executioner"); }
			 }

			 public static string fire_spirits
			 {
				  get { return ScriptLocalization.Get("CardDescription/fire_spirits"); }
			 }

			 public static string fireball
			 {
				  get { return ScriptLocalization.Get("CardDescription/fireball"); }
			 }

			 public static string flying_machine
			 {
				  get { return ScriptLocalization.Get("CardDescription/flying_machine"); }
			 }

			 public static string freeze
			 {
				  get { return ScriptLocalization.Get("CardDescription/freeze"); }
			 }

			 public static string furnance
			 {
				  get { return ScriptLocalization.Get("CardDescription/furnance"); }
			 }

			 /// <summary>
			 /// The segment "gems" appears under several categories: "CardDescription/gems",
			 /// "CardNames/gems" and "CardType/gems". Each is a separate key and a separate term.
			 /// </summary>
			 public static string gems
			 {
				  get { return ScriptLocalization.Get("CardDescription/gems"); }
			 }

			 public static string ghost
			 {
				  get { return ScriptLocalization.Get("CardDescription/ghost"); }
			 }

			 public static string giant
			 {
				  get { return ScriptLocalization.Get("CardDescription/giant"); }
			 }

			 public static string giant_skeleton
			 {
				  get { return ScriptLocalization.Get("CardDescription/giant_skeleton"); }
			 }

			 public static string goblin_barrel
			 {
				  get { return ScriptLocalization.Get("CardDescription/goblin_barrel"); }
			 }

			 public static string goblin_gang
			 {
				  get { return ScriptLocalization.Get("CardDescription/goblin_gang"); }
			 }

			 public static string goblin_hut
			 {
				  get { return ScriptLocalization.Get("CardDescription/goblin_hut"); }
			 }

			 public static string goblins
			 {
				  get { return ScriptLocalization.Get("CardDescription/goblins"); }
			 }

			 /// <summary>
			 /// The same segment gives five different keys across this class:
			 /// "CardDescription/gold", "CardNames/gold", "CardType/gold", "Chests/gold" and
			 /// "Utils/gold". Each property reads only its own.
			 /// </summary>
			 public static string gold
			 {
				  get { return ScriptLocalization.Get("CardDescription/gold"); }
			 }

			 public static string golem
			 {
				  get { return ScriptLocalization.Get("CardDescription/golem"); }
			 }

			 public static string graveyard
			 {
				  get { return ScriptLocalization.Get("CardDescription/graveyard"); }
			 }

			 public static string guards
			 {
				  get { return ScriptLocalization.Get("CardDescription/guards"); }
			 }

			 public static string heal
			 {
				  get { return ScriptLocalization.Get("CardDescription/heal"); }
			 }

			 public static string hog_rider
			 {
				  get { return ScriptLocalization.Get("CardDescription/hog_rider"); }
			 }

			 public static string hunter
			 {
				  get { return ScriptLocalization.Get("CardDescription/hunter"); }
			 }

			 public static string ice_golem
			 {
				  get { return ScriptLocalization.Get("CardDescription/ice_golem"); }
			 }

			 public static string ice_spirits
			 {
				  get { return ScriptLocalization.Get("CardDescription/ice_spirits"); }
			 }

			 public static string ice_wizard
			 {
				  get { return ScriptLocalization.Get("CardDescription/ice_wizard"); }
			 }

			 public static string inferno_dragon
			 {
				  get { return ScriptLocalization.Get("CardDescription/inferno_dragon"); }
			 }

			 public static string inferno_tower
			 {
				  get { return ScriptLocalization.Get("CardDescription/inferno_tower"); }
			 }

			 public static string knight
			 {
				  get { return ScriptLocalization.Get("CardDescription/knight"); }
			 }

			 public static string lava_hound
			 {
				  get { return ScriptLocalization.Get("CardDescription/lava_hound"); }
			 }

			 public static string lightning
			 {
				  get { return ScriptLocalization.Get("CardDescription/lightning"); }
			 }

			 public static string lumberjack
			 {
				  get { return ScriptLocalization.Get("CardDescription/lumberjack"); }
			 }

			 public static string magic_archer
			 {
				  get { return ScriptLocalization.Get("CardDescription/magic_archer"); }
			 }

			 public static string mega_knight
			 {
				  get { return ScriptLocalization.Get("CardDescription/mega_knight"); }
			 }

			 public static string mega_minion
			 {
				  get { return ScriptLocalization.Get("CardDescription/mega_minion"); }
			 }

			 public static string miner
			 {
				  get { return ScriptLocalization.Get("CardDescription/miner"); }
			 }

			 public static string mini_pekka
			 {
				  get { return ScriptLocalization.Get("CardDescription/mini_pekka"); }
			 }

			 public static string mini_sparkys
			 {
				  get { return ScriptLocalization.Get("CardDescription/mini_sparkys"); }
			 }

			 public static string minion_horde
			 {
				  get { return ScriptLocalization.Get("CardDescription/minion_horde"); }
			 }

			 public static string minions
			 {
				  get { return ScriptLocalization.Get("CardDescription/minions"); }
			 }

			 public static string mirror
			 {
				  get { return ScriptLocalization.Get("CardDescription/mirror"); }
			 }

			 public static string mortar
			 {
				  get { return ScriptLocalization.Get("CardDescription/mortar"); }
			 }

			 public static string musketeer
			 {
				  get { return ScriptLocalization.Get("CardDescription/musketeer"); }
			 }

			 public static string pekka
			 {
				  get { return ScriptLocalization.Get("CardDescription/pekka"); }
			 }

			 public static string poison
			 {
				  get { return ScriptLocalization.Get("CardDescription/poison"); }
			 }

			 public static string prince
			 {
				  get { return ScriptLocalization.Get("CardDescription/prince"); }
			 }

			 public static string princess
			 {
				  get { return ScriptLocalization.Get("CardDescription/princess"); }
			 }

			 public static string rarge
			 {
				  get { return ScriptLocalization.Get("CardDescription/rarge"); }
			 }

			 public static string rocket
			 {
				  get { return ScriptLocalization.Get("CardDescription/rocket"); }
			 }

			 public static string royal_giant
			 {
				  get { return ScriptLocalization.Get("CardDescription/royal_giant"); }
			 }

			 public static string skeleton_barrel
			 {
				  get { return ScriptLocalization.Get("CardDescription/skeleton_barrel"); }
			 }

			 public static string skeleton_horde
			 {
				  get { return ScriptLocalization.Get("CardDescription/skeleton_horde"); }
			 }

			 public static string skeletons
			 {
				  get { return ScriptLocalization.Get("CardDescription/skeletons"); }
			 }

			 public static string sparky
			 {
				  get { return ScriptLocalization.Get("CardDescription/sparky"); }
			 }

			 public static string spear_goblin
			 {
				  get { return ScriptLocalization.Get("CardDescription/spear_goblin"); }
			 }

			 public static string tesla
			 {
				  get { return ScriptLocalization.Get("CardDescription/tesla"); }
			 }

			 /// <summary>
			 /// The underscore in the_log is part of the key "CardDescription/the_log". It does not
			 /// stand in for another character the way '_' does in CardAttributes.
			 /// </summary>
			 public static string the_log
			 {
				  get { return ScriptLocalization.Get("CardDescription/the_log"); }
			 }

			 public static string three_musketeers
			 {
				  get { return ScriptLocalization.Get("CardDescription/three_musketeers"); }
			 }

			 public static string tombstone
			 {
				  get { return ScriptLocalization.Get("CardDescription/tombstone"); }
			 }

			 public static string tornado
			 {
				  get { return ScriptLocalization.Get("CardDescription/tornado"); }
			 }

			 public static string valkyrie
			 {
				  get { return ScriptLocalization.Get("CardDescription/valkyrie"); }
			 }

			 public static string witch
			 {
				  get { return ScriptLocalization.Get("CardDescription/witch"); }
			 }

			 public static string wizard
			 {
				  get { return ScriptLocalization.Get("CardDescription/wizard"); }
			 }

			 public static string x_bow
			 {
				  get { return ScriptLocalization.Get("CardDescription/x_bow"); }
			 }

			 /// <summary>
			 /// This is the last CardDescription term, and it pairs with CardNames.zap under the
			 /// other prefix.
			 /// </summary>
			 public static string zap
			 {
				  get { return ScriptLocalization.Get("CardDescription/zap"); }
			 }
		}

		/// <summary>
		/// Holds the display-name counterparts of the CardDescription terms, one property per final
		/// segment, each reading "CardNames/" plus that segment. The two classes are kept in step
		/// by hand, since nothing here ties a name to its description.
		/// </summary>
		public static class CardNames
		{
			 /// <summary>
			 /// CardNames.archer reads "CardNames/archer" with the same default options as every
			 /// other property. The result is whatever GetTranslation returns for that key.
			 /// </summary>
			 public static string archer
			 {
				  get { return ScriptLocalization.Get("CardNames/archer"); }
			 }

			 public static string arrows
			 {
				  get { return ScriptLocalization.Get("CardNames/arrows"); }
			 }

			 public static string baby_dragon
			 {
				  get { return ScriptLocalization.Get("CardNames/baby_dragon"); }
			 }

			 public static string balloon
			 {
				  get { return ScriptLocalization.Get("CardNames/balloon"); }
			 }

			 public static string bandit
			 {
				  get { return ScriptLocalization.Get("CardNames/bandit"); }
			 }

			 public static string barbarian_hut
			 {
				  get { return ScriptLocalization.Get("CardNames/barbarian_hut"); }
			 }

			 public static string barbarians
			 {
				  get { return ScriptLocalization.Get("CardNames/barbarians"); }
			 }

			 public static string barbarien_barrel
			 {
				  get { return ScriptLocalization.Get("CardNames/barbarien_barrel"); }
			 }

			 public static string bats
			 {
				  get { return ScriptLocalization.Get("CardNames/bats"); }
			 }

			 public static string battle_ram
			 {
				  get { return ScriptLocalization.Get("CardNames/battle_ram"); }
			 }

			 public static string blowdart_goblin
			 {
				  get { return ScriptLocalization.Get("CardNames/blowdart_goblin"); }
			 }

			 public static string bomb_tower
			 {
				  get { return ScriptLocalization.Get("CardNames/bomb_tower"); }
			 }

			 public static string bomber
			 {
				  get { return ScriptLocalization.Get("CardNames/bomber"); }
			 }

			 public static string bowler
			 {
				  get { return ScriptLocalization.Get("CardNames/bowler"); }
			 }

			 public static string cannon
			 {
				  get { return ScriptLocalization.Get("CardNames/cannon"); }
			 }

			 public static string cannon_cart
			 {
				  get { return ScriptLocalization.Get("CardNames/cannon_cart"); }
			 }

			 public static string clone
			 {
				  get { return ScriptLocalization.Get("CardNames/clone"); }
			 }

			 public static string dark_prince
			 {
				  get { return ScriptLocalization.Get("CardNames/dark_prince"); }
			 }

			 public static string dark_witch
			 {
				  get { return ScriptLocalization.Get("CardNames/dark_witch"); }
			 }

			 public static string electro_wizard
			 {
				  get { return ScriptLocalization.Get("CardNames/electro_wizard"); }
			 }

			 public static string elite_barbarian
			 {
				  get { return ScriptLocalization.Get("CardNames/elite_barbarian"); }
			 }

			 public static string elixir_collector
			 {
				  get { return ScriptLocalization.Get("CardNames/elixir_collector"); }
			 }

			 public static string executioner
			 {
				  get { return ScriptLocalization.Get("CardNames/executioner"); }
			 }

			 public static string fire_spirits
			 {
				  get { return ScriptLocalization.Get("CardNames/fire_spirits"); }
			 }

			 public static string fireball
			 {
				  get { return ScriptLocalization.Get("CardNames/fireball"); }
			 }

			 public static string flying_machine
			 {
				  get { return ScriptLocalization.Get("CardNames/flying_machine"); }
			 }

			 public static string freeze
			 {
				  get { return ScriptLocalization.Get("CardNames/freeze"); }
			 }

			 public static string furnance
			 {
				  get { return ScriptLocalization.Get("CardNames/furnance"); }
			 }

			 public static string gems
			 {
				  get { return ScriptLocalization.Get("CardNames/gems"); }
			 }

			 public static string ghost
			 {
				  get { return ScriptLocalization.Get("CardNames/ghost"); }
			 }

			 public static string giant
			 {
				  get { return ScriptLocalization.Get("CardNames/giant"); }
			 }

			 public static string giant_skeleton
			 {
				  get { return ScriptLocalization.Get("CardNames/giant_skeleton"); }
			 }

			 public static string goblin_barrel
			 {
				  get { return ScriptLocalization.Get("CardNames/goblin_barrel"); }
			 }

			 public static string goblin_gang
			 {
				  get { return ScriptLocalization.Get("CardNames/goblin_gang"); }
			 }

			 public static string goblin_hut
			 {
				  get { return ScriptLocalization.Get("CardNames/goblin_hut"); }
			 }

			 public static string goblins
			 {
				  get { return ScriptLocalization.Get("CardNames/goblins"); }
			 }

			 public static string gold
			 {
				  get { return ScriptLocalization.Get("CardNames/gold"); }
			 }

			 public static string golem
			 {
				  get { return ScriptLocalization.Get("CardNames/golem"); }
			 }

			 public static string graveyard
			 {
				  get { return ScriptLocalization.Get("CardNames/graveyard"); }
			 }

			 public static string guards
			 {
				  get { return ScriptLocalization.Get("CardNames/guards"); }
			 }

			 public static string heal
			 {
				  get { return ScriptLocalization.Get("CardNames/heal"); }
			 }

			 public static string hog_rider
			 {
				  get { return ScriptLocalization.Get("CardNames/hog_rider"); }
			 }

			 public static string hunter
			 {
				  get { return ScriptLocalization.Get("CardNames/hunter"); }
			 }

			 public static string ice_golem
			 {
				  get { return ScriptLocalization.Get("CardNames/ice_golem"); }
			 }

			 public static string ice_spirits
			 {
				  get { return ScriptLocalization.Get("CardNames/ice_spirits"); }
			 }

			 public static string ice_wizard
			 {
				  get { return ScriptLocalization.Get("CardNames/ice_wizard"); }
			 }

			 public static string inferno_dragon
			 {
				  get { return ScriptLocalization.Get("CardNames/inferno_dragon"); }
			 }

			 public static string inferno_tower
			 {
				  get { return ScriptLocalization.Get("CardNames/inferno_tower"); }
			 }

			 public static string knight
			 {
				  get { return ScriptLocalization.Get("CardNames/knight"); }
			 }

			 public static string lava_hound
			 {
				  get { return ScriptLocalization.Get("CardNames/lava_hound"); }
			 }

			 public static string lightning
			 {
				  get { return ScriptLocalization.Get("CardNames/lightning"); }
			 }

			 public static string lumberjack
			 {
				  get { return ScriptLocalization.Get("CardNames/lumberjack"); }
			 }

			 public static string magic_archer
			 {
				  get { return ScriptLocalization.Get("CardNames/magic_archer"); }
			 }

			 public static string mega_knight
			 {
				  get { return ScriptLocalization.Get("CardNames/mega_knight"); }
			 }

			 public static string mega_minion
			 {
				  get { return ScriptLocalization.Get("CardNames/mega_minion"); }
			 }

			 public static string miner
			 {
				  get { return ScriptLocalization.Get("CardNames/miner"); }
			 }

			 public static string mini_pekka
			 {
				  get { return ScriptLocalization.Get("CardNames/mini_pekka"); }
			 }

			 public static string mini_sparkys
			 {
				  get { return ScriptLocalization.Get("CardNames/mini_sparkys"); }
			 }

			 public static string minion_horde
			 {
				  get { return ScriptLocalization.Get("CardNames/minion_horde"); }
			 }

			 public static string minions
			 {
				  get { return ScriptLocalization.Get("CardNames/minions"); }
			 }

			 public static string mirror
			 {
				  get { return ScriptLocalization.Get("CardNames/mirror"); }
			 }

			 public static string mortar
			 {
				  get { return ScriptLocalization.Get("CardNames/mortar"); }
			 }

			 public static string musketeer
			 {
				  get { return ScriptLocalization.Get("CardNames/musketeer"); }
			 }

			 public static string pekka
			 {
				  get { return ScriptLocalization.Get("CardNames/pekka"); }
			 }

			 public static string poison
			 {
				  get { return ScriptLocalization.Get("CardNames/poison"); }
			 }

			 public static string prince
			 {
				  get { return ScriptLocalization.Get("CardNames/prince"); }
			 }

			 public static string princess
			 {
				  get { return ScriptLocalization.Get("CardNames/princess"); }
			 }

			 /// <summary>
			 /// The property and the key use the same text, so CardNames.rarge reads
			 /// "CardNames/rarge", matching the CardDescription property of the same name.
			 /// </summary>
			 public static string rarge
			 {
				  get { return ScriptLocalization.Get("CardNames/rarge"); }
			 }

			 public static string rocket
			 {
				  get { return ScriptLocalization.Get("CardNames/rocket"); }
			 }

			 public static string royal_giant
			 {
				  get { return ScriptLocalization.Get("CardNames/royal_giant"); }
			 }

			 public static string skeleton_barrel
			 {
				  get { return ScriptLocalization.Get("CardNames/skeleton_barrel"); }
			 }

			 public static string skeleton_horde
			 {
				  get { return ScriptLocalization.Get("CardNames/skeleton_horde"); }
			 }

			 public static string skeletons
			 {
				  get { return ScriptLocalization.Get("CardNames/skeletons"); }
			 }

			 public static string sparky
			 {
				  get { return ScriptLocalization.Get("CardNames/sparky"); }
			 }

			 public static string spear_goblin
			 {
				  get { return ScriptLocalization.Get("CardNames/spear_goblin"); }
			 }

			 public static string tesla
			 {
				  get { return ScriptLocalization.Get("CardNames/tesla"); }
			 }

			 public static string the_log
			 {
				  get { return ScriptLocalization.Get("CardNames/the_log"); }
			 }

			 public static string three_musketeers
			 {
				  get { return ScriptLocalization.Get("CardNames/three_musketeers"); }
			 }

			 public static string tombstone
			 {
				  get { return ScriptLocalization.Get("CardNames/tombstone"); }
			 }

			 public static string tornado
			 {
				  get { return ScriptLocalization.Get("CardNames/tornado"); }
			 }

			 public static string valkyrie
			 {
				  get { return ScriptLocalization.Get("CardNames/valkyrie"); }
			 }

			 public static string witch
			 {
				  get { return ScriptLocalization.Get("CardNames/witch"); }
			 }

			 public static string wizard
			 {
				  get { return ScriptLocalization.Get("CardNames/wizard"); }
			 }

			 public static string x_bow
			 {
				  get { return ScriptLocalization.Get("CardNames/x_bow"); }
			 }

			 /// <summary>
			 /// This is the last CardNames term. It completes the same member list that
			 /// CardDescription uses.
			 /// </summary>
			 public static string zap
			 {
				  get { return ScriptLocalization.Get("CardNames/zap"); }
			 }
		}

		/// <summary>
		/// Mixes plain type terms (building, spell, troop and the resource words) with terms
		/// starting with "your". All keys start with "CardType/".
		/// </summary>
		public static class CardType
		{
			 public static string building
			 {
				  get { return ScriptLocalization.Get("CardType/building"); }
			 }

			 public static string gems
			 {
				  get { return ScriptLocalization.Get("CardType/gems"); }
			 }

			 public static string gold
			 {
				  get { return ScriptLocalization.Get("CardType/gold"); }
			 }

			 /// <summary>
			 /// This reads the key "CardType/ressourcecard" exactly as written.
			 /// </summary>
			 public static string ressourcecard
			 {
				  get { return ScriptLocalization.Get("CardType/ressourcecard"); }
			 }

			 public static string spell
			 {
				  get { return ScriptLocalization.Get("CardType/spell"); }
			 }

			 public static string troop
			 {
				  get { return ScriptLocalization.Get("CardType/troop"); }
			 }

			 public static string yourgems
			 {
				  get { return ScriptLocalization.Get("CardType/yourgems"); }
			 }

			 public static string yourgold
			 {
				  get { return ScriptLocalization.Get("CardType/yourgold"); }
			 }

			 /// <summary>
			 /// The literal is "CardType/yourprestie", spelled the same as the property. Lookups
			 /// use the literal only, so any related table entry must carry this exact text.
			 /// </summary>
			 public static string yourprestie
			 {
				  get { return ScriptLocalization.Get("CardType/yourprestie"); }
			 }

			 /// <summary>
			 /// This reads "CardType/yourtrophies". It is separate from "ValueTypes/trophies" and
			 /// "Quests/trophiescollector".
			 /// </summary>
			 public static string yourtrophies
			 {
				  get { return ScriptLocalization.Get("CardType/yourtrophies"); }
			 }
		}

		/// <summary>
		/// Most chest kinds come in pairs, a short term and the same term followed by "chest", and
		/// each member of a pair is its own key. The word "chest" is never appended at run time;
		/// "Chests/clan" and "Chests/clanchest" are two lookups.
		/// </summary>
		public static class Chests
		{
			 public static string clan
			 {
				  get { return ScriptLocalization.Get("Chests/clan"); }
			 }

			 /// <summary>
			 /// Reading Chests.clanchest sends the complete key "Chests/clanchest". The result does
			 /// not depend on what "Chests/clan" translates to.
			 /// </summary>
			 public static string clanchest
			 {
				  get { return ScriptLocalization.Get("Chests/clanchest"); }
			 }

			 public static string crown
			 {
				  get { return ScriptLocalization.Get("Chests/crown"); }
			 }

			 /// <summary>
			 /// This reads "Chests/crownchest", which is a different key from "Utils/crownchest" in
			 /// the Utils class.
			 /// </summary>
			 public static string crownchest
			 {
				  get { return ScriptLocalization.Get("Chests/crownchest"); }
			 }

			 public static string draft
			 {
				  get { return ScriptLocalization.Get("Chests/draft"); }
			 }

			 public static string draftchest
			 {
				  get { return ScriptLocalization.Get("Chests/draftchest"); }
			 }

			 public static string epic
			 {
				  get { return ScriptLocalization.Get("Chests/epic"); }
			 }

			 public static string epicchest
			 {
				  get { return ScriptLocalization.Get("Chests/epicchest"); }
			 }

			 public static string fortune
			 {
				  get { return ScriptLocalization.Get("Chests/fortune"); }
			 }

			 public static string fortunechest
			 {
				  get { return ScriptLocalization.Get("Chests/fortunechest"); }
			 }

			 public static string giant
			 {
				  get { return ScriptLocalization.Get("Chests/giant"); }
			 }

			 public static string giantchest
			 {
				  get { return ScriptLocalization.Get("Chests/giantchest"); }
			 }

			 public static string gold
			 {
				  get { return ScriptLocalization.Get("Chests/gold"); }
			 }

			 public static string goldchest
			 {
				  get { return ScriptLocalization.Get("Chests/goldchest"); }
			 }

			 public static string king
			 {
				  get { return ScriptLocalization.Get("Chests/king"); }
			 }

			 public static string kingchest
			 {
				  get { return ScriptLocalization.Get("Chests/kingchest"); }
			 }

			 public static string legendary
			 {
				  get { return ScriptLocalization.Get("Chests/legendary"); }
			 }

			 public static string legendarychest
			 {
				  get { return ScriptLocalization.Get("Chests/legendarychest"); }
			 }

			 /// <summary>
			 /// legendaryking is a key of its own. It is not built from "Chests/legendary" and
			 /// "Chests/king", which are read by their own properties.
			 /// </summary>
			 public static string legendaryking
			 {
				  get { return ScriptLocalization.Get("Chests/legendaryking"); }
			 }

			 public static string legendarykingchest
			 {
				  get { return ScriptLocalization.Get("Chests/legendarykingchest"); }
			 }

			 /// <summary>
			 /// This pair does not follow the short/long pattern letter for letter: the keys are
			 /// "Chests/lighningchest" and "Chests/lightning". Each literal is read exactly as
			 /// written.
			 /// </summary>
			 public static string lighningchest
			 {
				  get { return ScriptLocalization.Get("Chests/lighningchest"); }
			 }

			 public static string lightning
			 {
				  get { return ScriptLocalization.Get("Chests/lightning"); }
			 }

			 public static string magical
			 {
				  get { return ScriptLocalization.Get("Chests/magical"); }
			 }

			 public static string magicalchest
			 {
				  get { return ScriptLocalization.Get("Chests/magicalchest"); }
			 }

			 public static string silver
			 {
				  get { return ScriptLocalization.Get("Chests/silver"); }
			 }

			 public static string silverchest
			 {
				  get { return ScriptLocalization.Get("Chests/silverchest"); }
			 }

			 public static string supermagical
			 {
				  get { return ScriptLocalization.Get("Chests/supermagical"); }
			 }

			 public static string supermagicalchest
			 {
				  get { return ScriptLocalization.Get("Chests/supermagicalchest"); }
			 }

			 /// <summary>
			 /// The literal "Chests/tournement" and its pair "Chests/tournementchest" are used as
			 /// spelled, like every other key here.
			 /// </summary>
			 public static string tournement
			 {
				  get { return ScriptLocalization.Get("Chests/tournement"); }
			 }

			 public static string tournementchest
			 {
				  get { return ScriptLocalization.Get("Chests/tournementchest"); }
			 }

			 public static string wooden
			 {
				  get { return ScriptLocalization.Get("Chests/wooden"); }
			 }

			 /// <summary>
			 /// This is the last Chests term, the long form paired with "Chests/wooden".
			 /// </summary>
			 public static string woodenchest
			 {
				  get { return ScriptLocalization.Get("Chests/woodenchest"); }
			 }
		}

		/// <summary>
		/// Message terms with upper-case keys under "Infos/". Some keys contain underscores
		/// (BOOSTE_ALREADY_RUNNING, NOT_ENOUGH_GOLD) and most do not. The underscores are part of
		/// each key and are sent unchanged.
		/// </summary>
		public static class Infos
		{
			 /// <summary>
			 /// ADDFRIENDFAILED and ADDFRIENDSUCCESS are a pair of keys for two outcomes. Nothing
			 /// here examines any result, so the caller decides which of the two to read.
			 /// </summary>
			 public static string ADDFRIENDFAILED
			 {
				  get { return ScriptLocalization.Get("Infos/ADDFRIENDFAILED"); }
			 }

			 public static string ADDFRIENDSUCCESS
			 {
				  get { return ScriptLocalization.Get("Infos/ADDFRIENDSUCCESS"); }
			 }

			 public static string BOOSTE_ALREADY_RUNNING
			 {
				  get { return ScriptLocalization.Get("Infos/BOOSTE_ALREADY_RUNNING"); }
			 }

			 public static string CARDSENDED
			 {
				  get { return ScriptLocalization.Get("Infos/CARDSENDED"); }
			 }

			 public static string CHESTLOOPACTIVE
			 {
				  get { return ScriptLocalization.Get("Infos/CHESTLOOPACTIVE"); }
			 }

			 public static string CHESTLOOPDEACTIVE
			 {
				  get { return ScriptLocalization.Get("Infos/CHESTLOOPDEACTIVE"); }
			 }

			 public static string COMMING_SOON
			 {
				  get { return ScriptLocalization.Get("Infos/COMMING_SOON"); }
			 }

			 /// <summary>
			 /// The DELETEFRIEND pair works like the ADDFRIEND pair, with two fixed keys and the
			 /// choice left to the caller.
			 /// </summary>
			 public static string DELETEFRIENDFAILED
			 {
				  get { return ScriptLocalization.Get("Infos/DELETEFRIENDFAILED"); }
			 }

			 public static string DELETEFRIENDSUCCESS
			 {
				  get { return ScriptLocalization.Get("Infos/DELETEFRIENDSUCCESS"); }
			 }

			 public static string DELETEMESSAGESUCCESS
			 {
				  get { return ScriptLocalization.Get("Infos/DELETEMESSAGESUCCESS"); }
			 }

			 public static string ERRORTRYAGAIN
			 {
				  get { return ScriptLocalization.Get("Infos/ERRORTRYAGAIN"); }
			 }

			 public static string FAILEDTOLOADSPINNERPLEASERETRY
			 {
				  get { return ScriptLocalization.Get("Infos/FAILEDTOLOADSPINNERPLEASERETRY"); }
			 }

			 public static string FRIENDSLOADED
			 {
				  get { return ScriptLocalization.Get("Infos/FRIENDSLOADED"); }
			 }

			 public static string GIFTALREADYSENDED
			 {
				  get { return ScriptLocalization.Get("Infos/GIFTALREADYSENDED"); }
			 }

			 public static string GIFTSENDED
			 {
				  get { return ScriptLocalization.Get("Infos/GIFTSENDED"); }
			 }

			 public static string HAVENOMAXCARD
			 {
				  get { return ScriptLocalization.Get("Infos/HAVENOMAXCARD"); }
			 }

			 public static string JOINSUCCESS
			 {
				  get { return ScriptLocalization.Get("Infos/JOINSUCCESS"); }
			 }

			 public static string MAXFRIENDSREACHED
			 {
				  get { return ScriptLocalization.Get("Infos/MAXFRIENDSREACHED"); }
			 }

			 /// <summary>
			 /// The property only returns text for "Infos/MAXINPUTVALUE". No input value is checked
			 /// or limited in this class.
			 /// </summary>
			 public static string MAXINPUTVALUE
			 {
				  get { return ScriptLocalization.Get("Infos/MAXINPUTVALUE"); }
			 }

			 public static string NOCARDAVAILABLE
			 {
				  get { return ScriptLocalization.Get("Infos/NOCARDAVAILABLE"); }
			 }

			 public static string NOCARDSFORSALE
			 {
				  get { return ScriptLocalization.Get("Infos/NOCARDSFORSALE"); }
			 }

			 public static string NOINTERNETCONNECTION
			 {
				  get { return ScriptLocalization.Get("Infos/NOINTERNETCONNECTION"); }
			 }

			 public static string NOPLAYERFROUNDWITHFREIDNCODE
			 {
				  get { return ScriptLocalization.Get("Infos/NOPLAYERFROUNDWITHFREIDNCODE"); }
			 }

			 /// <summary>
			 /// NOT_ENOUGH_CROWNS, NOT_ENOUGH_GEMS and NOT_ENOUGH_GOLD are three separate keys. No
			 /// balance is compared here.
			 /// </summary>
			 public static string NOT_ENOUGH_CROWNS
			 {
				  get { return ScriptLocalization.Get("Infos/NOT_ENOUGH_CROWNS"); }
			 }

			 public static string NOT_ENOUGH_GEMS
			 {
				  get { return ScriptLocalization.Get("Infos/NOT_ENOUGH_GEMS"); }
			 }

			 public static string NOT_ENOUGH_GOLD
			 {
				  get { return ScriptLocalization.Get("Infos/NOT_ENOUGH_GOLD"); }
			 }

			 public static string NOT_YET_UNLOCKED
			 {
				  get { return ScriptLocalization.Get("Infos/NOT_YET_UNLOCKED"); }
			 }

			 public static string NOVALIDGIFTTYPE
			 {
				  get { return ScriptLocalization.Get("Infos/NOVALIDGIFTTYPE"); }
			 }

			 public static string NO_VIDEO_AVAILABLE
			 {
				  get { return ScriptLocalization.Get("Infos/NO_VIDEO_AVAILABLE"); }
			 }

			 public static string PLEASEUPDATEAPPTOREADTHISMESSAGE
			 {
				  get { return ScriptLocalization.Get("Infos/PLEASEUPDATEAPPTOREADTHISMESSAGE"); }
			 }

			 public static string RENAMEUSERSUCCESS
			 {
				  get { return ScriptLocalization.Get("Infos/RENAMEUSERSUCCESS"); }
			 }

			 public static string SHAREFAILED
			 {
				  get { return ScriptLocalization.Get("Infos/SHAREFAILED"); }
			 }

			 public static string TOURNAMENTALREADYENDED
			 {
				  get { return ScriptLocalization.Get("Infos/TOURNAMENTALREADYENDED"); }
			 }

			 public static string UPGRADEMORECARDS
			 {
				  get { return ScriptLocalization.Get("Infos/UPGRADEMORECARDS"); }
			 }

			 /// <summary>
			 /// The digit 3 is part of the key text "Infos/USERNAMEMUSTBELONGERTHAN3CHARS". This
			 /// class performs no length check on any user name.
			 /// </summary>
			 public static string USERNAMEMUSTBELONGERTHAN3CHARS
			 {
				  get { return ScriptLocalization.Get("Infos/USERNAMEMUSTBELONGERTHAN3CHARS"); }
			 }

			 public static string YOUALREADYTAKEPARTINTHISTOURNAMENT
			 {
				  get { return ScriptLocalization.Get("Infos/YOUALREADYTAKEPARTINTHISTOURNAMENT"); }
			 }

			 public static string YOUAREALREADYFRIENDS
			 {
				  get { return ScriptLocalization.Get("Infos/YOUAREALREADYFRIENDS"); }
			 }

			 public static string YOUARENOFREINDS
			 {
				  get { return ScriptLocalization.Get("Infos/YOUARENOFREINDS"); }
			 }

			 /// <summary>
			 /// This is the last Infos term. It reads "Infos/YOUNEEDMORTROPHIES" exactly as
			 /// spelled.
			 /// </summary>
			 public static string YOUNEEDMORTROPHIES
			 {
				  get { return ScriptLocalization.Get("Infos/YOUNEEDMORTROPHIES"); }
			 }
		}

		/// <summary>
		/// Holds one term per suffix under "Language/". These properties only return text: reading
		/// languageDE calls Get and nothing else, so it never sets or switches any language. To
		/// read a term in a specific language, pass overrideLanguage to Get.
		/// </summary>
		public static class Language
		{
			 public static string languageDE
			 {
				  get { return ScriptLocalization.Get("Language/languageDE"); }
			 }

			 /// <summary>
			 /// Like the other Language terms, "Language/languageEN" is looked up with no override,
			 /// and the result is whatever GetTranslation produces for it.
			 /// </summary>
			 public static string languageEN
			 {
				  get { return ScriptLocalization.Get("Language/languageEN"); }
			 }

			 public static string languageES
			 {
				  get { return ScriptLocalization.Get("Language/languageES"); }
			 }

			 public static string languageFR
			 {
				  get { return ScriptLocalization.Get("Language/languageFR"); }
			 }

			 public static string languageID
			 {
				  get { return ScriptLocalization.Get("Language/languageID"); }
			 }

			 public static string languageIT
			 {
				  get { return ScriptLocalization.Get("Language/languageIT"); }
			 }

			 public static string languagePT
			 {
				  get { return ScriptLocalization.Get("Language/languagePT"); }
			 }

			 public static string languageRU
			 {
				  get { return ScriptLocalization.Get("Language/languageRU"); }
			 }

			 /// <summary>
			 /// This is the last Language term, and it reads "Language/languageTR".
			 /// </summary>
			 public static string languageTR
			 {
				  get { return ScriptLocalization.Get("Language/languageTR"); }
			 }
		}

		/// <summary>
		/// Quest text under the prefix "Quests/". Some segments here repeat segments from other
		/// categories, and each category still yields a distinct key.
		/// </summary>
		public static class Quests
		{
			 public static string cardcollector
			 {
				  get { return ScriptLocalization.Get("Quests/cardcollector"); }
			 }

			 /// <summary>
			 /// applyParameters stays false here too. If text for "Quests/collectX" needs
			 /// parameters applied by GetTranslation, the caller must call Get with applyParameters
			 /// true.
			 /// </summary>
			 public static string collectX
			 {
				  get { return ScriptLocalization.Get("Quests/collectX"); }
			 }

			 public static string gemscollector
			 {
				  get { return ScriptLocalization.Get("Quests/gemscollector"); }
			 }

			 public static string goldcollector
			 {
				  get { return ScriptLocalization.Get("Quests/goldcollector"); }
			 }

			 /// <summary>
			 /// This reads "Quests/openchest". It is separate from "Utils/openchest" and
			 /// "Utils/openchestX".
			 /// </summary>
			 public static string openchest
			 {
				  get { return ScriptLocalization.Get("Quests/openchest"); }
			 }

			 public static string supporter
			 {
				  get { return ScriptLocalization.Get("Quests/supporter"); }
			 }

			 public static string trophiescollector
			 {
				  get { return ScriptLocalization.Get("Quests/trophiescollector"); }
			 }

			 public static string watchvideo
			 {
				  get { return ScriptLocalization.Get("Quests/watchvideo"); }
			 }

			 /// <summary>
			 /// watchvideo and watchvideos are two separate keys. Nothing here chooses between
			 /// singular and plural by a count; the caller picks the property.
			 /// </summary>
			 public static string watchvideos
			 {
				  get { return ScriptLocalization.Get("Quests/watchvideos"); }
			 }
		}

		/// <summary>
		/// Holds sixteen properties, four forms for each of four rarities: the bare word,
		/// word+"card", word+"cards" and word+"s". For example, common, commoncard, commoncards and
		/// commons are four independent lookups under "Rarity/".
		/// </summary>
		public static class Rarity
		{
			 public static string common
			 {
				  get { return ScriptLocalization.Get("Rarity/common"); }
			 }

			 public static string commoncard
			 {
				  get { return ScriptLocalization.Get("Rarity/commoncard"); }
			 }

			 public static string commoncards
			 {
				  get { return ScriptLocalization.Get("Rarity/commoncards"); }
			 }

			 public static string commons
			 {
				  get { return ScriptLocalization.Get("Rarity/commons"); }
			 }

			 public static string epic
			 {
				  get { return ScriptLocalization.Get("Rarity/epic"); }
			 }

			 public static string epiccard
			 {
				  get { return ScriptLocalization.Get("Rarity/epiccard"); }
			 }

			 public static string epiccards
			 {
				  get { return ScriptLocalization.Get("Rarity/epiccards"); }
			 }

			 public static string epics
			 {
				  get { return ScriptLocalization.Get("Rarity/epics"); }
			 }

			 /// <summary>
			 /// The legendary group follows the same four-form pattern. Its plural form is the key
			 /// "Rarity/legendarys", read as spelled.
			 /// </summary>
			 public static string legendary
			 {
				  get { return ScriptLocalization.Get("Rarity/legendary"); }
			 }

			 public static string legendarycard
			 {
				  get { return ScriptLocalization.Get("Rarity/legendarycard"); }
			 }

			 public static string legendarycards
			 {
				  get { return ScriptLocalization.Get("Rarity/legendarycards"); }
			 }

			 public static string legendarys
			 {
				  get { return ScriptLocalization.Get("Rarity/legendarys"); }
			 }

			 /// <summary>
			 /// The rare group is the last set of four forms: rare, rarecard, rarecards and rares.
			 /// </summary>
			 public static string rare
			 {
				  get { return ScriptLocalization.Get("Rarity/rare"); }
			 }

			 public static string rarecard
			 {
				  get { return ScriptLocalization.Get("Rarity/rarecard"); }
			 }

			 public static string rarecards
			 {
				  get { return ScriptLocalization.Get("Rarity/rarecards"); }
			 }

			 public static string rares
			 {
				  get { return ScriptLocalization.Get("Rarity/rares"); }
			 }
		}

		/// <summary>
		/// The largest group, general interface text under "Utils/". Several segments here also
		/// occur in other categories (gold, fortune, openchest, crownchest, language), but the
		/// prefix makes each a separate key from its namesake.
		/// </summary>
		public static class Utils
		{
			 /// <summary>
			 /// This reads "Utils/achtung" exactly as written; the key is not translated or altered
			 /// before lookup.
			 /// </summary>
			 public static string achtung
			 {
				  get { return ScriptLocalization.Get("Utils/achtung"); }
			 }

			 public static string addfriend
			 {
				  get { return ScriptLocalization.Get("Utils/addfriend"); }
			 }

			 public static string arena
			 {
				  get { return ScriptLocalization.Get("Utils/arena"); }
			 }

			 public static string areyousureexit
			 {
				  get { return ScriptLocalization.Get("Utils/areyousureexit"); }
			 }

			 public static string battle
			 {
				  get { return ScriptLocalization.Get("Utils/battle"); }
			 }

			 public static string bestchestsimulator
			 {
				  get { return ScriptLocalization.Get("Utils/bestchestsimulator"); }
			 }

			 public static string booster
			 {
				  get { return ScriptLocalization.Get("Utils/booster"); }
			 }

			 public static string bucketofgold
			 {
				  get { return ScriptLocalization.Get("Utils/bucketofgold"); }
			 }

			 public static string byarena
			 {
				  get { return ScriptLocalization.Get("Utils/byarena"); }
			 }

			 public static string byelixir
			 {
				  get { return ScriptLocalization.Get("Utils/byelixir"); }
			 }

			 public static string byrarity
			 {
				  get { return ScriptLocalization.Get("Utils/byrarity"); }
			 }

			 public static string calculatenewraking
			 {
				  get { return ScriptLocalization.Get("Utils/calculatenewraking"); }
			 }

			 /// <summary>
			 /// cancel, close, no, ok and yes are short independent keys. Each read performs one
			 /// lookup with the default options.
			 /// </summary>
			 public static string cancel
			 {
				  get { return ScriptLocalization.Get("Utils/cancel"); }
			 }

			 public static string cardcollection
			 {
				  get { return ScriptLocalization.Get("Utils/cardcollection"); }
			 }

			 public static string cardonmaxlevel
			 {
				  get { return ScriptLocalization.Get("Utils/cardonmaxlevel"); }
			 }

			 public static string cards
			 {
				  get { return ScriptLocalization.Get("Utils/cards"); }
			 }

			 public static string chance
			 {
				  get { return ScriptLocalization.Get("Utils/chance"); }
			 }

			 public static string changefortunecards
			 {
				  get { return ScriptLocalization.Get("Utils/changefortunecards"); }
			 }

			 public static string checkingforupdates
			 {
				  get { return ScriptLocalization.Get("Utils/checkingforupdates"); }
			 }

			 public static string chooseyourreward
			 {
				  get { return ScriptLocalization.Get("Utils/chooseyourreward"); }
			 }

			 public static string cinema
			 {
				  get { return ScriptLocalization.Get("Utils/cinema"); }
			 }

			 public static string close
			 {
				  get { return ScriptLocalization.Get("Utils/close"); }
			 }

			 public static string collectreward
			 {
				  get { return ScriptLocalization.Get("Utils/collectreward"); }
			 }

			 public static string confirmexit
			 {
				  get { return ScriptLocalization.Get("Utils/confirmexit"); }
			 }

			 public static string contains
			 {
				  get { return ScriptLocalization.Get("Utils/contains"); }
			 }

			 public static string containsatleastoneoftherestacks
			 {
				  get { return ScriptLocalization.Get("Utils/containsatleastoneoftherestacks"); }
			 }

			 /// <summary>
			 /// This reads "Utils/crownchest", not "Chests/crownchest". The two can hold different
			 /// text even though both properties are named crownchest.
			 /// </summary>
			 public static string crownchest
			 {
				  get { return ScriptLocalization.Get("Utils/crownchest"); }
			 }

			 public static string deletefriend
			 {
				  get { return ScriptLocalization.Get("Utils/deletefriend"); }
			 }

			 public static string downloadnow
			 {
				  get { return ScriptLocalization.Get("Utils/downloadnow"); }
			 }

			 public static string doyoulikeourapp
			 {
				  get { return ScriptLocalization.Get("Utils/doyoulikeourapp"); }
			 }

			 public static string events
			 {
				  get { return ScriptLocalization.Get("Utils/events"); }
			 }

			 public static string extras
			 {
				  get { return ScriptLocalization.Get("Utils/extras"); }
			 }

			 public static string fortune
			 {
				  get { return ScriptLocalization.Get("Utils/fortune"); }
			 }

			 public static string foundcards
			 {
				  get { return ScriptLocalization.Get("Utils/foundcards"); }
			 }

			 public static string gold
			 {
				  get { return ScriptLocalization.Get("Utils/gold"); }
			 }

			 public static string goprestige
			 {
				  get { return ScriptLocalization.Get("Utils/goprestige"); }
			 }

			 /// <summary>
			 /// The digit is part of the key "Utils/hour1". The same holds for spin1 further down.
			 /// </summary>
			 public static string hour1
			 {
				  get { return ScriptLocalization.Get("Utils/hour1"); }
			 }

			 public static string inbox
			 {
				  get { return ScriptLocalization.Get("Utils/inbox"); }
			 }

			 public static string info
			 {
				  get { return ScriptLocalization.Get("Utils/info"); }
			 }

			 public static string invitefriend
			 {
				  get { return ScriptLocalization.Get("Utils/invitefriend"); }
			 }

			 public static string jointounament
			 {
				  get { return ScriptLocalization.Get("Utils/jointounament"); }
			 }

			 public static string jointournamenttogetranked
			 {
				  get { return ScriptLocalization.Get("Utils/jointournamenttogetranked"); }
			 }

			 /// <summary>
			 /// Utils.language reads "Utils/language". It has no link to the nested Language class
			 /// or its "Language/" keys.
			 /// </summary>
			 public static string language
			 {
				  get { return ScriptLocalization.Get("Utils/language"); }
			 }

			 public static string level
			 {
				  get { return ScriptLocalization.Get("Utils/level"); }
			 }

			 public static string loading
			 {
				  get { return ScriptLocalization.Get("Utils/loading"); }
			 }

			 public static string loadingspiner
			 {
				  get { return ScriptLocalization.Get("Utils/loadingspiner"); }
			 }

			 /// <summary>
			 /// loginintogamecenter and loginintogoogleplay are two separate keys. Nothing here
			 /// checks the running platform, so the caller chooses which one to read.
			 /// </summary>
			 public static string loginintogamecenter
			 {
				  get { return ScriptLocalization.Get("Utils/loginintogamecenter"); }
			 }

			 public static string loginintogoogleplay
			 {
				  get { return ScriptLocalization.Get("Utils/loginintogoogleplay"); }
			 }

			 public static string maintenance
			 {
				  get { return ScriptLocalization.Get("Utils/maintenance"); }
			 }

			 public static string maxlevel
			 {
				  get { return ScriptLocalization.Get("Utils/maxlevel"); }
			 }

			 public static string morereward
			 {
				  get { return ScriptLocalization.Get("Utils/morereward"); }
			 }

			 public static string movie
			 {
				  get { return ScriptLocalization.Get("Utils/movie"); }
			 }

			 public static string needasecondforranking
			 {
				  get { return ScriptLocalization.Get("Utils/needasecondforranking"); }
			 }

			 public static string newname
			 {
				  get { return ScriptLocalization.Get("Utils/newname"); }
			 }

			 public static string nexttournamentin
			 {
				  get { return ScriptLocalization.Get("Utils/nexttournamentin"); }
			 }

			 public static string no
			 {
				  get { return ScriptLocalization.Get("Utils/no"); }
			 }

			 public static string noadbooster
			 {
				  get { return ScriptLocalization.Get("Utils/noadbooster"); }
			 }

			 public static string nocardsavailable
			 {
				  get { return ScriptLocalization.Get("Utils/nocardsavailable"); }
			 }

			 public static string notactive
			 {
				  get { return ScriptLocalization.Get("Utils/notactive"); }
			 }

			 public static string notfound
			 {
				  get { return ScriptLocalization.Get("Utils/notfound"); }
			 }

			 public static string notournamentavailable
			 {
				  get { return ScriptLocalization.Get("Utils/notournamentavailable"); }
			 }

			 /// <summary>
			 /// off and on are separate keys, "Utils/off" and "Utils/on". No bool is mapped to them
			 /// here.
			 /// </summary>
			 public static string off
			 {
				  get { return ScriptLocalization.Get("Utils/off"); }
			 }

			 public static string ok
			 {
				  get { return ScriptLocalization.Get("Utils/ok"); }
			 }

			 public static string on
			 {
				  get { return ScriptLocalization.Get("Utils/on"); }
			 }

			 public static string openchest
			 {
				  get { return ScriptLocalization.Get("Utils/openchest"); }
			 }

			 /// <summary>
			 /// openchestX and openchest are two separate keys under "Utils/". The X form also goes
			 /// through with applyParameters false.
			 /// </summary>
			 public static string openchestX
			 {
				  get { return ScriptLocalization.Get("Utils/openchestX"); }
			 }

			 public static string openedchests
			 {
				  get { return ScriptLocalization.Get("Utils/openedchests"); }
			 }

			 public static string player
			 {
				  get { return ScriptLocalization.Get("Utils/player"); }
			 }

			 public static string playtime
			 {
				  get { return ScriptLocalization.Get("Utils/playtime"); }
			 }

			 public static string pouchofgold
			 {
				  get { return ScriptLocalization.Get("Utils/pouchofgold"); }
			 }

			 public static string prestige
			 {
				  get { return ScriptLocalization.Get("Utils/prestige"); }
			 }

			 public static string prestigeinfo
			 {
				  get { return ScriptLocalization.Get("Utils/prestigeinfo"); }
			 }

			 public static string privatemessage
			 {
				  get { return ScriptLocalization.Get("Utils/privatemessage"); }
			 }

			 public static string questfinish
			 {
				  get { return ScriptLocalization.Get("Utils/questfinish"); }
			 }

			 public static string quests
			 {
				  get { return ScriptLocalization.Get("Utils/quests"); }
			 }

			 /// <summary>
			 /// rarityX, typeX, upgradeX and upgradegivesX all reach GetTranslation with
			 /// applyParameters false and no localParametersRoot. A caller that wants parameters
			 /// applied must call Get directly with that key.
			 /// </summary>
			 public static string rarityX
			 {
				  get { return ScriptLocalization.Get("Utils/rarityX"); }
			 }

			 public static string rateapp
			 {
				  get { return ScriptLocalization.Get("Utils/rateapp"); }
			 }

			 public static string reload
			 {
				  get { return ScriptLocalization.Get("Utils/reload"); }
			 }

			 public static string removepopupads
			 {
				  get { return ScriptLocalization.Get("Utils/removepopupads"); }
			 }

			 public static string rename
			 {
				  get { return ScriptLocalization.Get("Utils/rename"); }
			 }

			 public static string renamefor
			 {
				  get { return ScriptLocalization.Get("Utils/renamefor"); }
			 }

			 public static string requiretrophies
			 {
				  get { return ScriptLocalization.Get("Utils/requiretrophies"); }
			 }

			 public static string reset
			 {
				  get { return ScriptLocalization.Get("Utils/reset"); }
			 }

			 public static string reward
			 {
				  get { return ScriptLocalization.Get("Utils/reward"); }
			 }

			 public static string sell
			 {
				  get { return ScriptLocalization.Get("Utils/sell"); }
			 }

			 public static string sendcards
			 {
				  get { return ScriptLocalization.Get("Utils/sendcards"); }
			 }

			 public static string sendgift
			 {
				  get { return ScriptLocalization.Get("Utils/sendgift"); }
			 }

			 public static string settings
			 {
				  get { return ScriptLocalization.Get("Utils/settings"); }
			 }

			 public static string sfx
			 {
				  get { return ScriptLocalization.Get("Utils/sfx"); }
			 }

			 public static string shop
			 {
				  get { return ScriptLocalization.Get("Utils/shop"); }
			 }

			 public static string skip
			 {
				  get { return ScriptLocalization.Get("Utils/skip"); }
			 }

			 public static string smallunlockat
			 {
				  get { return ScriptLocalization.Get("Utils/smallunlockat"); }
			 }

			 public static string social
			 {
				  get { return ScriptLocalization.Get("Utils/social"); }
			 }

			 /// <summary>
			 /// This reads "Utils/spin1", a fixed key whose digit is part of the text.
			 /// </summary>
			 public static string spin1
			 {
				  get { return ScriptLocalization.Get("Utils/spin1"); }
			 }

			 public static string spinthewheel
			 {
				  get { return ScriptLocalization.Get("Utils/spinthewheel"); }
			 }

			 public static string startvideo
			 {
				  get { return ScriptLocalization.Get("Utils/startvideo"); }
			 }

			 public static string statistic
			 {
				  get { return ScriptLocalization.Get("Utils/statistic"); }
			 }

			 public static string strikeinfo
			 {
				  get { return ScriptLocalization.Get("Utils/strikeinfo"); }
			 }

			 public static string strikesavailable
			 {
				  get { return ScriptLocalization.Get("Utils/strikesavailable"); }
			 }

			 public static string systemmessage
			 {
				  get { return ScriptLocalization.Get("Utils/systemmessage"); }
			 }

			 public static string taptospin
			 {
				  get { return ScriptLocalization.Get("Utils/taptospin"); }
			 }

			 public static string tournamentended
			 {
				  get { return ScriptLocalization.Get("Utils/tournamentended"); }
			 }

			 public static string tournamentiscoming
			 {
				  get { return ScriptLocalization.Get("Utils/tournamentiscoming"); }
			 }

			 public static string tournamenttimeleft
			 {
				  get { return ScriptLocalization.Get("Utils/tournamenttimeleft"); }
			 }

			 /// <summary>
			 /// trophiesboost and trophiesbooster differ only by a suffix, and each is looked up
			 /// under its own full key.
			 /// </summary>
			 public static string trophiesboost
			 {
				  get { return ScriptLocalization.Get("Utils/trophiesboost"); }
			 }

			 public static string trophiesbooster
			 {
				  get { return ScriptLocalization.Get("Utils/trophiesbooster"); }
			 }

			 public static string typeX
			 {
				  get { return ScriptLocalization.Get("Utils/typeX"); }
			 }

			 public static string unknowtournament
			 {
				  get { return ScriptLocalization.Get("Utils/unknowtournament"); }
			 }

			 public static string unlocked
			 {
				  get { return ScriptLocalization.Get("Utils/unlocked"); }
			 }

			 public static string updateapp
			 {
				  get { return ScriptLocalization.Get("Utils/updateapp"); }
			 }

			 public static string upgradeX
			 {
				  get { return ScriptLocalization.Get("Utils/upgradeX"); }
			 }

			 public static string upgradeavailable
			 {
				  get { return ScriptLocalization.Get("Utils/upgradeavailable"); }
			 }

			 public static string upgradegivesX
			 {
				  get { return ScriptLocalization.Get("Utils/upgradegivesX"); }
			 }

			 public static string wagonofgold
			 {
				  get { return ScriptLocalization.Get("Utils/wagonofgold"); }
			 }

			 /// <summary>
			 /// The two weaddedalimitforgoldandgems keys are separate; the "info" form is a
			 /// different term. No limit on gold or gems is applied in this class.
			 /// </summary>
			 public static string weaddedalimitforgoldandgems
			 {
				  get { return ScriptLocalization.Get("Utils/weaddedalimitforgoldandgems"); }
			 }

			 public static string weaddedalimitforgoldandgemsinfo
			 {
				  get { return ScriptLocalization.Get("Utils/weaddedalimitforgoldandgemsinfo"); }
			 }

			 public static string wehadmaintenance
			 {
				  get { return ScriptLocalization.Get("Utils/wehadmaintenance"); }
			 }

			 public static string xp
			 {
				  get { return ScriptLocalization.Get("Utils/xp"); }
			 }

			 public static string yes
			 {
				  get { return ScriptLocalization.Get("Utils/yes"); }
			 }

			 public static string yougot
			 {
				  get { return ScriptLocalization.Get("Utils/yougot"); }
			 }

			 public static string yourranking
			 {
				  // This is the last Utils term, and it reads "Utils/yourranking" with the default
				  // options.
				  get { return ScriptLocalization.Get("Utils/yourranking"); }
			 }
		}

		/// <summary>
		/// The smallest group, with two terms under "ValueTypes/".
		/// </summary>
		public static class ValueTypes
		{
			 public static string crowns
			 {
				  get { return ScriptLocalization.Get("ValueTypes/crowns"); }
			 }

			 /// <summary>
			 /// This reads "ValueTypes/trophies". It does not share a key with
			 /// "CardType/yourtrophies" or "Quests/trophiescollector", although all three relate to
			 /// trophies by name.
			 /// </summary>
			 public static string trophies
			 {
				  get { return ScriptLocalization.Get("ValueTypes/trophies"); }
			 }
		}
	}
}
