/*
 * Displays a card's elixir cost as text; Setup fills it in and shows it, while setStatus only
 * shows or hides the object.
 */
using Assets._Scripts.Entities.Cards;
using TMPro;
using uFrame.Kernel;

namespace Assets._Scripts.UI.Cards
{
    public class CardElixirView : uFrameComponent
    {
        public TMP_Text text_elixir;

        public void Setup(PlayCard card)
        {
            text_elixir.text = card.getElixirCost();
            setStatus(true);
        }

        public void setStatus(bool status)
        {
            gameObject.SetActive(status);
        }
    }
}
