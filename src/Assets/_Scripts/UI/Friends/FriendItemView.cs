/*
 * One row in an EnhancedScroller friends list. SetData stores the FriendDto and fills the level,
 * name, trophies, code, background and prestige icon. It wires the select button to
 * ShowFriendViewPanel and, while no gift has been sent, sets up a send-gift button.
 * RefreshCellView reruns SetData with the stored friend, so the row is redrawn from whatever that
 * object holds at the time.
 */
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Server.Models.Friends;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.Prestige;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;

namespace Assets._Scripts.UI.Friends {
    public class FriendItemView : EnhancedScrollerCellView {
        public TMP_Text level;
        public TMP_Text tname;
        public TMP_Text trophies;
        public TMP_Text friendcode;
        public InvokeEventButton selectbutton;
        public InvokeEventButton sendgiftbutton;
        public GameObject trophiesview;
        public Image background;
        public PrestigeIconView prestigeview;
        FriendDto friend;
        public void SetData(FriendDto friend) {
            this.friend = friend;
            level.text = friend.Level.ToString();
            tname.text = friend.Name;
            trophies.text = friend.Trophies.ToString();
            friendcode.text = "#" + friend.Playerid;

            // The background variant depends on whether gifts have gone both ways.
            background.sprite = SpriteService.getFriendsRecievedGiftBackImage(friend.RecievedGift && friend.SendedGift);

            selectbutton.resetEvents();
            selectbutton.events.AddListener(() => {
                Publish(new ShowFriendViewPanel(friend));
            });
            // Until a gift has been sent, the send button takes the place of the trophies view;
            // afterwards the trophies are shown and the button is hidden.
            if (!friend.SendedGift) {
                this.trophiesview.gameObject.SetActive(false);
                string text= string.Format(I2.Loc.ScriptLocalization.Utils.sendgift, 25);
                Debug.Log(text);
                sendgiftbutton.setButtonText(text);
                sendgiftbutton.setClickable(true, true);
                sendgiftbutton.resetEvents();
                // Before SendGiftToFriend is published, the button is switched with
                // setClickable(true, false) and put into its loading state. A later SetData with
                // SendedGift true hides it.
                sendgiftbutton.events.AddListener(() => {
                    sendgiftbutton.setClickable(true, false);
                    sendgiftbutton.setloading();
                    Publish(new SendGiftToFriend(friend));
                });
                sendgiftbutton.gameObject.SetActive(true);
            } else {
                this.trophiesview.gameObject.SetActive(true);
                sendgiftbutton.gameObject.SetActive(false);
            }

            prestigeview.Setup(friend.Prestige,true);
        }

        /// <summary>
        /// The EnhancedScroller refresh hook; it redraws from the friend stored by the last
        /// SetData.
        /// </summary>
        public override void RefreshCellView() {
            SetData(this.friend);
        }
    }
}
