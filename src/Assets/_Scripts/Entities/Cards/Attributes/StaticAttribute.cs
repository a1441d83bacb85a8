using Assets._Scripts.Entities.Enums;
using I2.Loc;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class StaticAttribute : ICardAttribute
    {
        private int firstvalue;

        public StaticAttribute(PlayCard _card, CARD_ATTRIBUTE type, int firstvalue)
        {
            card = _card;
            attributetype = type;
            this.firstvalue = firstvalue;
        }

        public override string getValueAsString()
        {
            switch (attributetype)
            {
                case CARD_ATTRIBUTE.SPEED:
                    string[] speeds = { ScriptLocalization.CardAttributes.veryslow, ScriptLocalization.CardAttributes.slow, ScriptLocalization.CardAttributes.medium, ScriptLocalization.CardAttributes.fast, ScriptLocalization.CardAttributes.veryfast, ScriptLocalization.CardAttributes.ultrafast };
                    return speeds[firstvalue - 1];
                case CARD_ATTRIBUTE.TARGET:
                    string[] targets = { ScriptLocalization.CardAttributes.ground, ScriptLocalization.CardAttributes.air, ScriptLocalization.CardAttributes.airground, ScriptLocalization.CardAttributes.buildings, ScriptLocalization.CardAttributes.troops };
                    return targets[firstvalue];
                case CARD_ATTRIBUTE.COUNT:
                case CARD_ATTRIBUTE.SPAWNCOUNT:
                    return "x" + firstvalue;
                case CARD_ATTRIBUTE.HITSPEED:
                case CARD_ATTRIBUTE.DEPLAYTIME:
                case CARD_ATTRIBUTE.LIFETIME:
                case CARD_ATTRIBUTE.SPAWNSPEED:
                case CARD_ATTRIBUTE.PRODUCTIONSPEED:
                case CARD_ATTRIBUTE.DURATION:
                case CARD_ATTRIBUTE.STUNDURATION:
                case CARD_ATTRIBUTE.FREEZEDURATION:
                    return (firstvalue / 1000f).ToString("0.#") + "sec";
                default:
                    return firstvalue.ToString();
            }
        }
    }
}
