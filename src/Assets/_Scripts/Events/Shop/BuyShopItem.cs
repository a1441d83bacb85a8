/*
 * Stores one SHOP_ITEM_TYPE through its sole constructor.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Shop {
    class BuyShopItem {
        public SHOP_ITEM_TYPE type;

        public BuyShopItem(SHOP_ITEM_TYPE type) {
            this.type = type;
        }
    }
}
