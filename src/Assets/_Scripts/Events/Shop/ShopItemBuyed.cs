/*
 * Carries one SHOP_ITEM_TYPE value set at construction.
 */
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Events.Shop {
    class ShopItemBuyed {
        public SHOP_ITEM_TYPE type;

        public ShopItemBuyed(SHOP_ITEM_TYPE type) {
            this.type = type;
        }
    }
}
