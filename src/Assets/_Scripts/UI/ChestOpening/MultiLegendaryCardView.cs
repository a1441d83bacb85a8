/*
 * Shows a chest reward where the player picks one of two cards. Setup fills a left and a right
 * sub-view and plays the come-in animation. animationINend then opens the choice, and a click on
 * either sub-view's button reaches choosecardcallback. That callback records the pick on the
 * MultiChestCard, plays the matching show-left or show-right animation and fills the value field.
 * Every step reads or sets the inherited Cardstate, so the steps must run in the order come-in
 * end, choice, showchoosencardready, hide, come-out end; animationOUTend then publishes
 * SetCardViewAsFree so the view can be handed out again.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.UI.ValueSlider;
using Assets._Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ChestOpening {
    public class MultiLegendaryCardView : ChestOpeningCardView {

        public Animator anim;
        public CardValueFieldView valueFieldView;

        public MultiLegendaryCardViewCard cardview_left;
        public MultiLegendaryCardViewCard cardview_right;

        /// <summary>
        /// Animator state names are hashed once per instance, so each Play call passes an int
        /// instead of looking up a string.
        /// </summary>
        private int simplecardconein_hash = Animator.StringToHash("CardComeIn");
        private int simplecardconeout_hash = Animator.StringToHash("CardComeOut");

        private int showleftcard_hash = Animator.StringToHash("ShowLeftCard");
        private int showrightcard_hash = Animator.StringToHash("ShowRightCard");

        /// <summary>
        /// Holds whichever show hash was played for the chosen card, so skip can jump that same
        /// state to its end; it stays 0 until a choice is made.
        /// </summary>
        private int currentshowchoosencard;

        /// <summary>
        /// Signature of the click callback handed to each sub-view; the sub-view passes back the
        /// SingleChestCard it was set up with.
        /// </summary>
        public delegate void ChooseCard(SingleChestCard card);

        /// <summary>
        /// resetCardState runs first so no state from an earlier reward on this reused view carries
        /// over. Each setUpCard call replays CardComeIn from time 0 and sets FLOW_IN, so the second
        /// call only restarts the same animation. ccard is assigned after both sides are filled.
        /// </summary>
        public override void Setup(MultiChestCard ccard) {
            resetCardState();
            gameObject.SetActive(true);

            setUpCard(cardview_left, ccard.card_left);
            setUpCard(cardview_right, ccard.card_right);

            this.ccard = ccard;
        }

       

        #region cardchosen
        /// <summary>
        /// Clicks are ignored unless the come-in animation has ended; a second click after a choice
        /// also does nothing, because the state has already moved on.
        /// </summary>
        private void choosecardcallback(SingleChestCard card) {
            if (Cardstate == CHEST_OPENING_CARD_STATE.WAIT_FOR_CHOOSE) {
                Cardstate = CHEST_OPENING_CARD_STATE.CHOOSEN_SET_REWARD;
                ccard.setRewardCard(card);
                // The side is found by reference identity of the underlying card object, not by
                // equality, so anything that is not the left card's instance counts as the right.
                if (object.ReferenceEquals(ccard.card_left.card, card.card)) {
                    currentshowchoosencard = showleftcard_hash;
                } else {
                    currentshowchoosencard = showrightcard_hash;
                }

                anim.Play(currentshowchoosencard);

                // The value field is set up only here, with the chosen card.
                valueFieldView.Setup(card, this);

                // CHOOSEN_SET_REWARD lasts only within this call; outside it the state is
                // SHOW_CHOOSEN_CARD, which skip accepts.
                Cardstate = CHEST_OPENING_CARD_STATE.SHOW_CHOOSEN_CARD;
            }
        }

        #endregion


        #region setup
        private MultiChestCard ccard;
        /// <summary>
        /// Fills one side. A PlayCard also gets a slider and an "x" count, and any other card gets
        /// a "+" count, so a Value of 3 shows "x3" or "+3".
        /// </summary>
        private void setUpCard(MultiLegendaryCardViewCard view, SingleChestCard card) {
            view.setImage(card.card.Image);
            view.setUpEventButton(card, choosecardcallback);
            if (card.card is PlayCard) {
                var pcard = card.card as PlayCard;
                view.setUpSlider(pcard);
                view.setCount("x" + card.Value);
            } else {
                view.setCount("+" + card.Value);
            }

            anim.Play(simplecardconein_hash,0,0);
            view.show();

            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN;
        }

       
        #endregion

        #region MainPanel

        public override void showValues() {
            valueFieldView.show();
        }
        public override void skip() {
            // Skip works only after a choice. Playing the chosen show state at normalized time 1
            // puts it on its last frame, and the value field skips along with it.
            if(Cardstate == CHEST_OPENING_CARD_STATE.SHOW_CHOOSEN_CARD || Cardstate == CHEST_OPENING_CARD_STATE.SHOW_VALUES) { 
                anim.Play(currentshowchoosencard, 0, 1);
                valueFieldView.skip();
            }
        }
        #endregion

        #region animation
        
        /// <summary>
        /// Runs when the come-in animation ends; WAIT_FOR_CHOOSE is the state choosecardcallback
        /// requires.
        /// </summary>
        public override void animationINend() {
            Cardstate = CHEST_OPENING_CARD_STATE.WAIT_FOR_CHOOSE;
            if (ccard.Rewardcard.card is PlayCard) {
                var scard = (PlayCard)ccard.Rewardcard.card;
            }
        }


        /// <summary>
        /// Both sides are deactivated here, and view.show in setUpCard reactivates them on the next
        /// Setup. The view is inactive before it is published as free.
        /// </summary>
        public override void animationOUTend() {
            cardview_left.gameObject.SetActive(false);
            cardview_right.gameObject.SetActive(false);
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT_READY;
            gameObject.SetActive(false);

            Publish(new SetCardViewAsFree(this));
        }
        /// <summary>
        /// Leaves the card in SHOW_VALUES, one of the two states skip accepts.
        /// </summary>
        public void showchoosencardready() {
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_IN_READY;
            Cardstate = CHEST_OPENING_CARD_STATE.SHOW_VALUES;
        }

        /// <summary>
        /// Starts the exit; the view stays active until animationOUTend runs.
        /// </summary>
        public override void hide() {
            anim.Play(simplecardconeout_hash,0,0);
            valueFieldView.hide();
            Cardstate = CHEST_OPENING_CARD_STATE.FLOW_OUT;
        }
        #endregion
    }
}
