// Stand-in for EnhancedUI's EnhancedScrollerCellView (here a uFrameComponent: the game's cell views publish events).
namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : uFrame.Kernel.uFrameComponent
    {
        public virtual void RefreshCellView()
        {
        }
    }
}
