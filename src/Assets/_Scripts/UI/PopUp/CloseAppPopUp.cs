using Assets._Scripts.Events.CloseApp;

namespace Assets._Scripts.UI.PopUp
{
    public class CloseAppPopUp : PopUpPanel
    {
        public InvokeEventButton yesbutton;

        public override void show()
        {
            yesbutton.resetEvents();
            yesbutton.events.AddListener(() =>
            {
                Publish(new ExitApp());
            });
            open();
        }
    }
}
