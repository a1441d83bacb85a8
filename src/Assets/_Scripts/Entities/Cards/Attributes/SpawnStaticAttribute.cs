using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class SpawnStaticAttribute : StaticAttribute
    {
        public int spawncardid;

        public SpawnStaticAttribute(PlayCard card, CARD_ATTRIBUTE type, int firstvalue, int spawncardid): base(card, type, firstvalue)
        {
            this.spawncardid = spawncardid;
        }
    }
}
