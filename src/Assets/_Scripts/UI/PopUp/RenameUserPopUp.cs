using Assets._Scripts.Events.Friends;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class RenameUserPopUp : PopUpPanel
    {
        public TMP_InputField nameinput;
        public InvokeEventButton renamebutton;

        public override void show()
        {
            nameinput.text = string.Empty;
            renamebutton.resetEvents();
            renamebutton.events.AddListener(() =>
            {
                Publish(new CheckRenameUser(nameinput.text));
                hide();
            });
            open();
        }
    }
}
