using System.Collections.Generic;
using Analytics;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.Fabric;
using Assets._Scripts.Events.User;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.StartUp
{
    public class FabricEventService : SystemService
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<SimpleFabricEvent>().Subscribe(a => { Answers.LogCustom(a.text); }).AddTo(Disposer);
            this.OnEvent<ChestOpened>().Subscribe(a =>
            {
                Answers.LogCustom("Chest Opened", new Dictionary<string, object> { { "Type", a.type.ToString() } });
            }).AddTo(Disposer);
            this.OnEvent<PlayerEnterNewArena>().Subscribe(a =>
            {
                Answers.LogCustom("Enter Arena", new Dictionary<string, object> { { "Arena", a._arena.getDataPosId() } });
            }).AddTo(Disposer);
        }
    }
}
