/*
 * Shows a card's collection progress on a UI slider as "amount/max" text, a fill sprite and an
 * icon. Setup, SetupNewCard, setUpgradeValues and addToValue all pass their numbers to setValues,
 * which picks one of three looks: max level, upgrade ready, or still collecting. valueDownToNull
 * starts a coroutine that counts the shown value down from the upgrade requirement to zero, with
 * step sizes taken from addcount. The upgrade-available marker is optional, so every use of it is
 * null-checked.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Utils;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;

namespace Assets._Scripts.UI.ValueSlider
{
    public class SliderView : uFrameComponent
    {
        #region fields

        public GameObject sliderback;
        public Slider slider;
        public Image sliderfill;
        public TMP_Text valuetext;
        public SliderIcon slidericon;
        public GameObject upgradeavailable;
        #endregion

        #region public
        /// <summary>
        /// Uses the card's real max-level flag. When card.Pcard is null, the slider and its parent
        /// are hidden instead of being filled.
        /// </summary>
        public void Setup( PlayCard card)
        {
            if (upgradeavailable != null)
            {
                upgradeavailable.SetActive(false);
            }
            if (card.Pcard != null)
            {
                setValues(card.isMaxLevel(), card.MaxCardToHoldOnMax, card.getReqiredCardsForUpgrade(), card.getCurentCardAmount());
            }
            else
            {
                setSliderVisible(false);
            }
        }

        /// <summary>
        /// Always treats the card as below max level, so the max-level look is never chosen here.
        /// </summary>
        public void SetupNewCard(PlayCard card)
        {
            if (upgradeavailable != null)
            {
                upgradeavailable.SetActive(false);
            }
            setValues(false, card.MaxCardToHoldOnMax, card.getReqiredCardsForUpgrade(), card.getCurentCardAmount());
        }

        /// <summary>
        /// Passes the requirement as both the maximum and the amount, so amount &gt;= max always
        /// holds. The slider shows full and green with the upgrade marker on; a requirement of 20
        /// shows "20/20".
        /// </summary>
        public void setUpgradeValues(PlayCard card)
        {
            if (upgradeavailable != null)
            {
                upgradeavailable.SetActive(false);
            }

            setValues(false , card.MaxCardToHoldOnMax , card.getReqiredCardsForUpgrade(), card.getReqiredCardsForUpgrade());
        }

        /// <summary>
        /// At max level the range is MaxCardToHoldOnMax; otherwise it is the upgrade requirement.
        /// With requirement 10 and amount 7, the slider is blue and reads "7/10". With amount 12,
        /// it turns green, the icon jumps and the marker shows "12/10".
        /// </summary>
        void setValues(bool isMaxlevel , int MaxCardToHoldOnMax , int ReqiredCardsForUpgrade , long amount)
        {
            Sprite slidericonsprite = null;
            bool iconjump = false;
            int maxvalue = 0;
            if (isMaxlevel)
            {
                maxvalue = MaxCardToHoldOnMax;
                slidericonsprite = SliderStyleService.getSliderIcon(SLIDER_ICON_TYPE.CARDMAX);
                sliderfill.sprite = SliderStyleService.getSliderFillColor(SLIDER_COLOR_TYPE.RED);
                if (upgradeavailable != null)
                {
                    upgradeavailable.SetActive(false);
                }
            }
            else
            {
                maxvalue = ReqiredCardsForUpgrade;

                if (amount >= maxvalue)
                {
                    slidericonsprite = SliderStyleService.getSliderIcon(SLIDER_ICON_TYPE.GREENARROW);
                    sliderfill.sprite = SliderStyleService.getSliderFillColor(SLIDER_COLOR_TYPE.GREEN);
                    iconjump = true;
                    if (upgradeavailable != null)
                    {
                        upgradeavailable.SetActive(true);
                    }
                }
                else
                {
                    if (upgradeavailable != null)
                    {
                        upgradeavailable.SetActive(false);
                    }

                    slidericonsprite = SliderStyleService.getSliderIcon(SLIDER_ICON_TYPE.BLUEARROW);
                    sliderfill.sprite = SliderStyleService.getSliderFillColor(SLIDER_COLOR_TYPE.BLUE);
                }
            }
            // maxValue is set before value, because Unity's Slider keeps its value inside the
            // current range when the value is assigned.
            slider.maxValue = maxvalue;
            slider.value = amount;
            valuetext.text = amount + "/" + maxvalue;
            setSliderVisible(true);
            slidericon.Setup(iconjump , slidericonsprite);

            
        }
        


        /// <summary>
        /// Counts down from the full requirement to zero. This pairs with setUpgradeValues, which
        /// leaves the slider at requirement/requirement.
        /// </summary>
        public void valueDownToNull(PlayCard card)
        {
            StartCoroutine(godowntovalue(card, card.getReqiredCardsForUpgrade(), 0));
        }

        /// <summary>
        /// The level flag and requirement are read once, so every step shows the same range. Each
        /// pass subtracts addcount(remaining) and waits 0.05/step seconds, so bigger steps come
        /// faster. From 30: 30→25→20→15→10 in steps of 5 waiting 0.01s each, then steps of 1
        /// waiting 0.05s each down to 0.
        /// </summary>
        IEnumerator godowntovalue(PlayCard card, long startvalue, long tovalue)
        {
            bool mlevel = card.isMaxLevel();
            int reqiredCardsForUpgrade = card.getReqiredCardsForUpgrade();
            while (true)
            {
                int addamot = addcount(startvalue - tovalue);

                startvalue -= addamot;
                setValues(mlevel, card.MaxCardToHoldOnMax, reqiredCardsForUpgrade, startvalue);
                yield return new WaitForSeconds(0.05f / addamot);
                if (startvalue == tovalue)
                {
                    break;
                }
            }

            yield break;
        }
        #endregion

        #region private
        /// <summary>
        /// Gives the step size for a remaining distance: 1 up to 10, then 5, 10, 25, 50, 100, 250,
        /// and 500 above 5000. For example, 150 gives 25 and 3000 gives 250. Zero or negative input
        /// gives 1.
        /// </summary>
        int addcount(long earn)
        {
            if (earn <= 10)
            {
                return 1;
            }
            else if (earn > 10 && earn <= 50)
            {
                return 5;
            }
            else if (earn > 50 && earn <= 100)
            {
                return 10;
            }
            else if (earn > 100 && earn <= 200)
            {
                return 25;
            }
            else if (earn > 200 && earn <= 500)
            {
                return 50;
            }
            else if (earn > 500 && earn <= 1000)
            {
                return 100;
            }
            else if (earn > 1000 && earn <= 5000)
            {
                return 250;
            }
            else if (earn > 5000 && earn < long.MaxValue)
            {
                return 500;
            }
            // Reached only when the input equals long.MaxValue.
            return 1;
        }

        #region INTERFACE 

        /// <summary>
        /// Toggles the parent object as well, so hiding affects everything under that parent. This
        /// assumes the slider has a parent transform.
        /// </summary>
        public void setSliderVisible(bool status)
        {
            if (sliderback != null)
            {
                sliderback.SetActive(status);
            }
            gameObject.transform.parent.gameObject.SetActive(status);
        }

        /// <summary>
        /// Adds addvalue to the card's stored Amount, or to 0 when there is no Pcard, and shows the
        /// sum. A stored 8 plus 5 displays 13 against the requirement.
        /// </summary>
        public void addToValue(PlayCard card, long addvalue)
        {
            long curent= 0;
            if (card.Pcard != null)
            {
                curent = card.Pcard.Amount;
            }
            var end = curent + addvalue;
            setValues( card.isMaxLevel() , card.MaxCardToHoldOnMax  ,card.getReqiredCardsForUpgrade() , end);
        }



        #endregion


        #endregion
    }
}
