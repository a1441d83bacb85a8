using I2.Loc;

using UnityEngine;

namespace Assets._Scripts.Entities.Cards.Attributes
{
    public class AttributeStyle
    {
        private Sprite icon;
        private string name;

        public AttributeStyle(Sprite icon, string name)
        {
            Icon = icon;
            Name = name;
        }

        public Sprite Icon { get => icon; set => icon = value; }

        public string Name
        {
            get => ScriptLocalization.Get(name);
            set => name = value;
        }
    }
}
