using System.Collections.Generic;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cinema;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Cinema;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using I2.Loc;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Cinema
{
    public class CinemaService : SystemService
    {
        private static readonly Dictionary<CARD_RARITY, int> cardsPerVideo = new Dictionary<CARD_RARITY, int>
        {
            { CARD_RARITY.COMMON, 10 },
            { CARD_RARITY.RARE, 3 },
            { CARD_RARITY.EPIC, 1 },
            { CARD_RARITY.LEGENDARY, 1 },
        };

        [Inject]
        public PlayerService pservice;

        [Inject]
        public static CardService cservice;

        public override void Setup()
        {
            base.Setup();
            this.OnEvent<GetCinemaQuestReward>().Subscribe(a => { getCinemaQuestReward(a.quest); }).AddTo(Disposer);
        }

        public CinemaQuest createNewQuest(int i)
        {
            CINEMA_REWARD_TYPE type = (CINEMA_REWARD_TYPE)(i % 3);
            PlayCard card = cservice.getRandomCard();
            int videos = UnityEngine.Random.Range(1, 4);
            int pervideo = 0;
            switch (type)
            {
                case CINEMA_REWARD_TYPE.GOLD:
                    pervideo = 50 * (pservice.getPlayerArena().getArenaId() + 1);
                    break;
                case CINEMA_REWARD_TYPE.GEMS:
                    pervideo = 3;
                    break;
                case CINEMA_REWARD_TYPE.CARD:
                    pervideo = cardsPerVideo[card.Rarity];
                    break;
            }
            var quest = new CinemaQuest(type, videos, 0, card.Id);
            quest.Reward_amount = pervideo * videos * (100 + getRewardBonus(quest)) / 100;
            return quest;
        }

        private void getCinemaQuestReward(CinemaQuest quest)
        {
            if (!quest.isReady())
            {
                return;
            }
            if (quest.Type == CINEMA_REWARD_TYPE.CARD)
            {
                this.Publish(new PlayerGetCards(new List<ChestCard> { new SingleChestCard(cservice.getCardByID(quest.Cardid), quest.Reward_amount) }));
            }
            else
            {
                VALUE_TYPE valuetype = EnumConvertToEnum.ConvertCinemaRewardTypeToValueType(quest.Type);
                this.Publish(new PlayGetValueSound(valuetype));
                this.Publish(new PlayerGetValue(valuetype, quest.Reward_amount, true));
            }
            this.Publish(new PlayerFinishCinemaQuest(quest, createNewQuest(pservice.Player.Cinemaquests.IndexOf(quest))));
        }

        public static int getRewardBonus(CinemaQuest quest)
        {
            return (int)(quest.Amount - 1) * 10;
        }

        public static string getShortDescription(CinemaQuest quest)
        {
            switch (quest.Type)
            {
                case CINEMA_REWARD_TYPE.GOLD:
                    return ScriptLocalization.CardNames.gold;
                case CINEMA_REWARD_TYPE.GEMS:
                    return ScriptLocalization.CardNames.gems;
                default:
                    return cservice.getCardByID(quest.Cardid).getName();
            }
        }

        public static string getDescription(CinemaQuest quest)
        {
            if (quest.Amount == 1)
            {
                return string.Format(ScriptLocalization.Quests.watchvideo, quest.Amount);
            }
            return string.Format(ScriptLocalization.Quests.watchvideos, quest.Amount);
        }
    }
}
