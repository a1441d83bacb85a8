namespace Assets._Scripts.Server.Models.Player
{
    public class PlayerDto
    {
        public string Playerid { get; set; }
        public int Level { get; set; }
        public long Gold { get; set; }
        public long Gems { get; set; }
        public long Pokal { get; set; }
        public long Pokalboostertime { get; set; }
        public long Popupadsboostertime { get; set; }
        public long Playtime { get; set; }
        public string Name { get; set; }
        public string Versioncode { get; set; }
        public string Platform { get; set; }
        public int OpenChestCount { get; set; }
        public int VideoAdsShowed { get; set; }
        public int PopUpAdsShowed { get; set; }
        public string PushNotificationtoken { get; set; }

        public PlayerDto(string playerid, int level, long gold, long gems, long pokal, long pokalboostertime, long popupadsboostertime, long playtime, string name, string versioncode, string platform, int openchestcount, int videoadsshowed, int popupadsshowed, string pushnotificationtoken)
        {
            Playerid = playerid;
            Level = level;
            Gold = gold;
            Gems = gems;
            Pokal = pokal;
            Pokalboostertime = pokalboostertime;
            Popupadsboostertime = popupadsboostertime;
            Playtime = playtime;
            Name = name;
            Versioncode = versioncode;
            Platform = platform;
            OpenChestCount = openchestcount;
            VideoAdsShowed = videoadsshowed;
            PopUpAdsShowed = popupadsshowed;
            PushNotificationtoken = pushnotificationtoken;
        }
    }
}
