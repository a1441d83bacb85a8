using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.StrikeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.ChestOpening;
using Assets._Scripts.UI.YouGot;
using TMPro;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.ChestOpening
{
    public class ChestOpeningService : SystemServiceMonoBehavior
    {
        [Inject]
        public PlayerService pservice;

        [Inject]
        public ChestService cservice;

        [Inject]
        public CardService cardservice;

        public ChestView chestview;
        public YouGotField yougotfield;
        public YouGotField strikefield;
        public TMP_Text strikesleft;
        public Transform holder;

        public SimpleCommonCardView simplecommoncard;
        public SimpleLegendaryCardView simplelegendarycard;
        public MultiCommonCardView multicommoncard;
        public MultiLegendaryCardView multilegendarycard;

        private List<ChestOpeningCardView> freeviews = new List<ChestOpeningCardView>();
        private Chest chest;
        private List<ChestCard> cards;
        private int nextcard;
        private ChestOpeningCardView current;
        private bool valuesshown;
        private int strikes;

        public override void Setup()
        {
            base.Setup();
            freeviews.AddRange(new ChestOpeningCardView[] { simplecommoncard, simplelegendarycard, multicommoncard, multilegendarycard });

            this.OnEvent<OpenChest>().Subscribe(a => { openChest(a); }).AddTo(Disposer);

            this.OnEvent<ChestViewStateChanged>().Subscribe(a =>
            {
                if (a.new_state == CHEST_OPENING_CHEST_STATE.SHOW_CARDS)
                {
                    Publish(new PlayChestOpenSound(chest.Type));
                    showNextCard();
                }
                else if (a.new_state == CHEST_OPENING_CHEST_STATE.CLOSED)
                {
                    yougotfield.hide();
                    strikefield.hide();
                    Publish(new PlayerGetCards(cards));
                    Publish(new ChestOpened(chest.Type));
                    Publish(new ShowMainView());
                }
            }).AddTo(Disposer);

            this.OnEvent<SetCardViewAsFree>().Subscribe(a => { freeviews.Add(a.view); }).AddTo(Disposer);

            this.OnEvent<StrikeCard>().Subscribe(a => { strike(a); }).AddTo(Disposer);

            this.OnEvent<SkipStrike>().Subscribe(_ =>
            {
                strikes = 0;
                click();
            }).AddTo(Disposer);
        }

        private void openChest(OpenChest a)
        {
            Chest chest = a.chest ?? Chest.create(a.type, pservice.getPlayerArena().getArenaId());
            if (a.showpreviewpanel && chest is FortuneChest)
            {
                Publish(new ShowFortunePreviewPanel(pservice.getFortuneChestCards(), chest));
                return;
            }
            if (a.showpreviewpanel && (chest.Type == CHEST_TYPE.TOURNEMENT500_1ST || chest.Type == CHEST_TYPE.TOURNEMENT2000_1ST || chest.Type == CHEST_TYPE.TOURNEMENT10000_1ST))
            {
                Publish(new ShowTournementPreviewPanel(chest));
                return;
            }
            if (!a.isFree)
            {
                if (!cservice.ifChestAVailAbleOnMyTrophies(chest.Type))
                {
                    Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_YET_UNLOCKED));
                    return;
                }
                if (chest.Cost != null && !pservice.byOrRequestCanByItem(chest.Cost, true))
                {
                    return;
                }
            }
            this.chest = chest;
            cards = ChestOpener.openChest(chest);
            nextcard = 0;
            current = null;
            strikes = chest is LighteningChest ? pservice.getStrikesAvailableOnArena() : 0;
            Publish(new ShowChestOpeningView());
            chestview.Setup(chest, cards.Count);
        }

        // the tap on the chest opening screen
        public void click()
        {
            switch (chestview.state)
            {
                case CHEST_OPENING_CHEST_STATE.WAIT_FOR_OPEN:
                    Publish(new ChestViewChangeState(CHEST_OPENING_CHEST_STATE.SHOW_CARDS));
                    break;
                case CHEST_OPENING_CHEST_STATE.SHOW_CARDS:
                    if (current == null)
                    {
                        break;
                    }
                    if (current.Cardstate == CHEST_OPENING_CARD_STATE.SHOW_VALUES)
                    {
                        showNextCard();
                    }
                    else
                    {
                        current.skip();
                    }
                    break;
                case CHEST_OPENING_CHEST_STATE.WAIT_FOR_LAST_CLICK:
                    if (strikes == 0)
                    {
                        Publish(new ChestViewChangeState(CHEST_OPENING_CHEST_STATE.CLOSED));
                    }
                    break;
            }
        }

        private void Update()
        {
            if (current != null && !valuesshown && current.Cardstate == CHEST_OPENING_CARD_STATE.SHOW_VALUES)
            {
                valuesshown = true;
                current.showValues();
                Card card = cards[nextcard - 1].Rewardcard.card;
                Publish(new CountValue(card is RessourceCard ? (card as RessourceCard).Value_type : VALUE_TYPE.CARD));
            }
        }

        private void showNextCard()
        {
            if (current != null)
            {
                current.hide();
                current = null;
            }
            if (nextcard < cards.Count)
            {
                ChestCard card = cards[nextcard++];
                current = getFreeView(card);
                valuesshown = false;
                if (card is MultiChestCard)
                {
                    current.Setup(card as MultiChestCard);
                }
                else
                {
                    current.Setup(card as SingleChestCard);
                }
                chestview.setCardsLeft(cards.Count - nextcard);
                Publish(new GetCardFromChest(card.Rewardcard.card));
            }
            else
            {
                strikesleft.text = strikes.ToString();
                strikesleft.gameObject.SetActive(strikes > 0);
                (chest is LighteningChest ? strikefield : yougotfield).Setup(chestview, cards);
            }
        }

        private ChestOpeningCardView getFreeView(ChestCard card)
        {
            PlayCard pcard = card.Rewardcard.card as PlayCard;
            bool legendary = pcard != null && pcard.Rarity == CARD_RARITY.LEGENDARY;
            ChestOpeningCardView prefab;
            if (card is MultiChestCard)
            {
                prefab = legendary ? (ChestOpeningCardView)multilegendarycard : multicommoncard;
            }
            else
            {
                prefab = legendary ? (ChestOpeningCardView)simplelegendarycard : simplecommoncard;
            }
            ChestOpeningCardView view = freeviews.FirstOrDefault(x => x.GetType() == prefab.GetType());
            if (view == null)
            {
                return Instantiate(prefab, holder);
            }
            freeviews.Remove(view);
            return view;
        }

        private void strike(StrikeCard a)
        {
            if (strikes > 0 && a.card.card is PlayCard)
            {
                strikes--;
                Publish(new ShowStrikeLightening());
                List<PlayCard> inchest = cards.Where(x => x.Rewardcard.card is PlayCard).Select(x => x.Rewardcard.card as PlayCard).ToList();
                a.card.card = cardservice.changeFortuneCard(a.card.card as PlayCard, inchest);
                a.view.Setup(a.card);
                strikesleft.text = strikes.ToString();
                strikesleft.gameObject.SetActive(strikes > 0);
            }
        }
    }
}
