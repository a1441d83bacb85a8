using UnityEngine;

namespace Assets._Scripts.Entities.Cards
{
    public class CardStyleItem
    {
        public Sprite Border { get; set; }

        public Sprite Textback { get; set; }

        public Sprite Rarity { get; set; }

        public Color Raritycolor { get; set; }

        public Color Textback_raritycolor { get; set; }
    }
}
