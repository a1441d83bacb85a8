/*
 * Shows one resource amount with its icon and a grey type label. Setup stores the value type
 * before writing the count, so this and later updatecount calls know whether the gold or gems cap
 * applies.
 */
using Assets._Scripts.Entities.Enums;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;

namespace Assets._Scripts.UI.ValueSlider
{
    public class RessourceView : uFrameComponent
    {
        public TMP_Text count;
        public Image icon;
        public TMP_Text cardtype;

        VALUE_TYPE currentvaluetype;

        public void Setup(long count, Sprite icon , VALUE_TYPE valuetype)
        {
            currentvaluetype = valuetype;
            updatecount(count);
            this.icon.sprite = icon;
            cardtype.text = Entities.Enums.EnumToStringConverter.YourValueString(valuetype);
            cardtype.color = new Color32(153, 153, 157, 255);
            gameObject.SetActive(true);
        }

        public void updatecount(long value)
        {
            // Shows MAX once the value reaches the cap for the current type, e.g. a GOLD value at
            // or above maxgold. Any other value type always shows the plain number.
            if (value >= Utils.StaticValues.maxgold && currentvaluetype == VALUE_TYPE.GOLD || value >= Utils.StaticValues.maxgems && currentvaluetype == VALUE_TYPE.GEMS)
            {
                count.text = "MAX";
            }
            else
            {
                count.text = value.ToString();
            }
        }


        public void hide()
        {
            gameObject.SetActive(false);
        }
    }
}
