/*
 * Renders one chest button from a ChestButton: the name with a cost or info line, an icon and a
 * click action. Openable chests keep their normal icon, and a click publishes OpenChest. All
 * others are greyed, and a click publishes an info message saying why the chest cannot be opened.
 */
using Assets._Scripts.Entities.ChestField;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Services.Utils;
using TMPro;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestsField {
    public class ChestFieldViewItem : uFrameComponent {
        public Image icon;
        public TMP_Text name;
        public InvokeEventButton eventbutton;
        public void Setup(ChestButton data) {
            name.text = data.name;
            // The cost wins over infostring. The second line is drawn smaller through the
            // TextMeshPro size tag.
            if (data.cost != null) {
                name.text += "\n<size=-5>" + data.cost.ToString() + "</size>";
            } else {
                name.text += "\n<size=-5>" + data.infostring + "</size>";
            }
              // Clears the listeners of earlier Setup calls so only this chest's action fires.
              eventbutton.resetEvents();

            icon.sprite = data.icon;
            icon.SetNativeSize();
            // && binds before ||, so the fortune chest and the three tournament chests are
            // openable whatever isAvailable and canbuy say.
            if (data.isAvailable && data.canbuy || data.type == CHEST_TYPE.FORTUNE || data.type == CHEST_TYPE.TOURNEMENT10000_1ST || data.type == CHEST_TYPE.TOURNEMENT2000_1ST || data.type == CHEST_TYPE.TOURNEMENT500_1ST) {
                // A null material brings back the default UI material and undoes the grey from an
                // earlier Setup.
                icon.material = null;       
                eventbutton.events.AddListener(() => { Publish(new OpenChest(data.type,false,true)); });
            } else {
                icon.material = MaterialService.Gray;

                // This branch runs only when isAvailable and canbuy are not both true, so exactly
                // one message applies, and not being available takes priority.
                if (!data.isAvailable) {
                    eventbutton.events.AddListener(() => {
                        //NOT Available Message
                        Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_YET_UNLOCKED));
                    });
                } else if (!data.canbuy) {
                    eventbutton.events.AddListener(() => {
                        // Any cost type other than GOLD gives the gems message.
                        if(data.cost.Type == VALUE_TYPE.GOLD) {
                            Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD));
                        }else {
                            Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GEMS));
                        }                      
                    });
                }
            }
        }



    }
}
