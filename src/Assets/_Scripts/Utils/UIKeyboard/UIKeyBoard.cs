/*
 * Gathers the keys under this object on Awake and gives each one a callback that raises
 * OnKeyPressed with that key's value.
 */
using UnityEngine;

namespace Assets._Scripts.Utils.UIKeyboard
{
    public class UIKeyBoard : MonoBehaviour
    {
        public event PressedKeyDelegate OnKeyPressed;
        public delegate void PressedKeyDelegate(string value);
        public void Awake()
        {
            var keys = GetComponentsInChildren<UIKeyBoardKey>();

            for(var i =0; i< keys.Length ; i++)
            {
                keys[i].Setup(pressButtonCallback);
            }
        }

        private void pressButtonCallback(string key)
        {
            // With no subscribers, a press is simply dropped.
            if (OnKeyPressed != null)
            {
                OnKeyPressed(key);
            }
        }
    }
}
