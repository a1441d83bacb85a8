using System.Collections.Generic;
using Assets._Scripts.Server.Models.Basic;

namespace Assets._Scripts.Server.Models.Friends
{
    public class FriendsDto : BaseDto
    {
        public List<FriendDto> Friends { get; set; }
    }
}
