/*
 * Shows a single legendary reward that needs no choice. Setup fills the card, prepares the value
 * field at once and plays the come-in animation. animationINend moves straight to SHOW_VALUES.
 * hide plays the come-out animation, and animationOUTend deactivates the view and publishes
 * SetCardViewAsFree so it can be handed out again.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestOpening {
    public class SimpleLegendaryCardView : ChestOpeningCardView {

        public Animator anim;
        public CardValueFieldView valueFieldView;

        public SimpleLegendaryCardViewCard cardview;

        private int simplecardconein_hash = Animator.StringToHash("CardComeIn");
        private int simplecardconeout_hash = Animator.StringToHash("CardComeOut");
        /// <summary>
        /// The count always uses the "x" prefix here, so a Value of 1 shows "x1".
        /// </summary>
        public override void Setup(SingleChestCard ccard) {
            resetCardState();
            gameObject.SetActive(true);   
            cardview.setImage(ccard.card.Image);
            cardview.setCount("x" + ccard.Value);
            valueFieldView.Setup(ccard,this);
            anim.Play(simplecardconein_hash, 0, 0);
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN;
        }

       #region MainPanel

        public override void showValues() {
            valueFieldView.show();
        }

        /// <summary>
        /// Empty, so a skip request has no effect on this view.
        /// </summary>
        public override void skip() {
        }
        #endregion

        #region animation
        
        /// <summary>
        /// Runs when the come-in animation ends and leaves the card in SHOW_VALUES.
        /// </summary>
        public override void animationINend() {
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN_READY;
            Cardstate = CHEST_OPENING_CARD_STATE.SHOW_VALUES;
        }


        public override void animationOUTend() {
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT_READY;
            gameObject.SetActive(false);

            Publish(new SetCardViewAsFree(this));
        }

        public override void hide() {
            anim.Play(simplecardconeout_hash, 0, 0);
            valueFieldView.hide();
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT;
        }
        #endregion
    }
}
