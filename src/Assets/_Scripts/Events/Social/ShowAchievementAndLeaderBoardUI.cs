/*
 * Event payload carrying one SIDE_TYPE value, which the constructor stores in type.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Social
{
    public class ShowAchievementAndLeaderBoardUI
    {
        public SIDE_TYPE type;

        public ShowAchievementAndLeaderBoardUI(SIDE_TYPE type)
        {
            this.type = type;
        }
    }
}
