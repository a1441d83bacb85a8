using System;
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.ChestField;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestField;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using I2.Loc;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.UI.ChestsField {
    public class ChestField : uFrameComponent {
        [Inject]
        public ChestService cservice;
        [Inject]
        public PlayerService pservice;

        public ChestFieldViewItem[] items;
        public ChestFieldSwipeButton swipeleft;
        public ChestFieldSwipeButton swiperight;

        private int page;
        private List<CHEST_TYPE> types = Enum.GetValues(typeof(CHEST_TYPE)).Cast<CHEST_TYPE>().Where(x => x != CHEST_TYPE.CROWN).ToList();

        public override void KernelLoaded() {
            base.KernelLoaded();
            this.OnEvent<PlayerLoaded>().Subscribe(_ => { refresh(); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedGold>().Subscribe(_ => { refresh(); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedGems>().Subscribe(_ => { refresh(); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedPokal>().Subscribe(_ => { refresh(); }).AddTo(Disposer);
            this.OnEvent<ChestFieldSwipe>().Subscribe(a => {
                int newpage = page + (a.right ? 1 : -1);
                if (newpage >= 0 && newpage * items.Length < types.Count) {
                    page = newpage;
                    refresh();
                    Publish(new ChestFieldSwiped());
                }
            }).AddTo(Disposer);
        }

        public void refresh() {
            for (int i = 0; i < items.Length; i++) {
                int index = page * items.Length + i;
                items[i].gameObject.SetActive(index < types.Count);
                if (index < types.Count) {
                    items[i].Setup(getChestButton(types[index]));
                }
            }
            swipeleft.setClickable(page > 0);
            swiperight.setClickable((page + 1) * items.Length < types.Count);
        }

        private ChestButton getChestButton(CHEST_TYPE type) {
            ChestData data = cservice.getChestData(type);
            bool available = cservice.ifChestAVailAbleOnMyTrophies(type);
            string info = available ? ScriptLocalization.Utils.unlocked : string.Format(ScriptLocalization.Utils.requiretrophies, data.trophies);
            return new ChestButton(type, EnumToStringConverter.ToString(type, true), data.cost, info, data.icon, available, data.cost == null || pservice.byOrRequestCanByItem(data.cost, false));
        }
    }
}
