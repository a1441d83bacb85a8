using Assets._Scripts.Entities.Cards.Attributes;
using I2.Loc;
using TMPro;
using uFrame.Kernel;

namespace Assets._Scripts.UI.PopUp
{
    public class CardAttributeItemView : uFrameComponent
    {
        public TMP_Text attributename;
        public TMP_Text attributevalue;

        public void Setup(ICardAttribute attribute, bool withchanges = false)
        {
            attributename.text = ScriptLocalization.Get("CardAttributesNames/" + attribute.attributetype);
            attributevalue.text = withchanges ? attribute.getValueAsStringWithChangesFromLastLevel() : attribute.getValueAsString();
            gameObject.SetActive(true);
        }
    }
}
