/*
 * Turns player progress into achievement unlocks. Setup registers the service in the kernel
 * container, injects its dependencies and subscribes to game events. Each event runs a check that
 * compares one player counter from PlayerService against fixed thresholds. For each threshold
 * reached, the check builds a key from a format string, looks up the Achievement and publishes
 * GetAchievement unless VersionService.DEBUGBUILD is set. When the player loads, a full sweep of
 * all checks runs, so achievements reached earlier are published again.
 */
using System;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Social;
using Assets._Scripts.Events;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.User;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.Social
{
    public class AchievementService : SystemServiceMonoBehavior
    {
        /// <summary>
        /// Set by the container during InjectAll in Setup; every check reads player data through
        /// it, so no handler can run before Setup has finished injection.
        /// </summary>
        [Inject]
        public PlayerService pservice;

        public override void Setup()
        {
            // Registers this instance before InjectAll so that the [Inject] members, such as
            // pservice, are filled in by the same container.
            uFrameKernel.Container.RegisterInstance(this);
            uFrameKernel.Container.InjectAll();
            // Loading the player runs the full sweep rather than a single check, so counters
            // restored from saved data are checked against every threshold.
            OnEvent<PlayerLoaded>().Subscribe(_ =>
            {
                checkAchievement();
            }).AddTo(Disposer);
            OnEvent<APlayerLevelUp>().Subscribe(_ => { check_levelAchievements(); }).AddTo(Disposer);
            // The chest event carries its type, so only that chest's counter is checked, not all
            // twelve.
            OnEvent<APlayerOpenChest>().Subscribe(a => { check_openChest(a.type); }).AddTo(Disposer);
            OnEvent<APlayerShowedVideoAdd>().Subscribe(_ => { check_ShowedVideosAchievement(); }).AddTo(Disposer);
            OnEvent<APlayerChangedTrophies>().Subscribe(_ => { check_trophiesAchievements(); }).AddTo(Disposer);
            // Playtime must equal exactly 60 * 60, the same value the playtime check divides by.
            // The check therefore runs only on the tick where the counter hits that value. If the
            // counter passes it without landing on it, the check runs only through the sweep on
            // load.
            OnEvent<ATimeTick>().Subscribe(_ => { if (pservice.Player.Playtime == (60 * 60)) { check_playtimeAchievements(); } }).AddTo(Disposer);
            OnEvent<AShareApp>().Subscribe(_ => { getshareAchievement(); }).AddTo(Disposer);
            OnEvent<APlayerFinishedQuest>().Subscribe(_ => { check_finishQuestAchievements(); }).AddTo(Disposer);
        }

        /// <summary>
        /// Maps each chest type to its own check. A type with no case here does nothing.
        /// </summary>
        private void check_openChest(CHEST_TYPE type)
        {
            switch (type)
            {
                case CHEST_TYPE.WOODEN:check_WoodenChestOpenedAchievement();break;
                case CHEST_TYPE.SILVER:check_SilverChestOpenedAchievement(); break;
                case CHEST_TYPE.GOLD:check_GoldChestOpenedAchievement(); break;
                case CHEST_TYPE.EPIC:check_EpicChestOpenedAchievement(); break;
                case CHEST_TYPE.GIANT:check_GiantChestOpenedAchievement(); break;
                case CHEST_TYPE.MAGICAL:check_MagicalChestOpenedAchievement(); break;
                case CHEST_TYPE.SUPERMAGICAL:check_SMagicalChestOpenedAchievement(); break;
                case CHEST_TYPE.LEGENDARY:check_LegendaryChestOpenedAchievement(); break;
                case CHEST_TYPE.DRAFT:check_DraftChestOpenedAchievement(); break;
                case CHEST_TYPE.LIGHTENING:check_LightningChestOpenedAchievement(); break;
                case CHEST_TYPE.LKINGCHEST:check_LKingChestOpenedAchievement(); break;
                case CHEST_TYPE.FORTUNE:check_FortuneChestOpenedAchievement(); break;
            }
        }

        /// <summary>
        /// Runs every threshold check whatever changed; the share achievement is not part of the
        /// sweep because it has no counter.
        /// </summary>
        public void checkAchievement()
        {
            check_levelAchievements();
            check_WoodenChestOpenedAchievement();
            check_SilverChestOpenedAchievement();
            check_GoldChestOpenedAchievement();
            check_EpicChestOpenedAchievement();
            check_GiantChestOpenedAchievement();
            check_MagicalChestOpenedAchievement();
            check_SMagicalChestOpenedAchievement();
            check_LegendaryChestOpenedAchievement();
            check_DraftChestOpenedAchievement();
            check_LightningChestOpenedAchievement();
            check_LKingChestOpenedAchievement();
            check_FortuneChestOpenedAchievement();
            check_ShowedVideosAchievement();
            check_trophiesAchievements();
            check_playtimeAchievements();
            check_finishQuestAchievements();
        }

        public void check_levelAchievements()
        {
            // Example: at Level 23, the thresholds 5, 10 and 20 are reached, so
            // achievementReachLevel5, achievementReachLevel10 and achievementReachLevel20 are all
            // published.
            checkAchievement(new[] {5, 10, 20, 50, 100},pservice.Player.Level,"achievementReachLevel{0}");
        }

        public void check_playtimeAchievements()
        {
            // Example: a Playtime of 5400 gives 1.5, which is at least 1, so achievementPlay1Hour
            // is published.
            checkAchievement(new[] { 1 }, (pservice.Player.Playtime/3600f), "achievementPlay{0}Hour"); }

        public void check_trophiesAchievements()
        {
            // Pokal is the trophy counter. A value of 2600 publishes the 500, 1000 and 2500 keys.
            checkAchievement(new[] {500, 1000,2500,5000,10000},pservice.Player.Pokal,"achievementReach{0}Trophies"); }

        private void check_ShowedVideosAchievement()
        {
            checkAchievement(new[] { 10 }, pservice.Player.VideoAdsShowed, "achievementWatch{0}VideoAds");
        }

        private void check_FortuneChestOpenedAchievement()
        {
            // Each chest check has a single threshold and reads the per-type count from
            // getStatisticChest. The built key must match an existing Achievement key exactly, or
            // fromKey finds nothing and the check does nothing.
            checkAchievement(new[]{500},pservice.getStatisticChest(CHEST_TYPE.FORTUNE), "achievementOpen{0}FortuneChests");
        }

        private void check_LKingChestOpenedAchievement()
        {
            checkAchievement(new[]{100},pservice.getStatisticChest(CHEST_TYPE.LKINGCHEST),"achievementopen{0}legendarykingchests");
        }

        private void check_LightningChestOpenedAchievement()
        {
            checkAchievement(new[]{500},pservice.getStatisticChest(CHEST_TYPE.LIGHTENING), "achievementOpen{0}LightningChests");
        }

        private void check_DraftChestOpenedAchievement()
        {
            checkAchievement(new[]{100},pservice.getStatisticChest(CHEST_TYPE.DRAFT), "achievementOpen{0}DraftChests");
        }

        private void check_LegendaryChestOpenedAchievement()
        {
            checkAchievement(new[]{100},pservice.getStatisticChest(CHEST_TYPE.LEGENDARY),"achievementOpen{0}LegendaryChests");
        }

        private void check_SMagicalChestOpenedAchievement()
        {
            checkAchievement(new[]{250},pservice.getStatisticChest(CHEST_TYPE.SUPERMAGICAL),"achievementOpen{0}SuperMagicalChests");    
        }

        private void check_MagicalChestOpenedAchievement()
        {
            checkAchievement(new[]{500},pservice.getStatisticChest(CHEST_TYPE.MAGICAL),"achievementOpen{0}MagicalChests");
        }

        private void check_EpicChestOpenedAchievement()
        {
            checkAchievement(new[]{500},pservice.getStatisticChest(CHEST_TYPE.EPIC),"achievementOpen{0}EpicChests");    
        }

        private void check_GiantChestOpenedAchievement()
        {
            checkAchievement(new[]{500},pservice.getStatisticChest(CHEST_TYPE.GIANT),"achievementOpen{0}GiantChests");
        }

        private void check_GoldChestOpenedAchievement()
        {
            checkAchievement(new[]{1000},pservice.getStatisticChest(CHEST_TYPE.GOLD),"achievementOpen{0}GoldChests");    
        }

        private void check_SilverChestOpenedAchievement()
        {
            checkAchievement(new[]{1000},pservice.getStatisticChest(CHEST_TYPE.SILVER),"achievementOpen{0}SilverChests");    
        }

        private void check_WoodenChestOpenedAchievement()
        {
            checkAchievement(new[]{1000},pservice.getStatisticChest(CHEST_TYPE.WOODEN),"achievementOpen{0}WoodenChests");    
        }

        public void getshareAchievement()
        {
            // Publishes the share achievement three seconds after the share event. The timer fires
            // once and is not tied to a counter.
            Observable.Timer(TimeSpan.FromSeconds(3f)).Subscribe(time =>
            {
                getAchievement("achievementShareTheApp");
            });
        }

        public void check_finishQuestAchievements()
        {
            // Reads the finished-quest count from the generic statistic store by its string name
            // rather than from a Player field.
            checkAchievement(new[]{5, 10, 25, 50, 100},pservice.getStatistic("QUEST_FINISHED"),"achievementFinish{0}Quests");
        }

        /// <summary>
        /// Checks every threshold without stopping, so each reached threshold is published again on
        /// each call, including the lower ones. current is a double, so both whole-number counters
        /// and the fractional playtime hours can be passed in. Keys that fromKey does not resolve
        /// are skipped silently.
        /// </summary>
        private void checkAchievement(int[] items,double current,string key)
        {
            for (var i = 0; i < items.Length; i++)
            {
                if (current >= items[i])
                {
                    var s = string.Format(key, items[i]);
                    var achievement = Achievement.fromKey(s);
                    if (achievement != null&&!VersionService.DEBUGBUILD)
                    {
                        Publish(new GetAchievement(achievement));
                    }
                }
            }
        }

        /// <summary>
        /// Handles a fixed key with no threshold. It uses the same lookup and debug-build gate as
        /// the threshold loop.
        /// </summary>
        private void getAchievement(string key)
        {
            var achievement = Achievement.fromKey(key);
            if (achievement != null && !VersionService.DEBUGBUILD)
            {
                Publish(new GetAchievement(achievement));
            }
        }
    }
}
