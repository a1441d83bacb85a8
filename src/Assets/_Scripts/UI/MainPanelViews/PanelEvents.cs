using System;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Events.Tournaments;
using Assets._Scripts.Events.User;
using I2.Loc;
using TMPro;
using uFrame.IOC;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.MainPanelViews {
    public class PanelEvents : IMainViewPanel {
        [Inject]
        public PlayerService pservice;

        public GameObject loadingview;
        public GameObject failedview;
        public InvokeEventButton reloadbutton;
        public GameObject notournamentview;
        public GameObject tournamentview;

        public Image cardimage;
        public TMP_Text cardname;
        public TMP_Text mycount;
        public TMP_Text bottominfo;
        public InvokeEventButton joinbutton;
        public InvokeEventButton sendcardsbutton;

        public GameObject sendcardspanel;
        public TMP_Text sendcardsavailable;
        public Slider sendslider;
        public InvokeEventButton sendbutton;
        public InvokeEventButton sendclosebutton;

        public ONLINE_PANEL_STATE state;

        public override void KernelLoaded() {
            base.KernelLoaded();
            reloadbutton.resetEvents();
            reloadbutton.events.AddListener(() => { Publish(new ReloadTournament()); });
        }

        public override void show() {
            base.show();
            Publish(new ShowTournamentPanel());
        }

        public void setState(ONLINE_PANEL_STATE state) {
            this.state = state;
            loadingview.SetActive(state == ONLINE_PANEL_STATE.LOADING);
            failedview.SetActive(state == ONLINE_PANEL_STATE.FAILEDTOLOAD);
            if (state != ONLINE_PANEL_STATE.LOADED) {
                notournamentview.SetActive(false);
                tournamentview.SetActive(false);
                sendcardspanel.SetActive(false);
            }
        }

        public void tournamentLoaded(ONLINE_PANEL_STATE state, Tournament tournament) {
            setState(state);
            var ctournament = tournament as TournamentCard;
            if (ctournament == null) {
                notournamentview.SetActive(true);
                tournamentview.SetActive(false);
                return;
            }
            notournamentview.SetActive(false);
            tournamentview.SetActive(true);
            cardimage.sprite = ctournament.Playcard.Image;
            cardname.text = ctournament.Playcard.getName();
            joinedStateChanges(tournament, tournament.Myselfmember != null);
            updateBottomInfoField(tournament);
        }

        public void joinedStateChanges(Tournament tournament, bool joined) {
            bool open = tournament.TournamentState == TOURNAMENT_STATE_TYPE.ACTIVE || tournament.TournamentState == TOURNAMENT_STATE_TYPE.COMING;
            joinbutton.gameObject.SetActive(!joined && open);
            sendcardsbutton.gameObject.SetActive(joined && tournament.TournamentState == TOURNAMENT_STATE_TYPE.ACTIVE);
            mycount.text = joined && tournament.Myselfmember != null ? tournament.Myselfmember.Tournamentcount.ToString() : ScriptLocalization.Utils.jointournamenttogetranked;

            joinbutton.resetEvents();
            joinbutton.setloadingend(ScriptLocalization.Utils.jointounament + " " + tournament.Joincost);
            joinbutton.events.AddListener(() => {
                if (pservice.byOrRequestCanByItem(tournament.Joincost, false)) {
                    joinbutton.setloading();
                }
                Publish(new JoinTournament(tournament));
            });

            sendcardsbutton.resetEvents();
            sendcardsbutton.events.AddListener(() => {
                Publish(new ShowSendCardsToTournament(tournament as TournamentCard));
            });
        }

        public void showSendCardsToTournament(TournamentCard tournament) {
            reloadSendCardsToTournament(tournament);
            sendbutton.setloadingend(ScriptLocalization.Utils.sendcards);
            sendclosebutton.resetEvents();
            sendclosebutton.events.AddListener(() => {
                Publish(new CloseSendCardsToTournament(tournament));
            });
            sendcardspanel.SetActive(true);
        }

        public void closeSendCardsToTournament(TournamentCard tournament) {
            sendcardspanel.SetActive(false);
        }

        public void reloadSendCardsToTournament(TournamentCard tournament) {
            int available = tournament.Playcard.Pcard != null ? tournament.Playcard.Pcard.Amount : 0;
            sendcardsavailable.text = available.ToString();
            sendslider.minValue = available > 0 ? 1 : 0;
            sendslider.maxValue = available;
            sendslider.value = sendslider.minValue;
            if (tournament.Myselfmember != null) {
                mycount.text = tournament.Myselfmember.Tournamentcount.ToString();
            }

            sendbutton.resetEvents();
            sendbutton.setClickable(available > 0, available > 0);
            sendbutton.events.AddListener(() => {
                int count = (int)sendslider.value;
                if (count > 0) {
                    sendbutton.setloading();
                    Publish(new SendCardsToTournament(tournament, count));
                }
            });
        }

        public void sendCardsToTournamentCallback(TournamentCard tournament, int count, bool success) {
            sendbutton.setloadingend(ScriptLocalization.Utils.sendcards);
        }

        public void updateBottomInfoField(Tournament tournament) {
            TimeSpan time = TimeSpan.FromSeconds(tournament.getTimeLeft());
            string timestring = string.Format("{0}d {1:D2}h:{2:D2}m:{3:D2}s", time.Days, time.Hours, time.Minutes, time.Seconds);
            switch (tournament.TournamentState) {
                case TOURNAMENT_STATE_TYPE.COMING:
                    bottominfo.text = string.Format(ScriptLocalization.Utils.tournamentiscoming, timestring);
                    break;
                case TOURNAMENT_STATE_TYPE.ACTIVE:
                    bottominfo.text = string.Format(ScriptLocalization.Utils.tournamenttimeleft, timestring);
                    break;
                case TOURNAMENT_STATE_TYPE.ENDED:
                    bottominfo.text = ScriptLocalization.Utils.tournamentended;
                    break;
                default:
                    bottominfo.text = ScriptLocalization.Utils.notournamentavailable;
                    break;
            }
        }
    }
}
