using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Services.InfoMessage;
using TMPro;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.PopUp
{
    public class InfoMessageView : uFrameComponent
    {
        public TMP_Text text;
        public Animator anim;
        public INFO_MESSAGE_TYPE type;

        private InfoMessageService.InfoShowEnd callback;
        private int show_hash = Animator.StringToHash("ShowInfo");

        public void showMessage(INFO_MESSAGE_TYPE type, string message, InfoMessageService.InfoShowEnd callback)
        {
            this.type = type;
            this.callback = callback;
            text.text = message;
            gameObject.SetActive(true);
            startanim();
        }

        public void startanim()
        {
            anim.Play(show_hash, 0, 0);
        }

        #region animation
        public void showanimationend()
        {
            callback(this);
        }
        #endregion
    }
}
