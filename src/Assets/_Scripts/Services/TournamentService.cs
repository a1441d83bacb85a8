/*
 * Drives the tournament panel from events: it requests a load, turns the server's tournament data
 * into a Tournament, counts its timer down on each tick, and applies card-sending changes right
 * away, then reverses them if the send fails. The isloading flag stops load and reload from
 * starting a second request; only a load success or failure event clears it. currentTournament is
 * replaced on each conversion and read by the tick, join and panel handlers. Conversion errors are
 * logged and leave the tournament null.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Events.Time;
using Assets._Scripts.Events.Tournaments;
using Assets._Scripts.Events.User;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Server.Models.Tournament;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.MainPanelViews;
using System;
using System.Collections.Generic;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services
{
    class TournamentService : SystemServiceMonoBehavior
    {
        [Inject]
        public CardService cservice;
        [Inject]
        public PlayerService pservice;
        public PanelEvents eventpanel;

        public static int Version = 1;

        private Tournament currentTournament;
        private bool isloading;


        public override void Setup()
        {
            OnEvent<ShowTournamentPanel>().Subscribe(_ => {
                load();
            }).AddTo(Disposer);
            OnEvent<ReloadTournament>().Subscribe(_ => {
                reload();
            }).AddTo(Disposer);
            OnEvent<TournamentLoadedFailed>().Subscribe(_ => {
                loadFailed();
            }).AddTo(Disposer);
            OnEvent<TournamentLoadedSuccess>().Subscribe(evt => {
                loadSuccess(evt.tournament,evt.reload);
            }).AddTo(Disposer);
            OnEvent<TimeTick>().Subscribe(_ => {
                tournamentTickTime(this.currentTournament);
            }).AddTo(Disposer);
            OnEvent<JoinTournamentFailed>().Subscribe(evt => {
                // On a failed join, hands the tournament's join cost type and value back to the
                // player service with false, then shows the panel as not joined.
                pservice.getValue(evt.tournament.Joincost.Type, evt.tournament.Joincost.Value, false);
                eventpanel.joinedStateChanges(currentTournament, false);
            }).AddTo(Disposer);
            OnEvent<JoinTournamentSuccess>().Subscribe(_ => {
                // After a successful join the panel shows joined first, then a full reload fetches
                // fresh data.
                eventpanel.joinedStateChanges(currentTournament, true);
                Publish(new ReloadTournament());
            }).AddTo(Disposer);
            OnEvent<ShowSendCardsToTournament>().Subscribe(evt => {
                eventpanel.showSendCardsToTournament(evt.tournament);
            }).AddTo(Disposer);
            OnEvent<CloseSendCardsToTournament>().Subscribe(evt =>
            {
                eventpanel.closeSendCardsToTournament(evt.tournament);
            }).AddTo(Disposer);
            // The local tournament changes before the server answers: the card amount drops by
            // count, my count rises by count and my ranking is marked not safe. The failure
            // handler below reverses each of these three changes.
            OnEvent<SendCardsToTournament>().Subscribe(evt => {
                //UI Change
                evt.tournament.Playcard.Pcard.Amount -= evt.count;
                evt.tournament.AddToMyTournamentCount(evt.count);
                evt.tournament.Myselfmember.RankingSafe = false;
                eventpanel.reloadSendCardsToTournament(evt.tournament);
                Publish(new RefreshTournamentMemberScroller());
            }).AddTo(Disposer);

            // The success handler reverts nothing, because the local changes already match the
            // server.
            OnEvent<SendCardToTournamentSuccess>().Subscribe(evt => {
                eventpanel.showSendCardsToTournament(evt.tournament);
                eventpanel.sendCardsToTournamentCallback(evt.tournament,evt.count, true);
            }).AddTo(Disposer);

            OnEvent<SendCardToTournamentFailed>().Subscribe(evt => {
                //Failed Change Back Changes
                evt.tournament.Playcard.Pcard.Amount += evt.count;
                evt.tournament.RemoveFromMyTournamentCount(evt.count);
                evt.tournament.Myselfmember.RankingSafe = true;
                eventpanel.sendCardsToTournamentCallback(evt.tournament, evt.count,false);
                eventpanel.reloadSendCardsToTournament(evt.tournament);
                Publish(new RefreshTournamentMemberScroller());
                Publish(new ReloadTournament());
            }).AddTo(Disposer);
        }

        void reload()
        {
            // While a load is in progress this does nothing. It moves the panel from IDLE to
            // LOADING but publishes no LoadTournament here; isloading stays set until a success or
            // failure event arrives.
            if(!isloading)
            {
                isloading = true;
                eventpanel.setState(ONLINE_PANEL_STATE.IDLE);
                eventpanel.setState(ONLINE_PANEL_STATE.LOADING);
            }
        }

        void load()
        {
            // The guard stops repeated ShowTournamentPanel events from sending duplicate
            // LoadTournament requests.
            if (!isloading)
            {
                isloading = true;
                eventpanel.setState(ONLINE_PANEL_STATE.LOADING);
                Publish(new LoadTournament());
            }
        }

        void loadFailed()
        {
            isloading = false;
            eventpanel.setState(ONLINE_PANEL_STATE.FAILEDTOLOAD);
        }

        /// <summary>
        /// The reload flag is not used; initial loads and reloads go through the same path.
        /// </summary>
        void loadSuccess(TournamentDto dto,bool reload)
        {
            isloading = false;
            convertTournamenDto(dto);
            eventpanel.tournamentLoaded(ONLINE_PANEL_STATE.LOADED, currentTournament);
        }

        /// <summary>
        /// Sets currentTournament and also returns it. NONE gives a placeholder with version 0 and
        /// NO_TOURNAMENT state. CARD builds a TournamentCard whose card is looked up by parsing
        /// Tournamentdata as an int. Any other type leaves the previous currentTournament in place.
        /// </summary>
        Tournament convertTournamenDto(TournamentDto dto)
        {
            
            try
            {
                if (dto.Tournamenttype == TOURNAMENT_TYPE.NONE)
                {

                    currentTournament = new Tournament(0, TOURNAMENT_STATE_TYPE.NO_TOURNAMENT, TOURNAMENT_TYPE.NONE);
                }
                else if (dto.Tournamenttype == TOURNAMENT_TYPE.CARD)
                {

                    var myself = createMySelfTournamentMember(dto);
                    // The member list is built from the same myself instance, so the player's
                    // entry in the list and the tournament's own member are one object.
                    currentTournament = new TournamentCard(dto.Version, dto.TournamentState, cservice.getCardByID(Convert.ToInt32(dto.Tournamentdata)), myself, dto.Tournamentid, convertTournamentMemberDto(dto, myself), dto.Tournamenttype, dto.Rewards, dto.Start, dto.End, dto.Currenttime, EnumConvertToEnum.ConvertTournamentCostTypeToValueType(dto.Joincosttype), dto.Joincost);
                }
            } catch(Exception e)
            {
                // A failure such as a Tournamentdata that is not a number is logged, and the
                // tournament becomes null. The NewTournament event below still fires, carrying
                // null.
                Publish(new Events.Log.ShowLog(e.Message));
                currentTournament = null;
            }
            Publish(new Events.Tournaments.NewTournament(currentTournament));
            return currentTournament;
        }

        /// <summary>
        /// Only ACTIVE and COMING tournaments count down. A status of 0 from reduceTournamentTime
        /// means the timer reached zero.
        /// </summary>
        void tournamentTickTime(Tournament tournament)
        {
            if(tournament != null)
            {
                if (tournament.TournamentState == TOURNAMENT_STATE_TYPE.ACTIVE || tournament.TournamentState == TOURNAMENT_STATE_TYPE.COMING)
                {
                    var status = tournament.reduceTournamentTime();
                    if (status == 0)
                    {
                        if (tournament.TournamentState == TOURNAMENT_STATE_TYPE.ACTIVE)
                        {
                            // An active tournament that reaches zero is switched to ENDED locally
                            // and redrawn, without asking the server.
                            tournament.TournamentState = TOURNAMENT_STATE_TYPE.ENDED;
                            eventpanel.tournamentLoaded(ONLINE_PANEL_STATE.LOADED, currentTournament);
                        }
                        else if (tournament.TournamentState == TOURNAMENT_STATE_TYPE.COMING)
                        {
                            // A COMING tournament that reaches zero waits 2 seconds before
                            // publishing a reload, so it picks up the server's new state.
                            Observable.Timer(TimeSpan.FromSeconds(2)).Subscribe(_ =>
                            {
                                
                              Publish(new ReloadTournament());//Server waits a little bit so timers does not run out
                        
                            });
                        }
                    }
                    // Runs on every counting tick, whether or not the timer reached zero.
                    eventpanel.updateBottomInfoField(tournament);
                }
            }
        }

        List<TournamentMember> convertTournamentMemberDto(TournamentDto tournament, TournamentMember myself)
        {
            var members = new List<TournamentMember>();
            //Tournament Member
            for (int i = 0; i < tournament.Tournamentmember.Count; i++)
            {
                var dto = tournament.Tournamentmember[i];
                // The entry for the local player is replaced by the prebuilt myself member, which
                // is null when the data had no MySelf.
                if (OnlineService.isSelf(dto.Playerid))
                {
                    members.Add(myself);
                }
                else
                {
                    // The ranking count picks a reward group, and that group picks both the crown
                    // sprite and the reward. If the group has no reward, the value is 0.
                    var groupid = tournament.Rewards.getRankingGroupID(dto.Rankingcount);
                    var crown = SpriteService.getTournamentCrownSpriteByRankingGroup(groupid);
                    var reward = tournament.Rewards.getTournamentReward(groupid);
                    int reward_value = 0;
                    if (reward != null)
                    {
                        reward_value = reward.Reward;
                    }
                    var member_reward = new TournamentMemberReward(reward_value, tournament.Rewards.Rewardtype);
                    members.Add(new TournamentMember(dto.Playerid, dto.TournementCount, dto.Name, dto.Prestige, dto.Level, dto.Rankingcount, crown, false, member_reward,dto.RankingSafe));
                }
            }
            return members;
        }

        TournamentMember createMySelfTournamentMember(TournamentDto dto)
        {
            // Without MySelf data the player has no member, and null is passed on to the
            // tournament and the member list.
            if (dto.MySelf == null)
                return null;

            var tournament_count = dto.MySelf.TournementCount;
            var rankingcount = dto.MySelf.Rankingcount;
            var rankingsafe = dto.MySelf.RankingSafe;
            var groupid = dto.Rewards.getRankingGroupID(rankingcount);
            var crown = SpriteService.getTournamentCrownSpriteByRankingGroup(groupid);
            var reward = dto.Rewards.getTournamentReward(groupid);
            int reward_value = 0;
            if (reward != null)
            {
                reward_value = reward.Reward;
            }
            var member_reward = new TournamentMemberReward(reward_value, dto.Rewards.Rewardtype);
            // The counts and ranking come from the server data, but the id, name, prestige (cast
            // to int) and level come from the local player, and the member is flagged true to mark
            // it as the local player.
            return new TournamentMember(OnlineService.DBuserID, tournament_count, pservice.Player.Name, (int)pservice.Player.Prestige, pservice.Player.Level, rankingcount, crown, true, member_reward, rankingsafe);
        }
    }

}
