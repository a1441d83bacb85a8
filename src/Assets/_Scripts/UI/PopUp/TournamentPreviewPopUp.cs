using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Utils;
using TMPro;
using UnityEngine.UI;

namespace Assets._Scripts.UI.PopUp
{
    public class TournamentPreviewPopUp : PopUpPanel
    {
        public Image chestimage;
        public TMP_Text chestname;
        public TMP_Text cards;
        public TMP_Text gold;

        public override void show(Chest chest, PlayerService pservice, ChestService cservice)
        {
            chestimage.sprite = chest.Data.icon;
            chestname.text = EnumToStringConverter.ToString(chest.Type, true);
            cards.text = "x" + chest.getCardCount();
            gold.text = chest.getGold() + TextMeshImage.gold;
            open();
        }
    }
}
