using System;

using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class DamageAttribute : ICardAttribute
    {
        private int damage;
        private int damagecount;
        private int damagedurationbonus;
        private int crowntowerdamagepercent;
        private float hitspeed = 1.0f;

        public DamageAttribute(PlayCard _card, CARD_ATTRIBUTE type, int damage, int damagecount, int damagedurationbonus, int crowntowerdamagepercent, float hitspeed = 1.0f)
        {
            attributetype = type;
            Damage = damage;
            Damagecount = damagecount;
            Damagedurationbonus = damagedurationbonus;
            Crowntowerdamagepercent = crowntowerdamagepercent;
            card = _card;
            Hitspeed = hitspeed;
        }

        public int Damagedurationbonus { get => damagedurationbonus; set => damagedurationbonus = value; }

        public int Damagecount { get => damagecount; set => damagecount = value; }

        public int Crowntowerdamagepercent { get => crowntowerdamagepercent; set => crowntowerdamagepercent = value; }

        public int Damage
        {
            get => damage;
            set => damage = value;
        }

        public float Hitspeed { get => hitspeed; set => hitspeed = value; }

        public DamageAttributeValue getDamagePerSecond(int hitspeed)
        {
            DamageAttributeValue d = calculateDamage((int)card.Pcard.Level);
            d.toDamagePerSeconds(hitspeed);
            return d;
        }

        public override string getValueAsString()
        {
            DamageAttributeValue currentdamage = calculateDamage((int)card.Pcard.Level);

            if (!card.canUpgrade())
            {
                if (Damagecount > 0)
                {
                    if (attributetype == CARD_ATTRIBUTE.DAMAGE || attributetype == CARD_ATTRIBUTE.DAMAGEPERSECONDS || attributetype == CARD_ATTRIBUTE.AREADAMAGE)
                    {
                        return currentdamage + " x" + Damagecount;
                    }
                }

                return currentdamage.ToString();
            }
            else
            {
                int nextlevel = (int)card.Pcard.Level + 1;
                DamageAttributeValue nextdamage = calculateDamage(nextlevel);

                if (Damagecount > 0)
                {
                    if (attributetype == CARD_ATTRIBUTE.DAMAGE || attributetype == CARD_ATTRIBUTE.DAMAGEPERSECONDS ||
                        attributetype == CARD_ATTRIBUTE.AREADAMAGE)
                    {
                        return currentdamage + " x" + Damagecount + " " + currentdamage.DiffToString(nextdamage) + " <color=#00ff00>x" + Damagecount + "</color>";
                    }
                }

                return currentdamage + " " + currentdamage.DiffToString(nextdamage);
            }
        }

        public override string getValueAsStringWithChangesFromLastLevel()
        {
            DamageAttributeValue currentdamage = calculateDamage((int)card.Pcard.Level);

            int lastlevel = (int)card.Pcard.Level - 1;

            if (lastlevel > 0)
            {
                DamageAttributeValue lastdamage = calculateDamage(lastlevel);

                if (Damagecount > 0)
                {
                    if (attributetype == CARD_ATTRIBUTE.DAMAGE || attributetype == CARD_ATTRIBUTE.DAMAGEPERSECONDS || attributetype == CARD_ATTRIBUTE.AREADAMAGE)
                    {
                        return currentdamage + " x" + Damagecount + " " + currentdamage.DiffToString(lastdamage) + " <color=#00ff00>x" + Damagecount + "</color>";
                    }
                }

                return currentdamage + " " + currentdamage.DiffToString(lastdamage);
            }

            return string.Empty;
        }

        private DamageAttributeValue calculateDamage(int level)
        {
            float hitspeedDivisor = 1f;
            if (attributetype == CARD_ATTRIBUTE.DAMAGEPERSECONDS)
            {
                hitspeedDivisor = Hitspeed;
            }

            int damage = calculateDamageForLevel(level, Damage);

            if (Damagedurationbonus > 0)
            {
                int secondDamage = calculateDamageForLevel(level, Damage + Damagedurationbonus);

                int perSec = (int)(damage / hitspeedDivisor);
                int perSec2 = (int)(secondDamage / hitspeedDivisor);

                if (hitspeedDivisor != 1f)
                {
                    perSec++;
                    perSec2++;
                }

                return new DamageAttributeValue(perSec, perSec2);
            }

            return new DamageAttributeValue((int)(damage / hitspeedDivisor));
        }

        private int calculateDamageForLevel(int level, int startvalue)
        {
            int calcdamage = startvalue;

            for (int i = 0; i < level - 1; i++)
            {
                calcdamage = (int)Math.Floor(calcdamage * 1.1f);
            }

            if (attributetype == CARD_ATTRIBUTE.CROWNTOWERDAMAGE || attributetype == CARD_ATTRIBUTE.CROWNTOWERDAMAGEPERSECONDS)
            {
                calcdamage = (int)(calcdamage * (1f + (Crowntowerdamagepercent / 100f)));
            }

            return calcdamage;
        }
    }
}
