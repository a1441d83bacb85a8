using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.User;
using Assets._Scripts.UI.Quests;

namespace Assets._Scripts.UI.PopUp
{
    public class QuestPopUp : PopUpPanel
    {
        public QuestItemView[] questviews;
        public InvokeEventButton changeallbutton;

        public override void show(PlayerService pservice)
        {
            var quests = pservice.Player.Quests;
            for (int i = 0; i < questviews.Length; i++)
            {
                if (i < quests.Count)
                {
                    questviews[i].Setup(quests[i]);
                }
                else
                {
                    questviews[i].gameObject.SetActive(false);
                }
            }

            changeallbutton.resetEvents();
            changeallbutton.events.AddListener(() =>
            {
                Publish(new ChangeAllQuests());
            });

            open();
        }
    }
}
