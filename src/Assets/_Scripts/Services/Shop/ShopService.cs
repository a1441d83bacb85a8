/*
 * Sells a fixed catalogue of items for gems: three gold packs, two timed boosters and a spinner
 * turn. Setup registers the service, injects PlayerService and fills the catalogue, then runs
 * buyItem for each BuyShopItem event. While PlayerService reports the requested booster as
 * running, the purchase is refused with an info message. Otherwise
 * PlayerService.byOrRequestCanByItem decides on the cost, and only when it returns true is the
 * reward applied and ShopItemBuyed published.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Shop;
using Assets._Scripts.Entities.Values;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Shop;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Events.User;
using System;
using System.Collections.Generic;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Shop
{
    class ShopService : SystemServiceMonoBehavior
    {
        [Inject]
        public PlayerService pservice;

        /// <summary>
        /// Maps each item type to its gem cost and reward value. The reward is a gold amount for
        /// the gold packs and a time value for the boosters. It is not read for the spinner.
        /// </summary>
        private Dictionary<SHOP_ITEM_TYPE, ShopItem> shopitems = new Dictionary<SHOP_ITEM_TYPE, ShopItem>();

        public override void Setup()
        {
            uFrameKernel.Container.RegisterInstance(this);
            uFrameKernel.Container.InjectAll();

            base.Setup();
            // Dictionary.Add throws on a duplicate key, so Setup must run only once per instance.
            shopitems.Add(SHOP_ITEM_TYPE.GOLD_1000,new ShopItem(new Cost(VALUE_TYPE.GEMS, 45), 1000));
            shopitems.Add(SHOP_ITEM_TYPE.GOLD_10000, new ShopItem(new Cost(VALUE_TYPE.GEMS, 350), 10000));
            shopitems.Add(SHOP_ITEM_TYPE.GOLD_100000, new ShopItem(new Cost(VALUE_TYPE.GEMS, 3100), 100000));
            shopitems.Add(SHOP_ITEM_TYPE.POPUPADSBOOSTER, new ShopItem(new Cost(VALUE_TYPE.GEMS, 3000), 3600));
            shopitems.Add(SHOP_ITEM_TYPE.POKALBOOSTER, new ShopItem(new Cost(VALUE_TYPE.GEMS, 4500), 3600));
            shopitems.Add(SHOP_ITEM_TYPE.SPINNER, new ShopItem(new Cost(VALUE_TYPE.GEMS, 100), 1));

            this.OnEvent<BuyShopItem>().Subscribe(a =>
            {
                buyItem(a.type);
            }).AddTo(Disposer);
        }
        private void buyItem(SHOP_ITEM_TYPE type)
        {
            if (pservice.isBoosterRunning(type))
            {
                boosterallreadyrunning(pservice.getBoosterTime(type));
                return;
            }
            // The indexer throws KeyNotFoundException for any type that is not in the catalogue.
            if (pservice.byOrRequestCanByItem(shopitems[type].cost, true))
            {
                getShopItem(type, shopitems[type]);
            }
        }

        private void boosterallreadyrunning(long time)
        {
            // Hours leaves out whole days. For example, 90000 seconds is 1 day and 1 hour, so it
            // is shown as 01h:00m:00s.
            TimeSpan timespan = TimeSpan.FromSeconds(time);
            string timestring = string.Format("{0:D2}h:{1:D2}m:{2:D2}s",
                   timespan.Hours,
                   timespan.Minutes,
                   timespan.Seconds);
            this.Publish(new ShowInfoMessage(string.Format(EnumToStringConverter.ToString(INFO_MESSAGE_TYPE.BOOSTE_ALREADY_RUNNING),timestring)));
        }
        private void getShopItem(SHOP_ITEM_TYPE type, ShopItem item)
        {
            switch (type)
            {
                case SHOP_ITEM_TYPE.GOLD_1000:
                    pservice.getValue(VALUE_TYPE.GOLD, item.rewardvalue, true);
                    break;
                case SHOP_ITEM_TYPE.GOLD_10000:
                    pservice.getValue(VALUE_TYPE.GOLD, item.rewardvalue, true);
                    break;
                case SHOP_ITEM_TYPE.GOLD_100000:
                    pservice.getValue(VALUE_TYPE.GOLD, item.rewardvalue, true);
                    break;
                case SHOP_ITEM_TYPE.POKALBOOSTER:
                    // The booster time is replaced by the reward, not added to any remaining time.
                    // buyItem only reaches this line when no such booster is running.
                    pservice.Player.Pokalboostertime = item.rewardvalue;
                    break;
                case SHOP_ITEM_TYPE.POPUPADSBOOSTER:
                    pservice.Player.Popupadsboostertime = item.rewardvalue;
                    break;
                case SHOP_ITEM_TYPE.SPINNER:
                    // The spinner item changes no player values here; it only publishes
                    // SpinnSpinner(false).
                    this.Publish(new SpinnSpinner(false));
                    break;
            }
            // Published after the reward has been applied, whatever the item type.
            this.Publish(new ShopItemBuyed(type));
        }
    }
}
