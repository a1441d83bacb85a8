using Assets._Scripts.Events.Friends;
using Assets._Scripts.Services.StartUp;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class AddFriendsPopUp : PopUpPanel
    {
        public TMP_InputField friendcodeinput;
        public TMP_Text myfriendcode;
        public InvokeEventButton addbutton;
        public InvokeEventButton invitebutton;

        public override void show(string friendcode)
        {
            friendcodeinput.text = friendcode;
            myfriendcode.text = "#" + OnlineService.DBuserID;

            addbutton.resetEvents();
            addbutton.events.AddListener(() =>
            {
                Publish(new ServerAddFriend(friendcodeinput.text));
                hide();
            });

            invitebutton.resetEvents();
            invitebutton.events.AddListener(() =>
            {
                Publish(new InviteFriend());
            });

            open();
        }
    }
}
