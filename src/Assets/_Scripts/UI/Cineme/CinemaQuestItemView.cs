/*
 * Shows one cinema quest. When the quest is ready, the reward button is shown and publishes
 * GetCinemaQuestReward. Otherwise the watch button is shown, publishes RequestVideoAdFromCinema
 * and is clickable according to isVideoAvailable. In both cases the texts and the progress slider
 * are filled from the quest and CinemaService.
 */
using Assets._Scripts.Entities.Cinema;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Ads;
using Assets._Scripts.Events.Cinema;
using Assets._Scripts.Services.Cinema;
using Assets._Scripts.UI.Quests;
using I2.Loc;
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Events;

namespace Assets._Scripts.UI.Cineme {
    public class CinemaQuestItemView : uFrameComponent {
        public InvokeEventButton rewardbutton;
        public InvokeEventButton watchbutton;

        public TMP_Text shortdescription;
        public TMP_Text description;
        public TMP_Text rewardtext;
        public TMP_Text rewardbonus;
        public QuestSlider slider;

        public void Setup(CinemaQuest quest, bool isVideoAvailable) {
            if (quest.isReady()) {
                watchbutton.gameObject.SetActive(false);
                rewardbutton.gameObject.SetActive(true);
                // Listeners are removed on every Setup so a reused row cannot fire an event for an
                // earlier quest.
                rewardbutton.events.RemoveAllListeners();
                rewardbutton.events.AddListener(() => {
                    Publish(new GetCinemaQuestReward(quest));
                });
            } else {
                watchbutton.gameObject.SetActive(true);
                rewardbutton.gameObject.SetActive(false);
                watchbutton.events.RemoveAllListeners();
                watchbutton.setClickable(isVideoAvailable, true);
                watchbutton.events.AddListener(() => {
                    Publish(new RequestVideoAdFromCinema(quest));
                });
            }
            // The reward line is the icon for the quest's reward type, mapped to a value type,
            // then a space and the amount.
            rewardtext.text = TextMeshImage.getIconByEnumValue(EnumConvertToEnum.ConvertCinemaRewardTypeToValueType(quest.Type)) + " " + quest.Reward_amount;
            slider.Setup(quest.Amount, quest.Current);
            shortdescription.text = CinemaService.getShortDescription(quest);

            description.text = CinemaService.getDescription(quest);

            // A bonus line appears only for a positive bonus; otherwise the text is cleared, so a
            // reused row loses any old bonus.
            if (CinemaService.getRewardBonus(quest)>0) {
                rewardbonus.text = string.Format(ScriptLocalization.Utils.morereward, CinemaService.getRewardBonus(quest));
            } else {
                rewardbonus.text = string.Empty;
            }
        }

    }
}
