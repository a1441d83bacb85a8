using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Cards
{
    public class RessourceCard : Card
    {
        private VALUE_TYPE value_type;

        public RessourceCard()
        {
        }

        public VALUE_TYPE Value_type { get => value_type; set => value_type = value; }
    }
}
