using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Values;
using UnityEngine;

namespace Assets._Scripts.Entities.ChestField
{
    public class ChestButton
    {
        public CHEST_TYPE type;
        public string name;
        public Cost cost;
        public string infostring;
        public Sprite icon;
        public bool isAvailable;
        public bool canbuy;

        public ChestButton(CHEST_TYPE type, string name, Cost cost, string infostring, Sprite icon, bool isAvailable, bool canbuy)
        {
            this.type = type;
            this.name = name;
            this.cost = cost;
            this.infostring = infostring;
            this.icon = icon;
            this.isAvailable = isAvailable;
            this.canbuy = canbuy;
        }
    }
}
