using EnhancedUI.EnhancedScroller;

namespace EnhancedScrollerDemos.SelectionDemo
{
    /// <summary>
    /// A delegate to pass notices of when a cell is clicked.
    /// </summary>
    /// <param name="cellView">The cell view that was clicked.</param>
    public delegate void SelectedDelegate(EnhancedScrollerCellView cellView);

    /// <summary>
    /// A delegate to pass notices that the select value changed.
    /// </summary>
    /// <param name="val">True if selected, false if not.</param>
    public delegate void SelectedChangedDelegate(bool val);
}
