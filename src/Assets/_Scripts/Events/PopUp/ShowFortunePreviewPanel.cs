/*
 * Pairs a List of ChestCard with a Chest, stored as passed in constructor order, cards then chest;
 * the list object itself is kept, not copied.
 */
using System.Collections.Generic;

using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;

namespace Assets._Scripts.Events.PopUp {
    public class ShowFortunePreviewPanel
    {
        public List<ChestCard> cards;
        public Chest chest;

        public ShowFortunePreviewPanel(List<ChestCard> cards, Chest chest) {
            this.cards = cards;
            this.chest = chest;
        }
    }
}
