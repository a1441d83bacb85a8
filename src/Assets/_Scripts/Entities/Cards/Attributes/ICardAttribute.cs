using Assets._Scripts.Entities.Enums;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class ICardAttribute
    {
        public CARD_ATTRIBUTE attributetype;
        public PlayCard card;

        public bool isVisible = true;

        public virtual string getValueAsString()
        {
            return string.Empty;
        }

        public virtual string getValueAsStringWithChangesFromLastLevel()
        {
            return string.Empty;
        }

        public virtual float getValue()
        {
            return 0f;
        }
    }
}
