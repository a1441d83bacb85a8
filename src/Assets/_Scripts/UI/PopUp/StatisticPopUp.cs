using System;
using System.Text;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.User;
using I2.Loc;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class StatisticPopUp : PopUpPanel
    {
        public TMP_Text openedchests;
        public TMP_Text playtime;
        public TMP_Text quests;
        public TMP_Text chests;

        public override void show(PlayerService pservice)
        {
            openedchests.text = ScriptLocalization.Utils.openedchests + ": " + pservice.Player.OpenChestCount;
            TimeSpan time = TimeSpan.FromSeconds(pservice.Player.Playtime);
            playtime.text = ScriptLocalization.Utils.playtime + ": " + string.Format("{0}h {1:D2}m", (int)time.TotalHours, time.Minutes);
            quests.text = ScriptLocalization.Utils.quests + ": " + (pservice.getStatistic("QUEST_FINISHED") + pservice.getStatistic("CINEMA_QUEST_FINISHED"));

            var builder = new StringBuilder();
            foreach (CHEST_TYPE type in Enum.GetValues(typeof(CHEST_TYPE)))
            {
                builder.AppendLine(EnumToStringConverter.ToString(type, true) + ": " + pservice.getStatisticChest(type));
            }
            chests.text = builder.ToString();

            open();
        }
    }
}
