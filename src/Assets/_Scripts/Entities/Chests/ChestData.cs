using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Values;
using UnityEngine;

namespace Assets._Scripts.Entities.Chests
{
    public class ChestData : ScriptableObject
    {
        public CHEST_TYPE type;
        public Cost cost;
        public int trophies;
        public int cards;
        public int cards_per_arena;
        public int different_cards;
        public int gold;
        public int gold_per_arena;
        public int gems;
        // expected cards of the rarity per card in the chest
        public float rare;
        public float epic;
        public float legendary;
        public Sprite icon;

        public static ChestData load(CHEST_TYPE type)
        {
            ChestData data = Resources.Load<ChestData>("Chests/" + type);
            data.type = type;
            data.icon = Resources.Load<Sprite>("Sprites/Chests/" + type);
            return data;
        }
    }
}
