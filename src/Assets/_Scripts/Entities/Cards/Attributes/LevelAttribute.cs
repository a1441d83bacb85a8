using Assets._Scripts.Entities.Enums;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    internal class LevelAttribute : ICardAttribute
    {
        private int firstvalue;

        public LevelAttribute(PlayCard _card, CARD_ATTRIBUTE type, int firstvalue)
        {
            attributetype = type;
            card = _card;
            this.firstvalue = firstvalue;
        }

        public override string getValueAsString()
        {
            return getStringValue((int)card.Pcard.Level, (int)card.Pcard.Level + 1);
        }

        private string getStringValue(int currentlevel, int nextlevel, bool skipCheckCanUpgrade = false)
        {
            switch (attributetype)
            {
                case CARD_ATTRIBUTE.HITPOINTS:
                case CARD_ATTRIBUTE.SHIELDHITPOINTS:
                {
                    int currentvalue = calculateValueForLevel(currentlevel);

                    if (!card.canUpgrade() && !skipCheckCanUpgrade)
                    {
                        return currentvalue.ToString();
                    }

                    int nextvalue = calculateValueForLevel(nextlevel);
                    return currentvalue + " <color=#00ff00>+" + Mathf.Abs(nextvalue - currentvalue) + "</color>";
                }
            }

            return string.Empty;
        }

        public override string getValueAsStringWithChangesFromLastLevel()
        {
            int lastlevel = (int)card.Pcard.Level - 1;

            if (lastlevel > 0)
            {
                return getStringValue((int)card.Pcard.Level, lastlevel, true);
            }

            return string.Empty;
        }

        private int calculateValueForLevel(int level)
        {
            int calcValue = firstvalue;

            for (int i = 0; i < level - 1; i++)
            {
                calcValue = (int)System.Math.Floor(calcValue * 1.1f);
            }

            return calcValue;
        }
    }
}
