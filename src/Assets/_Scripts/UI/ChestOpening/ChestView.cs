using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using TMPro;
using uFrame.Kernel;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestOpening {
    public class ChestView : uFrameComponent {
        public Image chestimage;
        public TMP_Text chestname;
        public TMP_Text cardsleft;
        public Animator anim;

        public CHEST_OPENING_CHEST_STATE state;

        private int comein_hash = Animator.StringToHash("ChestComeIn");
        private int open_hash = Animator.StringToHash("ChestOpen");
        private int out_hash = Animator.StringToHash("ChestOut");

        public override void KernelLoaded() {
            base.KernelLoaded();
            this.OnEvent<ChestViewChangeState>().Subscribe(a => {
                setState(a.new_state);
            }).AddTo(Disposer);
        }

        public void Setup(Chest chest, int cardcount) {
            gameObject.SetActive(true);
            chestimage.sprite = chest.Data.icon;
            chestname.text = EnumToStringConverter.ToString(chest.Type, true);
            setCardsLeft(cardcount);
            anim.Play(comein_hash, 0, 0);
            setState(CHEST_OPENING_CHEST_STATE.CHEST_COME_IN);
        }

        public void setCardsLeft(int count) {
            cardsleft.text = count.ToString();
            cardsleft.gameObject.SetActive(count > 0);
        }

        public void setState(CHEST_OPENING_CHEST_STATE new_state) {
            var old_state = state;
            state = new_state;
            switch (new_state) {
                case CHEST_OPENING_CHEST_STATE.SHOW_CARDS:
                    if (old_state == CHEST_OPENING_CHEST_STATE.WAIT_FOR_OPEN) {
                        anim.Play(open_hash, 0, 0);
                    }
                    break;
                case CHEST_OPENING_CHEST_STATE.CLOSED:
                    anim.Play(out_hash, 0, 0);
                    break;
            }
            Publish(new ChestViewStateChanged(old_state, new_state));
        }

        #region animation
        public void chestcomeinend() {
            setState(CHEST_OPENING_CHEST_STATE.WAIT_FOR_OPEN);
        }

        public void chestoutend() {
            setState(CHEST_OPENING_CHEST_STATE.IDLE);
            gameObject.SetActive(false);
        }
        #endregion
    }
}
