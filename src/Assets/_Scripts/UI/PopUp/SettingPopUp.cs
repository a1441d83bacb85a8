using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.User;
using Assets._Scripts.Utils.Language.Events;
using I2.Loc;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class SettingPopUp : PopUpPanel
    {
        public TMP_Text playername;
        public TMP_Text friendcode;
        public InvokeEventButton soundbutton;
        public InvokeEventButton languagebutton;

        public override void show(PlayerService pservice)
        {
            playername.text = pservice.Player.Name;
            friendcode.text = "#" + pservice.Player.Playerdbid;

            soundbutton.resetEvents();
            soundbutton.setButtonText(ScriptLocalization.Utils.sfx + " " + (pservice.Player.SoundOn ? ScriptLocalization.Utils.on : ScriptLocalization.Utils.off));
            soundbutton.events.AddListener(() =>
            {
                Publish(new TriggerSound());
                show(pservice);
            });

            languagebutton.resetEvents();
            languagebutton.setButtonText(ScriptLocalization.Utils.language + " " + LocalizationManager.CurrentLanguage);
            languagebutton.events.AddListener(() =>
            {
                Publish(new ShowLanguagePanel());
            });

            open();
        }
    }
}
