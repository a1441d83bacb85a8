using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Services.StartUp;

using I2.Loc;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards
{
    public class Card
    {
        private string stringkey = string.Empty;

        private Sprite image;
        private CardService cservice;
        private CardStyleItem cardStyleItem;
        private CARD_TYPE type;

        public Card()
        {
        }

        public CardService Cservice { get => cservice; set => cservice = value; }

        public Sprite Image { get => image; set => image = value; }

        public CardStyleItem CardStyleItem { get => cardStyleItem; set => cardStyleItem = value; }

        public string Stringkey { get => stringkey; set => stringkey = value; }

        public CARD_TYPE CardType { get => type; set => type = value; }

        public string getName()
        {
            return ScriptLocalization.Get("CardNames/" + Stringkey);
        }

        public string getDescription()
        {
            return ScriptLocalization.Get("CardDescription/" + Stringkey);
        }
    }
}
