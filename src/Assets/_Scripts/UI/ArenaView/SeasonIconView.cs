/*
 * Shows the icon sprite that matches a season's league.
 */
using Assets._Scripts.Entities.Arena;
using I2.Loc;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ArenaView
{
    public class SeasonIconView : uFrameComponent
    {
        public Sprite[] icons;

        public Image image;

        public void setIcon(Season season)
        {
            // League ids start at 1, so id 1 picks icons[0]; an id outside 1..icons.Length throws.
            image.sprite = icons[season.Leagueid-1];
            image.gameObject.SetActive(true);
        }
    }
}
