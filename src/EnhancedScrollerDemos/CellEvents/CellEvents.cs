namespace EnhancedScrollerDemos.CellEvents
{
    /// <summary>
    /// Delegate for firing the value clicked
    /// event for this demo.
    /// 
    /// This is useful for passing data to other portions 
    /// of the system that don't necessarily know about this cell 
    /// or that this type of cell was clicked.
    /// </summary>
    public delegate void CellButtonIntegerClickedDelegate(int value);

    /// <summary>
    /// Delegate for firing the value clicked
    /// event for the text in this demo.
    /// 
    /// This is useful for passing data to other portions 
    /// of the system that don't necessarily know about this cell 
    /// or that this type of cell was clicked.
    /// </summary>
    public delegate void CellButtonTextClickedDelegate(string value);
}
