using System.Collections.Generic;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.YouGot;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.PopUp
{
    public class FortunePreviewPopUp : PopUpPanel
    {
        public Image chestimage;
        public TMP_Text chestname;
        public Transform holder;
        public GameObject prefab;
        public List<YouGotCardView> pooling = new List<YouGotCardView>();
        public InvokeEventButton openbutton;
        public InvokeEventButton changebutton;

        public override void show(List<ChestCard> cards, Chest chest, PlayerService pservice, ChestService cservice)
        {
            chestimage.sprite = chest.Data.icon;
            chestname.text = EnumToStringConverter.ToString(chest.Type, true);

            for (int i = 0; i < pooling.Count; i++)
            {
                pooling[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < cards.Count; i++)
            {
                if (pooling.Count <= i)
                {
                    GameObject go = Instantiate(prefab, holder);
                    pooling.Add(go.GetComponent<YouGotCardView>());
                }
                pooling[i].Setup(cards[i].Rewardcard);
            }

            openbutton.resetEvents();
            openbutton.setButtonText(chest.Cost.ToString());
            openbutton.events.AddListener(() =>
            {
                hide();
                Publish(new OpenChest(chest, false, false));
            });

            changebutton.resetEvents();
            changebutton.events.AddListener(() =>
            {
                Publish(new ChangeFortuneCards());
                show(pservice.getFortuneChestCards(), chest, pservice, cservice);
            });

            open();
        }
    }
}
