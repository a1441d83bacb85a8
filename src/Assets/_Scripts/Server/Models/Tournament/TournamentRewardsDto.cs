using System.Collections.Generic;
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Server.Models.Tournament
{
    public class TournamentRewardsDto
    {
        public VALUE_TYPE Rewardtype { get; set; }
        public List<TournamentRewardDto> Rewards { get; set; }

        public int getRankingGroupID(int rankingcount)
        {
            foreach (var reward in Rewards)
            {
                if (rankingcount >= reward.Fromrank && rankingcount <= reward.Torank)
                {
                    return reward.Groupid;
                }
            }
            return 0;
        }

        public TournamentRewardDto getTournamentReward(int groupid)
        {
            return Rewards.Find(r => r.Groupid == groupid);
        }
    }
}
