using System.Collections.Generic;
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Entities.Cards;
using EnhancedUI.EnhancedScroller;
using I2.Loc;
using TMPro;
using UnityEngine;

namespace Assets._Scripts.UI.ArenaView
{
    public class ArenaOverviewItem : EnhancedScrollerCellView
    {
        public RectTransform arenaPrefabParent;
        public TMP_Text title;
        public TMP_Text arenaname;
        public TMP_Text trophies;
        public GameObject cardsunlock;
        public GameObject currentarena;
        public ArenaOverViewCardRow[] cardrows;
        public SeasonIconView seasonicon;

        public void SetData(League league, GameObject prefab, League playerarena, List<PlayCard> cards)
        {
            foreach (Transform child in arenaPrefabParent)
            {
                child.gameObject.SetActive(false);
            }
            prefab.transform.SetParent(arenaPrefabParent, false);
            prefab.SetActive(true);

            title.text = league.getLeagueString();
            arenaname.text = league.Namekey;
            trophies.text = string.Format(ScriptLocalization.Arena.unlockatx, league.PokalCountToEnter);
            currentarena.SetActive(league == playerarena);
            cardsunlock.SetActive(cards.Count > 0);
            seasonicon.image.gameObject.SetActive(false);
            if (league is Season)
            {
                seasonicon.setIcon(league as Season);
            }

            for (int i = 0; i < cardrows.Length; i++)
            {
                cardrows[i].Setup(cards, i * 4, playerarena.Leagueid);
            }
        }
    }
}
