using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Menu;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.UI.Menu
{
    [RequireComponent(typeof(OnClickScaler))]
    public class MenuItem : uFrameComponent, IButton
    {
        public MAIN_MENU_TYPE type;
        public GameObject selected;

        public override void KernelLoaded()
        {
            base.KernelLoaded();
            this.OnEvent<SelectMenu>().Subscribe(a =>
            {
                setSelected(a.type == type);
            }).AddTo(Disposer);
        }

        public void setSelected(bool status)
        {
            selected.SetActive(status);
        }

        public void startAction()
        {
            Publish(new ClickOnMenu(this));
        }
    }
}
