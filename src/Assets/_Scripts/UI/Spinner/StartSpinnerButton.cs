using Assets._Scripts.Events.Online;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.Spinner
{
    [RequireComponent(typeof(OnClickScaler))]
    public class StartSpinnerButton : uFrameComponent, IButton
    {
        public void startAction()
        {
            Publish(new UseDailyFreeSpinner());
        }
    }
}
