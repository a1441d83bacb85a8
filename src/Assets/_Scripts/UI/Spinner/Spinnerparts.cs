using System;
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.UI.Spinner
{
    [Serializable]
    public class Spinnerparts
    {
        public float start;
        public float end;
        public SpinnerPartView part;
        public CHEST_TYPE type;
    }
}
