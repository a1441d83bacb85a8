namespace Assets._Scripts.UI.ChestOpening {
    public class MultiCommonCardView : MultiLegendaryCardView {
    }
}
