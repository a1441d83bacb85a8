using Assets._Scripts.Events.Friends;
using Assets._Scripts.Server.Models.Friends;
using Assets._Scripts.UI.Prestige;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class FriendViewPopUp : PopUpPanel
    {
        public TMP_Text tname;
        public TMP_Text level;
        public TMP_Text trophies;
        public TMP_Text friendcode;
        public PrestigeIconView prestigeview;
        public InvokeEventButton deletebutton;

        public override void show(FriendDto friend)
        {
            tname.text = friend.Name;
            level.text = friend.Level.ToString();
            trophies.text = friend.Trophies.ToString();
            friendcode.text = "#" + friend.Playerid;
            prestigeview.Setup(friend.Prestige, true);

            deletebutton.resetEvents();
            deletebutton.events.AddListener(() =>
            {
                Publish(new DeleteFriend(friend));
                hide();
            });

            open();
        }
    }
}
