using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using UnityEngine;

namespace Assets._Scripts.UI.ChestOpening {
    public class SimpleCommonCardView : ChestOpeningCardView {

        public Animator anim;
        public CardValueFieldView valueFieldView;
        public SimpleCommonCardViewCard cardview;

        private int cardcomein_hash = Animator.StringToHash("CardComeIn");
        private int cardcomeout_hash = Animator.StringToHash("CardComeOut");

        public override void Setup(SingleChestCard ccard) {
            resetCardState();
            gameObject.SetActive(true);
            cardview.setImage(ccard.card.Image);
            cardview.disableEffect();
            var pcard = ccard.card as PlayCard;
            if (pcard != null) {
                cardview.setCount("x" + ccard.Value);
                cardview.setRarityColor(pcard.CardStyleItem.Raritycolor);
                cardview.setEffect(pcard.Rarity);
            } else {
                cardview.setCount("+" + ccard.Value);
            }
            valueFieldView.Setup(ccard, this);
            anim.Play(cardcomein_hash, 0, 0);
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN;
        }

        public override void showValues() {
            valueFieldView.show();
        }

        public override void skip() {
            if (Cardstate == CHEST_OPENING_CARD_STATE.FLOW_IN) {
                anim.Play(cardcomein_hash, 0, 1);
                animationINend();
            }
            valueFieldView.skip();
        }

        public override void hide() {
            anim.Play(cardcomeout_hash, 0, 0);
            valueFieldView.hide();
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT;
        }

        #region animation
        public override void animationINend() {
            Cardstate = CHEST_OPENING_CARD_STATE.SHOW_VALUES;
        }

        public override void animationOUTend() {
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT_READY;
            gameObject.SetActive(false);
            Publish(new SetCardViewAsFree(this));
        }
        #endregion
    }
}
