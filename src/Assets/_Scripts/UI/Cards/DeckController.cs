using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.UI.Cards
{
    public class DeckController : SystemServiceMonoBehavior
    {
        [Inject] public CardService cservice;
        [Inject] public PlayerService pservice;

        public DeckCardView viewholder;
        public Transform content;

        private DECK_SORT_TYPE sorttype = DECK_SORT_TYPE.ARENA;
        private List<DeckCardView> deckcards = new List<DeckCardView>();

        public override void Setup()
        {
            base.Setup();
            viewholder.gameObject.SetActive(false);

            this.OnEvent<PlayerLoaded>().Subscribe(_ => { updateDeck(); }).AddTo(Disposer);
            this.OnEvent<OnPlayerCardChanged>().Subscribe(_ => { updateDeck(); }).AddTo(Disposer);
            this.OnEvent<UpdateDeckCards>().Subscribe(_ => { updateDeck(); }).AddTo(Disposer);
            this.OnEvent<SortDeck>().Subscribe(a =>
            {
                sorttype = a._sorttype;
                updateDeck();
            }).AddTo(Disposer);
            this.OnEvent<ClickOnDeckCard>().Subscribe(a => { Publish(new ShowPopUpCardInfo(a._view.card)); }).AddTo(Disposer);
        }

        private void updateDeck()
        {
            List<PlayCard> cards = sortCards(cservice.Cards.Values);
            int arenaid = pservice.getPlayerArena().getArenaId();
            for (int i = 0; i < cards.Count; i++)
            {
                if (i == deckcards.Count)
                {
                    deckcards.Add(Instantiate(viewholder, content));
                }
                deckcards[i].Setup(cards[i], arenaid);
            }
        }

        private List<PlayCard> sortCards(IEnumerable<PlayCard> cards)
        {
            var found = cards.OrderBy(x => x.Pcard == null);
            switch (sorttype)
            {
                case DECK_SORT_TYPE.ELIXIR:
                    return found.ThenBy(x => x.Elixir).ThenBy(x => x.Id).ToList();
                case DECK_SORT_TYPE.RARITY:
                    return found.ThenBy(x => x.Rarity).ThenBy(x => x.Id).ToList();
                default:
                    return found.ThenBy(x => x.Arena).ThenBy(x => x.Id).ToList();
            }
        }
    }
}
