using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using UnityEngine;

namespace Assets._Scripts.UI.ChestOpening {
    public class MultiCommonCardView : ChestOpeningCardView {

        public Animator anim;
        public CardValueFieldView valueFieldView;

        public MultiLegendaryCardViewCard cardview_left;
        public MultiLegendaryCardViewCard cardview_right;

        private int cardcomein_hash = Animator.StringToHash("CardComeIn");
        private int cardcomeout_hash = Animator.StringToHash("CardComeOut");
        private int showleftcard_hash = Animator.StringToHash("ShowLeftCard");
        private int showrightcard_hash = Animator.StringToHash("ShowRightCard");

        private int currentshowchoosencard;
        private MultiChestCard ccard;

        public delegate void ChooseCard(SingleChestCard card);

        public override void Setup(MultiChestCard ccard) {
            resetCardState();
            gameObject.SetActive(true);
            this.ccard = ccard;

            setUpCard(cardview_left, ccard.card_left);
            setUpCard(cardview_right, ccard.card_right);

            anim.Play(cardcomein_hash, 0, 0);
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN;
        }

        private void setUpCard(MultiLegendaryCardViewCard view, SingleChestCard card) {
            view.setImage(card.card.Image);
            view.setUpEventButton(card, choosecardcallback);
            if (card.card is PlayCard) {
                view.setUpSlider(card.card as PlayCard);
                view.setCount("x" + card.Value);
            } else {
                view.setCount("+" + card.Value);
            }
            view.show();
        }

        private void choosecardcallback(SingleChestCard card) {
            if (Cardstate == CHEST_OPENING_CARD_STATE.WAIT_FOR_CHOOSE) {
                Cardstate = CHEST_OPENING_CARD_STATE.CHOOSEN_SET_REWARD;
                ccard.setRewardCard(card);
                currentshowchoosencard = object.ReferenceEquals(ccard.card_left, card) ? showleftcard_hash : showrightcard_hash;
                anim.Play(currentshowchoosencard);
                valueFieldView.Setup(card, this);
                Cardstate = CHEST_OPENING_CARD_STATE.SHOW_CHOOSEN_CARD;
            }
        }

        public override void showValues() {
            valueFieldView.show();
        }

        public override void skip() {
            if (Cardstate == CHEST_OPENING_CARD_STATE.SHOW_CHOOSEN_CARD || Cardstate == CHEST_OPENING_CARD_STATE.SHOW_VALUES) {
                anim.Play(currentshowchoosencard, 0, 1);
                valueFieldView.skip();
            }
        }

        public override void hide() {
            anim.Play(cardcomeout_hash, 0, 0);
            valueFieldView.hide();
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT;
        }

        #region animation
        public override void animationINend() {
            Cardstate = CHEST_OPENING_CARD_STATE.WAIT_FOR_CHOOSE;
        }

        public void showchoosencardready() {
            Cardstate = CHEST_OPENING_CARD_STATE.SHOW_VALUES;
        }

        public override void animationOUTend() {
            cardview_left.hide();
            cardview_right.hide();
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT_READY;
            gameObject.SetActive(false);
            Publish(new SetCardViewAsFree(this));
        }
        #endregion
    }
}
