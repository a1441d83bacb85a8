using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Utils;
using EnhancedUI.EnhancedScroller;
using I2.Loc;
using TMPro;
using UnityEngine;

namespace Assets._Scripts.UI.Messages
{
    public class MessageItemView : EnhancedScrollerCellView
    {
        public TMP_Text title;
        public TMP_Text from;
        public GameObject unreaded;
        public InvokeEventButton openbutton;
        public InvokeEventButton deletebutton;
        public InvokeEventButton claimbutton;

        Message message;

        public void SetData(Message message)
        {
            this.message = message;
            title.text = message.Title;
            from.text = message.Visibility == MESSAGE_VISIBILITY.GLOBAL ? ScriptLocalization.Utils.systemmessage : message.Fromusername;
            unreaded.SetActive(!message.Readed);

            openbutton.resetEvents();
            openbutton.events.AddListener(() =>
            {
                Publish(new OpenMessage(message));
            });

            deletebutton.resetEvents();
            deletebutton.events.AddListener(() =>
            {
                Publish(new DeleteMessage(message));
            });

            var gift = message as GiftMessage;
            claimbutton.gameObject.SetActive(gift != null && !gift.Claimed);
            if (gift != null && !gift.Claimed)
            {
                claimbutton.resetEvents();
                claimbutton.setloadingend("+" + gift.Giftamount + TextMeshImage.getIconByEnumValue(gift.Gifttype == MESSAGE_GIFT_TYPE.GOLD ? VALUE_TYPE.GOLD : VALUE_TYPE.GEMS));
                claimbutton.events.AddListener(() =>
                {
                    claimbutton.setloading();
                    Publish(new ClaimGift(gift));
                });
            }
        }

        public override void RefreshCellView()
        {
            SetData(message);
        }
    }
}
