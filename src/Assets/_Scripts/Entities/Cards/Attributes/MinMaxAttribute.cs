using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class MinMaxAttribute : ICardAttribute
    {
        private int min;
        private int max;

        public MinMaxAttribute(PlayCard _card, CARD_ATTRIBUTE type, int min, int max)
        {
            card = _card;
            attributetype = type;
            this.min = min;
            this.max = max;
        }

        public override string getValueAsString()
        {
            if (min == 0)
            {
                if (attributetype == CARD_ATTRIBUTE.RANGE && tousendavalue(max) == 1f)
                {
                    return I2.Loc.ScriptLocalization.CardAttributes.melee;
                }

                return tousendavalue(max).ToString(I2.Loc.ScriptLocalization.CardAttributes.__);
            }
            else
            {
                return tousendavalue(min) + "-" + tousendavalue(max);
            }
        }

        public float tousendavalue(int value)
        {
            return value / 1000f;
        }
    }
}
