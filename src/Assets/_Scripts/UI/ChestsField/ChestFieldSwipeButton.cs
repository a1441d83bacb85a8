/*
 * When clicked, publishes a ChestFieldSwipe event carrying the right flag, and lets other code
 * switch its button's clickability.
 */
using Assets._Scripts.Events.ChestField;
using uFrame.Kernel;
using UnityEngine;
using UnityEngine.Events;

namespace Assets._Scripts.UI.ChestsField {
    public class ChestFieldSwipeButton : uFrameComponent {


        /// <summary>
        /// Sent unchanged in every ChestFieldSwipe event.
        /// </summary>
        public bool right;

        public InvokeEventButton eventbutton;

        public void click() {
            Publish(new ChestFieldSwipe(right));
        }

        /// <summary>
        /// The same status is passed for both arguments.
        /// </summary>
        public void setClickable(bool status) {
            eventbutton.setClickable(status, status);
        }
    }
}
