using Assets._Scripts.Entities.Chests;
using uFrame.Kernel;
using UnityEngine.UI;

namespace Assets._Scripts.UI.Spinner
{
    public class SpinnerPartView : uFrameComponent
    {
        public Image image;

        public void Setup(ChestData chest)
        {
            image.sprite = chest.icon;
            image.gameObject.SetActive(true);
        }
    }
}
