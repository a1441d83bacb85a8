// Stand-in for EnhancedUI's EnhancedScroller: asks its delegate for every cell on ReloadData and keeps them active (no virtualization), recycling the cells of the last reload (each scroller has one cell prefab).
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScroller : MonoBehaviour
    {
        public enum CellViewPositionEnum { Before }

        public IEnhancedScrollerDelegate Delegate;
        public float ScrollPosition;

        private readonly List<EnhancedScrollerCellView> _activeCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> _recycledCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<float> _cellViewSizes = new List<float>();

        public List<EnhancedScrollerCellView> ActiveCellViews { get { return _activeCellViews; } }

        public void Setup()
        {
        }

        public void ReloadData()
        {
            foreach (var cellView in _activeCellViews)
            {
                cellView.gameObject.SetActive(false);
                _recycledCellViews.Add(cellView);
            }
            _activeCellViews.Clear();
            _cellViewSizes.Clear();

            int count = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < count; i++)
            {
                _cellViewSizes.Add(Delegate.GetCellViewSize(this, i));
            }
            for (int i = 0; i < count; i++)
            {
                _activeCellViews.Add(Delegate.GetCellView(this, i, i));
            }
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            if (_recycledCellViews.Count > 0)
            {
                var recycled = _recycledCellViews[0];
                _recycledCellViews.RemoveAt(0);
                recycled.gameObject.SetActive(true);
                return recycled;
            }
            var go = Instantiate(cellPrefab.gameObject, transform);
            go.SetActive(true);
            return go.GetComponent<EnhancedScrollerCellView>();
        }

        public void RefreshActiveCellViews()
        {
            foreach (var cellView in _activeCellViews)
            {
                cellView.RefreshCellView();
            }
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            float position = 0;
            int end = insertPosition == CellViewPositionEnum.Before ? dataIndex : dataIndex + 1;
            for (int i = 0; i < end && i < _cellViewSizes.Count; i++)
            {
                position += _cellViewSizes[i];
            }
            return position;
        }
    }
}
