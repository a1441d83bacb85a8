using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cards.Attributes;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Values;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.UpgradeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.UI.PopUp;
using Assets._Scripts.UI.ValueSlider;
using TMPro;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.UI.Cards
{
    public class UpgradeCardController : SystemServiceMonoBehavior
    {
        [Inject] public PlayerService pservice;

        public GameObject upgradepanel;
        public CardView cardview;
        public TMP_Text cardname;
        public SliderView sliderview;
        public CardAttributeItemView attributeitem;
        public InvokeEventButton closebutton;

        private List<CardAttributeItemView> attributeviews = new List<CardAttributeItemView>();

        public override void Setup()
        {
            base.Setup();
            upgradepanel.SetActive(false);
            attributeitem.gameObject.SetActive(false);
            closebutton.events.AddListener(() => { upgradepanel.SetActive(false); });

            this.OnEvent<SetupUpgradeCard>().Subscribe(a => { upgrade(a.card); }).AddTo(Disposer);
        }

        private void upgrade(PlayCard card)
        {
            if (!card.canUpgrade() || !pservice.byOrRequestCanByItem(new Cost(VALUE_TYPE.GOLD, card.getReqiredGoldForUpgrade()), false))
            {
                if (card.canUpgrade())
                {
                    Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD));
                }
                return;
            }
            Publish(new UpgradeCard(card));
            Publish(new UpdateDeckCards());

            upgradepanel.SetActive(true);
            cardview.Setup(card, pservice.getPlayerArena().getArenaId());
            cardname.text = card.getName();
            sliderview.valueDownToNull(card);
            foreach (var view in attributeviews)
            {
                Destroy(view.gameObject);
            }
            attributeviews.Clear();
            StopAllCoroutines();
            StartCoroutine(showAttributes(card.Attributes.Where(x => x.isVisible && x.getValueAsStringWithChangesFromLastLevel() != string.Empty).ToList()));
        }

        private IEnumerator showAttributes(List<ICardAttribute> attributes)
        {
            foreach (var attribute in attributes)
            {
                yield return new WaitForSeconds(0.3f);
                var view = Instantiate(attributeitem, attributeitem.transform.parent);
                view.Setup(attribute, true);
                attributeviews.Add(view);
                Publish(new PlayShowAttributeItemSound());
            }
        }
    }
}
