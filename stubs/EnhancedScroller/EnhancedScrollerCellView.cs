// Stand-in for EnhancedUI's EnhancedScrollerCellView (here a uFrameComponent: the game's cell views publish events).
using System;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : uFrame.Kernel.uFrameComponent
    {
        public string cellIdentifier;
        [NonSerialized] public int cellIndex;
        [NonSerialized] public int dataIndex;
        [NonSerialized] public bool active;

        public virtual void RefreshCellView()
        {
        }
    }
}
