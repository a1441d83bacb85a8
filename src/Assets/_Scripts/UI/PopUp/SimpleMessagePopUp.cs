using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Messages;
using I2.Loc;
using TMPro;

namespace Assets._Scripts.UI.PopUp
{
    public class SimpleMessagePopUp : PopUpPanel
    {
        public TMP_Text title;
        public TMP_Text from;
        public TMP_Text text;

        public override void show(Message message)
        {
            title.text = message.Title;
            from.text = message.Visibility == MESSAGE_VISIBILITY.GLOBAL ? ScriptLocalization.Utils.systemmessage : message.Fromusername;
            text.text = message.Text;
            open();
        }
    }
}
