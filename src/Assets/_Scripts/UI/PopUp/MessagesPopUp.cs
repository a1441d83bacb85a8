using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Messages;

namespace Assets._Scripts.UI.PopUp
{
    public class MessagesPopUp : PopUpPanel
    {
        public InvokeEventButton allbutton;
        public InvokeEventButton privatebutton;
        public InvokeEventButton globalbutton;
        public InvokeEventButton reloadbutton;

        public override void show()
        {
            setFilterButton(allbutton, MESSAGE_VISIBILITY.ALL);
            setFilterButton(privatebutton, MESSAGE_VISIBILITY.PRIVATE);
            setFilterButton(globalbutton, MESSAGE_VISIBILITY.GLOBAL);
            reloadbutton.resetEvents();
            reloadbutton.events.AddListener(() =>
            {
                Publish(new ReloadMessages());
            });
            open();
            Publish(new LoadMessages());
        }

        private void setFilterButton(InvokeEventButton button, MESSAGE_VISIBILITY filter)
        {
            button.resetEvents();
            button.events.AddListener(() =>
            {
                Publish(new ChangeMessageFilter(filter));
            });
        }
    }
}
