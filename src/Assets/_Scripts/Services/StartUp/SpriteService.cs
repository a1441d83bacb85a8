using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.StartUp
{
    public class SpriteService : SystemService
    {
        private static Sprite friendBack;
        private static Sprite friendBackGiftDone;

        public override void Setup()
        {
            base.Setup();
            friendBack = Resources.Load<Sprite>("Sprites/Friends/friend_back");
            friendBackGiftDone = Resources.Load<Sprite>("Sprites/Friends/friend_back_gift");
        }

        public static Sprite getTournamentCrownSpriteByRankingGroup(int groupid)
        {
            return Resources.Load<Sprite>("Sprites/Tournament/crown" + groupid);
        }

        public static Sprite getFriendsRecievedGiftBackImage(bool giftexchanged)
        {
            return giftexchanged ? friendBackGiftDone : friendBack;
        }
    }
}
