using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using uFrame.Kernel;

namespace Assets._Scripts.UI.ChestOpening {
    public abstract class ChestOpeningCardView : uFrameComponent {
        public CHEST_OPENING_CARD_STATE Cardstate { get; set; }

        protected void resetCardState() {
            Cardstate = CHEST_OPENING_CARD_STATE.NONE;
        }

        public virtual void Setup(SingleChestCard ccard) {
        }

        public virtual void Setup(MultiChestCard ccard) {
        }

        public abstract void showValues();

        public abstract void skip();

        public abstract void hide();

        #region animation
        public abstract void animationINend();

        public abstract void animationOUTend();
        #endregion
    }
}
