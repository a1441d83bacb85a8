using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.UI.Prestige;
using EnhancedUI.EnhancedScroller;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Tournaments
{
    public class TournamentMemberItemView : EnhancedScrollerCellView
    {
        public TMP_Text ranking;
        public TMP_Text tname;
        public TMP_Text level;
        public TMP_Text count;
        public TMP_Text reward;
        public Image crown;
        public GameObject selfbackground;
        public PrestigeIconView prestigeview;

        TournamentMember member;

        public void SetData(TournamentMember member)
        {
            this.member = member;
            ranking.text = member.RankingSafe ? member.Rankingcount.ToString() : ScriptLocalization.Utils.calculatenewraking;
            tname.text = member.Name;
            level.text = member.Level.ToString();
            count.text = member.Tournamentcount.ToString();
            reward.text = member.Reward.ToString();
            crown.sprite = member.Crown;
            crown.gameObject.SetActive(member.Crown != null);
            selfbackground.SetActive(member.IsSelf);
            prestigeview.Setup(member.Prestige, true);
        }

        public override void RefreshCellView()
        {
            SetData(member);
        }
    }
}
