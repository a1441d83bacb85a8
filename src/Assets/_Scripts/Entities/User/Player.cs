using System;
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cinema;
using Assets._Scripts.Entities.Quests;
using CodeStage.AntiCheat.ObscuredTypes;
using Newtonsoft.Json;

namespace Assets._Scripts.Entities.User
{
    [Serializable]
    public class Player
    {
        private string playerid = string.Empty;
        private long playerdbid;
        private string name = string.Empty;
        private bool canRename = true;
        private string pushNotificationtoken = string.Empty;
        private bool soundOn = true;

        private int level = 1;
        private long xp;
        private long gold;
        private long gems;
        private long pokal;
        private long crowns;
        private ObscuredInt prestige;

        private long pokalboostertime;
        private long popupadsboostertime;
        private long playtime;

        private int openChestCount;
        private int videoAdsShowed;
        private int popUpAdsShowed;
        private long last_loaded_global_message_id;

        private Dictionary<int, PlayerCard> cards = new Dictionary<int, PlayerCard>();
        private List<Quest> quests = new List<Quest>();
        private List<CinemaQuest> cinemaquests = new List<CinemaQuest>();
        private List<FortuneCard> fortune_chest_cards;
        private int fortune_chest_opening_without_legendary;
        private Dictionary<string, int> statistic = new Dictionary<string, int>();

        public Player()
        {
        }

        public string Playerid { get => playerid; set => playerid = value; }

        public long Playerdbid { get => playerdbid; set => playerdbid = value; }

        public string Name { get => name; set => name = value; }

        public bool CanRename { get => canRename; set => canRename = value; }

        public string PushNotificationtoken { get => pushNotificationtoken; set => pushNotificationtoken = value; }

        public bool SoundOn { get => soundOn; set => soundOn = value; }

        public int Level { get => level; set => level = value; }

        public long Xp { get => xp; set => xp = value; }

        public long Gold { get => gold; set => gold = value; }

        public long Gems { get => gems; set => gems = value; }

        public long Pokal { get => pokal; set => pokal = value; }

        public long Crowns { get => crowns; set => crowns = value; }

        public ObscuredInt Prestige { get => prestige; set => prestige = value; }

        public long Pokalboostertime { get => pokalboostertime; set => pokalboostertime = value; }

        public long Popupadsboostertime { get => popupadsboostertime; set => popupadsboostertime = value; }

        public long Playtime { get => playtime; set => playtime = value; }

        public int OpenChestCount { get => openChestCount; set => openChestCount = value; }

        public int VideoAdsShowed { get => videoAdsShowed; set => videoAdsShowed = value; }

        public int PopUpAdsShowed { get => popUpAdsShowed; set => popUpAdsShowed = value; }

        public long Last_loaded_global_message_id { get => last_loaded_global_message_id; set => last_loaded_global_message_id = value; }

        public Dictionary<int, PlayerCard> Cards { get => cards; set => cards = value; }

        public List<Quest> Quests { get => quests; set => quests = value; }

        public List<CinemaQuest> Cinemaquests { get => cinemaquests; set => cinemaquests = value; }

        public List<FortuneCard> Fortune_chest_cards { get => fortune_chest_cards; set => fortune_chest_cards = value; }

        public int Fortune_chest_opening_without_legendary { get => fortune_chest_opening_without_legendary; set => fortune_chest_opening_without_legendary = value; }

        public Dictionary<string, int> Statistic { get => statistic; set => statistic = value; }

        public bool isOneQuestReady()
        {
            return Quests.Any(q => q.isReady());
        }

        public string serialized()
        {
            return JsonConvert.SerializeObject(this);
        }

        public Player FromString(string json)
        {
            return JsonConvert.DeserializeObject<Player>(json, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
        }
    }
}
