/*
 * Appends messages from ShowLog events to an on-screen text. It also offers public helper actions
 * that change player data directly through the injected PlayerService and CardService, or by
 * publishing events. These actions grant gems, give every card, change POKAL by 100, open the rate
 * panel, spin the spinner and complete all quests.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Services.User;
using TMPro;
using UniRx;
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using System.Linq;

namespace Assets._Scripts.Services.Log
{
    class LoggerService : SystemServiceMonoBehavior
    {
        [Inject] public PlayerService pservice;
        [Inject] public CardService cservice;
        public TMP_Text logtext;
        public GameObject loggerob;
        
        public override void KernelLoaded()
        {
            base.Setup();

            this.OnEvent<ShowLog>().Subscribe(a =>
            {
                log(a.log);
            }).AddTo(Disposer);
        }

        void log(string l)
        {
            // Each entry gets a newline before it, so the first entry already starts on a second
            // line.
            logtext.text += " \n";
            logtext.text += l;
        }

        public void getGems()
        {
            // This grants 10000 gems by publishing PlayerGetValue rather than calling
            // PlayerService directly.
            this.Publish(new PlayerGetValue(VALUE_TYPE.GEMS, 10000, true));
        }

        public void getallCards()
        {
            // Builds one SingleChestCard with 1000 copies from each entry's Value in
            // cservice.Cards, then hands the whole list to addCards in a single call.
            var cards = new System.Collections.Generic.List<ChestCard>();
            foreach (var c in cservice.Cards)
            {
                cards.Add(new SingleChestCard(
                         c.Value,
                          1000
                        )
                        );
            }

            pservice.addCards(cards);

        }

        public void decreasepokal()
        {
            pservice.removeValue(VALUE_TYPE.POKAL, 100);
        }

        public void addpokal()
        {
            pservice.getValue(VALUE_TYPE.POKAL, 100, false);
        }

        public void showRatePanel()
        {
            this.Publish(new ShowRateAppPanel());
        }

        public void spinnSpinner()
        {
            this.Publish(new SpinnSpinner(true));
        }

        public void finishallquests()
        {
                // Setting Current to Amount marks every regular quest complete, and the next loop
                // does the same for cinema quests. A single QuestIsReady is published only after
                // both loops finish.
                for (int i = 0; i < pservice.Player.Quests.Count(); i++)
                {
                    pservice.Player.Quests[i].Current = pservice.Player.Quests[i].Amount;
                }
                for (int i = 0; i < pservice.Player.Cinemaquests.Count(); i++)
                {
                    pservice.Player.Cinemaquests[i].Current = pservice.Player.Cinemaquests[i].Amount;
                }
                this.Publish(new QuestIsReady());
        }


    }
}
