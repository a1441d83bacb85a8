using System;
using System.Collections.Generic;
using Assets._Scripts.Entities.Enums;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.StartUp
{
    public class SliderStyleService : SystemService
    {
        private static Dictionary<SLIDER_ICON_TYPE, Sprite> icons = new Dictionary<SLIDER_ICON_TYPE, Sprite>();
        private static Dictionary<SLIDER_COLOR_TYPE, Sprite> fills = new Dictionary<SLIDER_COLOR_TYPE, Sprite>();

        public override void Setup()
        {
            base.Setup();
            foreach (SLIDER_ICON_TYPE type in Enum.GetValues(typeof(SLIDER_ICON_TYPE)))
            {
                icons[type] = Resources.Load<Sprite>("Sprites/Slider/Icon_" + type);
            }
            foreach (SLIDER_COLOR_TYPE type in Enum.GetValues(typeof(SLIDER_COLOR_TYPE)))
            {
                fills[type] = Resources.Load<Sprite>("Sprites/Slider/Fill_" + type);
            }
        }

        public static Sprite getSliderIcon(SLIDER_ICON_TYPE type)
        {
            return icons[type];
        }

        public static Sprite getSliderFillColor(SLIDER_COLOR_TYPE type)
        {
            return fills[type];
        }
    }
}
