using System;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;

namespace Assets._Scripts.Entities.Values
{
    [Serializable]
    public class Cost
    {
        private VALUE_TYPE type;
        private long value;

        public Cost(VALUE_TYPE type, long value)
        {
            this.type = type;
            this.value = value;
        }

        public VALUE_TYPE Type { get => type; set => type = value; }

        public long Value { get => value; set => this.value = value; }

        public override string ToString()
        {
            return Value + TextMeshImage.getIconByEnumValue(Type);
        }
    }
}
