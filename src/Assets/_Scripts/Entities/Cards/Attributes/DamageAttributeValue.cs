using System;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class DamageAttributeValue
    {
        public int min;
        public int max;

        public DamageAttributeValue(int max)
        {
            this.max = max;
        }

        public DamageAttributeValue(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        public override string ToString()
        {
            if (min == 0)
            {
                return max.ToString();
            }

            return min + "-" + max;
        }

        public string DiffToString(DamageAttributeValue d_nextlevel)
        {
            if (d_nextlevel.min == 0)
            {
                return "<color=#00ff00>+" + Mathf.Abs(d_nextlevel.max - max) + "</color>";
            }

            return "<color=#00ff00>+" + Mathf.Abs(d_nextlevel.min - min) + "-" + Mathf.Abs(d_nextlevel.max - max) + "</color>";
        }

        public void toDamagePerSeconds(int hitspeed)
        {
            min = (int)Math.Floor(min * (hitspeed / 1000f));
            max = (int)Math.Floor(max * (hitspeed / 1000f));
        }
    }
}
