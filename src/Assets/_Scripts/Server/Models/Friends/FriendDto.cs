namespace Assets._Scripts.Server.Models.Friends
{
    public class FriendDto
    {
        public long Playerid { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public int Trophies { get; set; }
        public int Prestige { get; set; }
        public bool SendedGift { get; set; }
        public bool RecievedGift { get; set; }
    }
}
