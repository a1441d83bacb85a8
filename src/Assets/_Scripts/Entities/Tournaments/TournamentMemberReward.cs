using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;

namespace Assets._Scripts.Entities.Tournaments
{
    public class TournamentMemberReward
    {
        private int reward;
        private VALUE_TYPE rewardtype;

        public TournamentMemberReward(int reward, VALUE_TYPE rewardtype)
        {
            this.reward = reward;
            this.rewardtype = rewardtype;
        }

        public int Reward { get => reward; set => reward = value; }

        public VALUE_TYPE Rewardtype { get => rewardtype; set => rewardtype = value; }

        public override string ToString()
        {
            return Reward + TextMeshImage.getIconByEnumValue(Rewardtype);
        }
    }
}
