using System.Collections.Generic;
using UnityEngine;

namespace Assets._Scripts.UI.PopUp
{
    public class LanguagePopUp : PopUpPanel
    {
        public Transform holder;
        public List<LanguageViewItem> pooling = new List<LanguageViewItem>();

        public override void show(List<string> languages, GameObject languageViewItem, string currentlanguage)
        {
            for (int i = 0; i < languages.Count; i++)
            {
                if (pooling.Count <= i)
                {
                    GameObject go = Instantiate(languageViewItem, holder);
                    pooling.Add(go.GetComponent<LanguageViewItem>());
                }
                pooling[i].Setup(languages[i], languages[i] == currentlanguage, this);
            }
            open();
        }
    }
}
