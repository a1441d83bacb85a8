/*
 * On Awake, replaces the listeners of the required InvokeEventButton with one that publishes
 * ShowRenamePanel when the button is clicked.
 */
using Assets._Scripts.Events.PopUp;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Events;

namespace Assets._Scripts.UI.Friends {
    [RequireComponent(typeof(InvokeEventButton))]
    public class ShowRenameUserPopUpPanelButton : uFrameComponent {
        public void Awake() {
            var button = GetComponent<InvokeEventButton>();
            button.resetEvents();
            button.events.AddListener(() => { click(); });
        }

        public void click() {
            Publish(new ShowRenamePanel());
        }
    }
}
