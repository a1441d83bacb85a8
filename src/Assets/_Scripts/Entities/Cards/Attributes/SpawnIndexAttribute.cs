using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class SpawnIndexAttribute : IndexAttribute
    {
        public int spawncardid;

        public SpawnIndexAttribute(PlayCard card, CARD_ATTRIBUTE type, int value, int spawncardid): base(card, type, value)
        {
            this.spawncardid = spawncardid;
        }
    }
}
