/*
 * Decides whether the player may move to the next prestige level, and performs the reset when
 * allowed. setupPrestigePanel and goPrestige compute the same four values: the trophy minimum
 * taken from the season list, the player's trophies, the number of max-level cards needed, and how
 * many the player has. setupPrestigePanel only displays these values. goPrestige is triggered by
 * the GoPrestige event and checks them. It reports the first unmet requirement, or else publishes
 * the hide and view events, wipes the player's progress and re-initialises the player.
 */
namespace Assets._Scripts.Services.Prestige
{
    using Assets._Scripts.Entities.Cards;
    using Assets._Scripts.Entities.Enums;
    using Assets._Scripts.Events.StartUp;
    using Assets._Scripts.Events.User;
    using Assets._Scripts.Utils;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using uFrame.IOC;
    using uFrame.Kernel;
    using UniRx;
    using Assets._Scripts.Events.PopUp;
    using Assets._Scripts.UI.PopUp.Prestige;
    using Assets._Scripts.Entities.Quests;
    using Assets._Scripts.Events.Fabric;
    using Assets._Scripts.Events.InfoMessage;
    using Assets._Scripts.Services.StartUp;
    using Assets._Scripts.Events.Prestige;

    public class PrestigeService : SystemServiceMonoBehavior
    {
        [Inject]
        public LeagueService lservice;
        [Inject]
        public PlayerService pservice;
        [Inject]
        public CardService cservice;

        public PrestigePanel prestige_panel;

        public override void Setup()
        {
            this.OnEvent<GoPrestige>()
                .Subscribe(_ =>
                {
                    this.goPrestige();
                });
        }

        /// <summary>
        /// Called by PopUpPanelService on ShowPrestigePanel. It shows the requirements without
        /// enforcing them.
        /// </summary>
        public void setupPrestigePanel()
        {
            int currentprestige = (int)this.pservice.Player.Prestige;
            // The trophy minimum uses the current prestige as its season index while the card
            // requirement uses the next prestige, the same way goPrestige computes them.
            int mintrophies = this.getMinPokalForPrestige(currentprestige);
            int wantprestige = (int)this.pservice.Player.Prestige + 1;
            int cardsOnMaxLevel = this.cservice.getCardCountMaxLevel();
            int neededCards = neededCardsOnMaxLevelForPrestige(wantprestige);

            prestige_panel.show(
                currentprestige,
                wantprestige,
                mintrophies,
                this.pservice.Player.Pokal,
                neededCards,
                cardsOnMaxLevel
            );
        }

        private int neededCardsOnMaxLevelForPrestige(int prestige)
        {
            // Spreads the full card count evenly over maxPrestige-1 steps and floors the result.
            // With 40 cards and a maxPrestige of 5, each step needs 10 cards, so prestige 2 needs
            // 20 and prestige 3 needs 30.
            int neededcardscount = Mathf.FloorToInt(((float)this.cservice.Cards.Count() / (float)(StaticValues.maxPrestige-1)) * prestige);
            // Clamps to the total so that a prestige beyond maxPrestige-1 never asks for more
            // cards than exist. With the numbers above, prestige 5 would give 50, which is cut to
            // 40.
            if (neededcardscount > this.cservice.Cards.Count())
            {
                neededcardscount = this.cservice.Cards.Count();
            }
            return neededcardscount;
        }

        private int getMinPokalForPrestige(int prestige)
        {
            // The index is clamped twice, first to maxPrestige and then to the last season, so a
            // high prestige reuses the final season's PokalCountToEnter. With a maxPrestige of 5
            // and four seasons, prestige 7 becomes 5 and then 3.
            int seasonindex = prestige;
            if (seasonindex > StaticValues.maxPrestige)
            {
                seasonindex = StaticValues.maxPrestige;
            }
            var seasons = this.lservice.getAllSeasons();
            if (seasonindex >= seasons.Count)
            {
                seasonindex = seasons.Count-1;
            }
            return lservice.getAllSeasons()[seasonindex].PokalCountToEnter;
        }

        public void goPrestige()
        {
            int currentprestige = (int)this.pservice.Player.Prestige;
            int mintrophies = this.getMinPokalForPrestige(currentprestige);
            int wantprestige = (int)this.pservice.Player.Prestige + 1;
            int cardsOnMaxLevel = this.cservice.getCardCountMaxLevel();
            int neededCards = neededCardsOnMaxLevelForPrestige(wantprestige);

            // Trophies are checked before cards, so a player short on both sees only the trophy
            // message. Either failure returns before anything is changed.
            if(mintrophies > this.pservice.Player.Pokal)
            {
                Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.YOUNEEDMORTROPHIES));
                return;
            }
            if (neededCards > cardsOnMaxLevel)
            {
                Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.UPGRADEMORECARDS));
                return;
            }
            
            // set new prestige
            Publish(new SimpleFabricEvent("Go Prestige"));
            // The panel is hidden and the prestige view is set up with the player object before
            // any of the fields below are reset.
            Publish(new HidePrestigePanel());
            Publish(new SetupGoPrestigeView(pservice.Player));

            // Prestige is the only progress that is kept. Cards, gold, crowns, quests and trophies
            // are all replaced or zeroed.
            this.pservice.Player.Prestige++;
            this.pservice.Player.Cards = new Dictionary<int, PlayerCard>();
            // rematchCardsFomPlayer runs only after Cards is replaced, so moving it above that
            // line would change the state it works from.
            this.cservice.rematchCardsFomPlayer();
            this.pservice.Player.Gold = 0;
            this.pservice.Player.Crowns = 0;
            this.pservice.Player.Quests = new List<Quest>();
            this.pservice.Player.Pokal = 0;

            // InitPlayer is published last, after every field has been reset, with the same player
            // object and false as its second argument.
            this.Publish(new InitPlayer(this.pservice.Player, false));
            
        }
    }
}
