using Assets._Scripts.Events.User;
using Assets._Scripts.UI.Cineme;

namespace Assets._Scripts.UI.PopUp
{
    public class CinemaPopUp : PopUpPanel
    {
        public CinemaQuestItemView[] questviews;

        public override void show(PlayerService pservice, bool isVideoAvailable)
        {
            var quests = pservice.Player.Cinemaquests;
            for (int i = 0; i < questviews.Length; i++)
            {
                questviews[i].gameObject.SetActive(i < quests.Count);
                if (i < quests.Count)
                {
                    questviews[i].Setup(quests[i], isVideoAvailable);
                }
            }
            open();
        }
    }
}
