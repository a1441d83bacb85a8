using Assets._Scripts.Events.RateApp;

namespace Assets._Scripts.UI.PopUp
{
    public class RateAppPopUp : PopUpPanel
    {
        public InvokeEventButton yesbutton;
        public InvokeEventButton nobutton;

        public override void show()
        {
            yesbutton.resetEvents();
            yesbutton.events.AddListener(() => { answer(true); });
            nobutton.resetEvents();
            nobutton.events.AddListener(() => { answer(false); });
            open();
        }

        private void answer(bool result)
        {
            hide();
            Publish(new RatePanelResult(result));
        }
    }
}
