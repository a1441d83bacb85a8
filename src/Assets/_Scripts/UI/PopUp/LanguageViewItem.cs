using I2.Loc;
using TMPro;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.PopUp
{
    public class LanguageViewItem : uFrameComponent
    {
        public TMP_Text languagename;
        public GameObject selected;
        public InvokeEventButton button;

        public void Setup(string language, bool current, PopUpPanel panel)
        {
            languagename.text = language;
            selected.SetActive(current);
            button.resetEvents();
            button.events.AddListener(() =>
            {
                LocalizationManager.CurrentLanguage = language;
                panel.hide();
            });
            gameObject.SetActive(true);
        }
    }
}
