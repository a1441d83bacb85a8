/*
 * Runs the reward wheel: it builds the chest rewards shown on the wheel's parts, spins the wheel
 * once and opens the chest under the final angle. A SpinnSpinner event calls showSpinner.
 * showSpinner draws one chest per part from the chests available at the player's trophies, may
 * swap in one tournament chest, shuffles the list and hands it to the view. A later StartSpinning
 * event spins only if showSpinner armed canStartSpinn. It publishes PlaySpinnerSound and runs the
 * startSpinn coroutine, which ends by publishing OpenChest for the chosen part's type.
 */
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using uFrame.Kernel;
using Assets._Scripts.UI.Spinner;

namespace Assets._Scripts.Services.Spinner
{
    class SpinnerService : SystemServiceMonoBehavior
    {

        [uFrame.IOC.Inject]
        public StartUp.ChestService cservice;

        public SpinnerPanel spinnerview;

        public StartSpinnerButton spinnerbutton;

        /// <summary>
        /// Set by showSpinner and cleared on the first spin, so each wheel setup allows one spin.
        /// </summary>
        bool canStartSpinn;

        List<CHEST_TYPE> availableChestOnSpinner = new List<CHEST_TYPE>() { CHEST_TYPE.DRAFT, CHEST_TYPE.SUPERMAGICAL, CHEST_TYPE.WOODEN, CHEST_TYPE.KINGCHEST, CHEST_TYPE.LKINGCHEST, CHEST_TYPE.EPIC, CHEST_TYPE.LEGENDARY, CHEST_TYPE.FORTUNE };

        public override void Setup()
        {
            this.OnEvent<SpinnSpinner>().Subscribe(a =>
            {
                if (a.free)
                {
                    spinnerbutton.gameObject.SetActive(false);
                }
                showSpinner();
            }).AddTo(Disposer);

            this.OnEvent<StartSpinning>().Subscribe(_ =>
            {
                startSpinning();
            }).AddTo(Disposer);

            this.OnEvent<SpinnerAvailableChanged>().Subscribe(a =>
            {
                spinnerbutton.gameObject.SetActive(a.available);
            }).AddTo(Disposer);
        }

        public void showSpinner()
        {
            canStartSpinn = true;

            List<ChestData> availableChests = cservice.getAllChestAvailableOnMyTrophies(availableChestOnSpinner);

            var rewards = chooseSpinnerRewards(availableChests);

            if (cservice.ifChestAVailAbleOnMyTrophies(CHEST_TYPE.TOURNEMENT10000_1ST))
            {
                // Integer Random.Range excludes the max, so random is a valid part index. Because
                // rewards is shuffled afterwards, the index only picks the tier. With eight parts,
                // the 10000 chest comes 1 time in 8, the 2000 chest 2 in 8 and the 500 chest 5 in
                // 8.
                int random = UnityEngine.Random.Range(0, spinnerview.spinnerparts.Length);

                // first reward
                if (random == 0)
                {
                    rewards[random] = cservice.getChestData(CHEST_TYPE.TOURNEMENT10000_1ST);
                }
                // second and thrird reward
                else if (random > 0 && random < 3)
                {
                    rewards[random] = cservice.getChestData(CHEST_TYPE.TOURNEMENT2000_1ST);
                }
                // other rewards
                else
                {
                    rewards[random] = cservice.getChestData(CHEST_TYPE.TOURNEMENT500_1ST);
                }
            }

            rewards.Shuffle();

            spinnerview.Setup(rewards);
        }

        void startSpinning()
        {
            if (canStartSpinn)
            {

                Publish(new PlaySpinnerSound());

                canStartSpinn = false;

                // Range excludes 720, which gives 360 to 719 degrees. Range(2, 2) returns 2, so
                // the total is 720 to 1438 degrees; for example, 500 becomes 1000.
                int length = UnityEngine.Random.Range(360 * 1, 360 * 2);

                int rounds = UnityEngine.Random.Range(2, 2);
                length = length * rounds;

                this.StartCoroutine(startSpinn(length));
            }
        }

        IEnumerator startSpinn(float torot)
        {
            spinnerview.beginSpinn();

            yield return AnimationScripts.spinner_rotAnimation(spinnerview.wheel, torot, new Vector3(0, 0, 1), 1f);

            yield return new WaitForSeconds(0.2f);

            // Final angle of the wheel. For example, 1000 % 360 gives 280, and the part whose
            // start..end covers 280 is the reward. The angle is always even, because the length is
            // doubled.
            int rewardpos = (int)(torot % 360);

            Spinnerparts reward = spinnerview.spinnerparts.FirstOrDefault(x => rewardpos >= x.start && rewardpos <= x.end);

            reward.part.image.gameObject.SetActive(false);

            spinnerview.endSpinn();

            Publish(new OpenChest(reward.type, true, false));
        }

        List<ChestData> chooseSpinnerRewards(List<ChestData> availableChests)
        {
            List<ChestData> rewards = new List<ChestData>();

            for (int i = 0; i < spinnerview.spinnerparts.Length; i++)
            {
                var reward = GetRandomListValue.GetRandomValue(availableChests);
                rewards.Add(reward);

                // Draws without repeats until a single chest remains, which then fills every
                // remaining part. This removes entries from the list passed in.
                if(availableChests.Count > 1)
                {
                    availableChests.Remove(reward);
                }
            }
            return rewards;
        }
    }
}
