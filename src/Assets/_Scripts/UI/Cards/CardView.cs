/*
 * Renders a full card; with Pcard set it shows colored art, rarity, elixir cost and a level or
 * max-level label, and without it grays the art, hides rarity and elixir, and shows an unlock
 * label only if the player's arena is below the card's. textback and cardRarityView are optional
 * and null-checked; cardtext and cardElixirView are used unchecked, so they must be assigned.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Services.Utils;
using I2.Loc;
using System;
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Cards
{
    public class CardView : uFrameComponent
    {
        public Image cardimage;
        public CardRarityView cardRarityView;
        public Image border;
        public Image textback;
        public TMP_Text cardtext;
        public CardElixirView cardElixirView;

        public void Setup(PlayCard card, int playerarenaid)
        {
            border.sprite = card.CardStyleItem.Border;
            cardimage.sprite = card.Image;
            // The textback sprite is set before the branch, so both states use the card's style.
            if (textback != null)
            {
                textback.sprite = card.CardStyleItem.Textback;
            }

            if (card.Pcard != null)
            {
                if (textback != null)
                {
                    textback.gameObject.SetActive(true);
                    // Clearing materials here undoes a gray that an earlier Setup for a card
                    // without Pcard may have left.
                    textback.material = null;
                }

                cardimage.material = null;
                if (cardRarityView != null)
                {
                    cardRarityView.Setup(card.Rarity, card.CardStyleItem);
                }
                cardElixirView.Setup(card);
                if (card.isMaxLevel())
                {
                    cardtext.text = ScriptLocalization.Utils.maxlevel;
                }
                else
                {
                    // The localized level pattern is filled with Pcard.Level.
                    cardtext.text = String.Format(ScriptLocalization.Utils.level, card.Pcard.Level);
                }
                cardtext.color = card.CardStyleItem.Textback_raritycolor;
            }
            else
            {
                cardimage.material = MaterialService.Gray;
                // White replaces the rarity text color set in the other branch.
                cardtext.color = Color.white;

                // Example: playerarenaid 3 and card.Arena 5 show the unlock text naming arena 5;
                // at playerarenaid 5 or more the text is emptied and textback is hidden.
                if (playerarenaid < card.Arena)
                {
                    if (textback != null)
                    {
                        textback.gameObject.SetActive(true);
                        textback.material = MaterialService.Gray;
                    }
                    // The arena name is placed on a new line inside the unlock message.
                    cardtext.text = String.Format(ScriptLocalization.Utils.smallunlockat, Environment.NewLine + String.Format(ScriptLocalization.Arena.arenax, card.Arena));
                }
                else
                {
                    if (textback != null)
                    {
                        textback.gameObject.SetActive(false);
                    }
                    cardtext.text = string.Empty;
                }
                
                if (cardRarityView != null)
                {
                    cardRarityView.setStatus(false);
                }
                cardElixirView.setStatus(false);
            }
        }
    }
}
