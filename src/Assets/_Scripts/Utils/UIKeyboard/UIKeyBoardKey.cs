/*
 * A keyboard key whose button press passes its value string to the callback set by Setup.
 */
using UnityEngine;

namespace Assets._Scripts.Utils.UIKeyboard
{
    [RequireComponent(typeof(InvokeEventButton))]
    class UIKeyBoardKey : MonoBehaviour
    {
        public string value;
        private UIKeyBoard.PressedKeyDelegate callback;
        public void Awake()
        {
            var button = GetComponent<InvokeEventButton>();
            // The callback is read at press time, so Setup may run after this Awake.
            button.events.AddListener(() => { callback(this.value); });
        }

        public void Setup(UIKeyBoard.PressedKeyDelegate pressdelegate)
        {
            callback = pressdelegate;
        }
    }
}
