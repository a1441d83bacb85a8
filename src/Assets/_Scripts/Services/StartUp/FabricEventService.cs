using Analytics;
using Assets._Scripts.Events.Fabric;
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
        }
    }
}
