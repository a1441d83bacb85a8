using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class IndexAttribute : ICardAttribute
    {
        private int value;

        public IndexAttribute(PlayCard _card, CARD_ATTRIBUTE type, int value)
        {
            card = _card;
            attributetype = type;
            this.value = value;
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

        public override string getValueAsString()
        {
            return getStringValue((int)card.Pcard.Level, (int)card.Pcard.Level + 1);
        }

        private string getStringValue(int currentlevel, int nextlevel, bool skipCheckCanUpgrade = false)
        {
            float currentAttribute = 0;
            float nextAttribute = 0;

            switch (attributetype)
            {
                case CARD_ATTRIBUTE.FREEZEDURATIONINDEX:
                {
                    currentAttribute = StaticValues.freezedurationindex[value][currentlevel] / 1000f;

                    if (!card.canUpgrade() && !skipCheckCanUpgrade)
                    {
                        return toTime(currentAttribute);
                    }

                    nextAttribute = StaticValues.freezedurationindex[value][nextlevel] / 1000f;
                    return toTime(currentAttribute) + " <color=#00ff00>+" + toTime(Mathf.Abs(nextAttribute - currentAttribute)) + "</color>";
                }

                case CARD_ATTRIBUTE.DURATIONINDEX:
                {
                    currentAttribute = StaticValues.durationindex[value][currentlevel] / 1000f;

                    if (!card.canUpgrade() && !skipCheckCanUpgrade)
                    {
                        return toTime(currentAttribute);
                    }

                    nextAttribute = StaticValues.durationindex[value][nextlevel] / 1000f;
                    return toTime(currentAttribute) + " <color=#00ff00>+" + toTime(Mathf.Abs(nextAttribute - currentAttribute)) + "</color>";
                }

                case CARD_ATTRIBUTE.MIRRORCOMMONLEVELINDEX:
                case CARD_ATTRIBUTE.MIRRORRARELEVELINDEX:
                case CARD_ATTRIBUTE.MIRROREPICLEVELINDEX:
                case CARD_ATTRIBUTE.MIRRORLEGENDARYLEVELINDEX:
                case CARD_ATTRIBUTE.CLONECOMMONLEVELINDEX:
                case CARD_ATTRIBUTE.CLONERARELEVELINDEX:
                case CARD_ATTRIBUTE.CLONEEPPICLEVELINDEX:
                case CARD_ATTRIBUTE.CLONELEGENDARYLEVELINDEX:
                case CARD_ATTRIBUTE.FIRSTSPAWNLEVELINDEX:
                case CARD_ATTRIBUTE.SECONDSPAWNLEVELINDEX:
                {
                    currentAttribute = StaticValues.levelindex[value][currentlevel];

                    if (!card.canUpgrade() && !skipCheckCanUpgrade)
                    {
                        return currentAttribute.ToString();
                    }

                    nextAttribute = StaticValues.levelindex[value][nextlevel];
                    var diffAttributes = Mathf.Abs(nextAttribute - currentAttribute);
                    return currentAttribute + " <color=#00ff00>+" + diffAttributes + "</color>";
                }

                case CARD_ATTRIBUTE.HEALINGAMOUNTINDEX:
                {
                    currentAttribute = StaticValues.healingamountindex[value][currentlevel];

                    if (!card.canUpgrade() && !skipCheckCanUpgrade)
                    {
                        return toSecondDuration(currentAttribute);
                    }

                    nextAttribute = StaticValues.healingamountindex[value][nextlevel];
                    return toSecondDuration(currentAttribute) + " <color=#00ff00>+" + toSecondDuration(Mathf.Abs(nextAttribute - currentAttribute)) + "</color>";
                }

                default:
                    return string.Empty;
            }
        }

        public string toTime(float value)
        {
            return value.ToString("0.#") + "sec";
        }

        public string toSecondDuration(float value)
        {
            return value.ToString("0.#") + "/sec";
        }
    }
}
