using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Social;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.RateApp;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.Networking.Settings;
using uFrame.IOC;
using UniRx;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.Social
{
    public class SocialService : SystemServiceMonoBehavior
    {
        [Inject]
        public PlayerService pservice;

        public override void Setup()
        {
            base.Setup();
            this.OnEvent<SocialLogin>().Subscribe(_ => { authenticate(false); }).AddTo(Disposer);
            this.OnEvent<RelogSocial>().Subscribe(_ => { authenticate(true); }).AddTo(Disposer);
            this.OnEvent<GetAchievement>().Subscribe(a => { UnityEngine.Social.ReportProgress(a.achievement.id, 100.0, null); }).AddTo(Disposer);
            this.OnEvent<ShowAchievements>().Subscribe(_ => { UnityEngine.Social.ShowAchievementsUI(); }).AddTo(Disposer);
            this.OnEvent<ShowLeaderboards>().Subscribe(_ => { UnityEngine.Social.ShowLeaderboardUI(); }).AddTo(Disposer);
            this.OnEvent<ShowAchievementAndLeaderBoardUI>().Subscribe(a =>
            {
                if (a.type == SIDE_TYPE.ACHIEVEMENTS)
                {
                    Publish(new ShowAchievements());
                }
                else
                {
                    Publish(new ShowLeaderboards());
                }
            }).AddTo(Disposer);
            this.OnEvent<APlayerChangedTrophies>().Subscribe(_ => { Publish(new SendToLeaderboard(Leaderboard.trophies, pservice.Player.Pokal)); }).AddTo(Disposer);
            this.OnEvent<SendToLeaderboard>().Subscribe(a => { UnityEngine.Social.ReportScore(a.count, a.leaderboard.id, null); }).AddTo(Disposer);
            this.OnEvent<OpenSocialLink>().Subscribe(a => { Application.OpenURL(NetworkSettings.LinkForSocial(a.type)); }).AddTo(Disposer);
            this.OnEvent<RatePanelResult>().Subscribe(a =>
            {
                if (a.result)
                {
                    Publish(new ARateApp());
                    Application.OpenURL(NetworkSettings.LinkForDownload);
                }
            }).AddTo(Disposer);
        }

        private void authenticate(bool isrelog)
        {
            UnityEngine.Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    Publish(new SocialLoginSuccess(UnityEngine.Social.localUser.userName, UnityEngine.Social.localUser.id, isrelog));
                }
                else
                {
                    Publish(new SocialLoginFailed());
                }
            });
        }
    }
}
