using System.Collections.Generic;
using I2.Loc;
using uFrame.Kernel;
using UnityEngine;

namespace CGame.Language
{
    public class LanguageService : SystemServiceMonoBehavior
    {
        public static List<string> languages;
        public static GameObject languageViewItem;

        public override void Setup()
        {
            base.Setup();
            languages = LocalizationManager.GetAllLanguages();
            languageViewItem = Resources.Load<GameObject>("Prefabs/Language/LanguageViewItem");
        }

        public static string getCurrentLanguage()
        {
            return LocalizationManager.CurrentLanguage;
        }
    }
}
