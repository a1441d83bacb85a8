/*
 * Fills one row of up to four card slots from a list, starting at a given index, and hides the
 * whole row when the list has no card at that index.
 */
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Events.ArenaView;
using System.Collections.Generic;
using uFrame.Kernel;

namespace Assets._Scripts.UI.ArenaView
{
    public class ArenaOverViewCardRow : uFrameComponent
    {
        public ArenaOverViewCardView[] cardviews;

        public void Setup(List<PlayCard> cards, int startpos, int playerarenaid)
        {
            // All slots are hidden first, so slots past the last card stay hidden; each filled
            // slot reactivates itself in its own Setup.
            for (int i = 0; i < cardviews.Count(); i++)
            {
                cardviews[i].gameObject.SetActive(false);
            }
            var length = cards.Count();

            if (length > startpos)
            {
                int cardcount = 0;
                // Example: 10 cards with startpos 8 fill slots 0 and 1 with cards 8 and 9, then
                // break.
                for (int i = startpos; i < startpos + 4; i++)
                {
                    if (length > i)
                    {
                        cardviews[cardcount].Setup(cards[i], playerarenaid);
                        cardcount++;
                    }
                    else
                    {
                        break;
                    }
                }
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
