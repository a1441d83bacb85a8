using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.User;
using Assets._Scripts.Events.User;
using Assets._Scripts.Utils;
using TMPro;
using uFrame.Kernel;
using UniRx;
using UnityEngine.UI;

namespace Assets._Scripts.UI.ValueSlider
{
    public class PlayerValuesView : uFrameComponent
    {
        public RessourceView gold;
        public RessourceView gems;
        public RessourceView pokal;
        public TMP_Text crowns;
        public TMP_Text level;
        public Slider xpslider;
        public TMP_Text xp;

        public override void KernelLoaded()
        {
            base.KernelLoaded();
            this.OnEvent<PlayerLoaded>().Subscribe(a =>
            {
                gold.Setup(a._player.Gold, gold.icon.sprite, VALUE_TYPE.GOLD);
                gems.Setup(a._player.Gems, gems.icon.sprite, VALUE_TYPE.GEMS);
                pokal.Setup(a._player.Pokal, pokal.icon.sprite, VALUE_TYPE.POKAL);
                crowns.text = a._player.Crowns.ToString();
                setLevel(a._player);
            }).AddTo(Disposer);

            this.OnEvent<PlayerChangedGold>().Subscribe(a => { gold.updatecount(a._player.Gold); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedGems>().Subscribe(a => { gems.updatecount(a._player.Gems); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedPokal>().Subscribe(a => { pokal.updatecount(a._player.Pokal); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedCrown>().Subscribe(a => { crowns.text = a._player.Crowns.ToString(); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedXP>().Subscribe(a => { setLevel(a._player); }).AddTo(Disposer);
            this.OnEvent<PlayerChangedLevel>().Subscribe(a => { setLevel(a._player); }).AddTo(Disposer);
        }

        void setLevel(Player player)
        {
            long max = LevelCalculator.getExpForLevelUp(player.Level);
            level.text = player.Level.ToString();
            xpslider.maxValue = max;
            xpslider.value = player.Xp;
            xp.text = player.Xp + "/" + max;
        }
    }
}
