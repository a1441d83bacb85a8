using System.Collections.Generic;

namespace Assets._Scripts.Entities.Social
{
    public class Achievement
    {
        private static readonly HashSet<string> keys = new HashSet<string>
        {
            "achievementReachLevel5", "achievementReachLevel10", "achievementReachLevel20", "achievementReachLevel50", "achievementReachLevel100",
            "achievementPlay1Hour",
            "achievementReach500Trophies", "achievementReach1000Trophies", "achievementReach2500Trophies", "achievementReach5000Trophies", "achievementReach10000Trophies",
            "achievementWatch10VideoAds",
            "achievementOpen1000WoodenChests", "achievementOpen1000SilverChests", "achievementOpen1000GoldChests", "achievementOpen500EpicChests",
            "achievementOpen500GiantChests", "achievementOpen500MagicalChests", "achievementOpen250SuperMagicalChests", "achievementOpen100LegendaryChests",
            "achievementOpen100DraftChests", "achievementOpen500LightningChests", "achievementopen100legendarykingchests", "achievementOpen500FortuneChests",
            "achievementShareTheApp",
            "achievementFinish5Quests", "achievementFinish10Quests", "achievementFinish25Quests", "achievementFinish50Quests", "achievementFinish100Quests",
        };

        public readonly string id;

        private Achievement(string id)
        {
            this.id = id;
        }

        public static Achievement fromKey(string key)
        {
            if (keys.Contains(key))
            {
                return new Achievement(key);
            }
            return null;
        }
    }
}
