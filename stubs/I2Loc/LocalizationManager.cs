// Stand-in for I2 Localization's LocalizationManager: terms come from Resources/I2Languages.json ({"Language": {"Term": "text"}}).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static Dictionary<string, Dictionary<string, string>> _sources;
        private static string _currentLanguage;

        static LocalizationManager()
        {
            FrameLoop.resetHooks += () => { _sources = null; _currentLanguage = null; };
        }

        private static Dictionary<string, Dictionary<string, string>> Sources
        {
            get
            {
                if (_sources == null)
                {
                    var asset = Resources.Load<TextAsset>("I2Languages");
                    _sources = asset != null
                        ? JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(asset.text)
                        : new Dictionary<string, Dictionary<string, string>>();
                }
                return _sources;
            }
        }

        public static string CurrentLanguage
        {
            get { return _currentLanguage ?? Sources.Keys.FirstOrDefault(); }
            set
            {
                if (HasLanguage(value)) _currentLanguage = value;
            }
        }

        private static bool HasLanguage(string language)
        {
            return language != null && Sources.ContainsKey(language);
        }

        public static List<string> GetAllLanguages()
        {
            return Sources.Keys.ToList();
        }

        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            string text;
            var language = overrideLanguage ?? CurrentLanguage;
            if (language != null && Sources.TryGetValue(language, out var terms) && terms.TryGetValue(Term, out text))
            {
                return text;
            }
            return null;
        }
    }
}
