using Assets._Scripts.Events.Prestige;
using Assets._Scripts.UI.Prestige;
using TMPro;

namespace Assets._Scripts.UI.PopUp.Prestige
{
    public class PrestigePanel : PopUpPanel
    {
        public PrestigeIconView currentprestigeview;
        public PrestigeIconView wantprestigeview;
        public TMP_Text trophies;
        public TMP_Text cards;
        public InvokeEventButton prestigebutton;

        public void show(int currentprestige, int wantprestige, int mintrophies, long playertrophies, int neededcards, int cardsonmaxlevel)
        {
            currentprestigeview.Setup(currentprestige, false);
            wantprestigeview.Setup(wantprestige, false);
            trophies.text = playertrophies + "/" + mintrophies;
            cards.text = cardsonmaxlevel + "/" + neededcards;

            prestigebutton.resetEvents();
            prestigebutton.setClickable(playertrophies >= mintrophies && cardsonmaxlevel >= neededcards, true);
            prestigebutton.events.AddListener(() =>
            {
                Publish(new GoPrestige());
            });

            open();
        }
    }
}
