using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Quests;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Services.Quests;
using Assets._Scripts.Utils;
using TMPro;
using uFrame.Kernel;

namespace Assets._Scripts.UI.Quests {
    public class QuestItemView : uFrameComponent {
        public TMP_Text shortdescription;
        public TMP_Text description;
        public TMP_Text rewardtext;
        public QuestSlider slider;
        public InvokeEventButton rewardbutton;

        public void Setup(Quest quest) {
            shortdescription.text = QuestService.getShortDescription(quest.Type);
            description.text = QuestService.getDescription(quest.Type, quest.Amount);
            rewardtext.text = "+" + quest.Reward_xp + TextMeshImage.getIconByEnumValue(VALUE_TYPE.XP);
            slider.Setup(quest.Amount, quest.Current);

            rewardbutton.resetEvents();
            rewardbutton.gameObject.SetActive(quest.isReady() && !quest.RecieveReward);
            rewardbutton.events.AddListener(() => {
                Publish(new GetQuestReward(quest));
            });
            gameObject.SetActive(true);
        }
    }
}
