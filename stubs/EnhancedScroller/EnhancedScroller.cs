// Stand-in for EnhancedUI's EnhancedScroller: asks its delegate for every cell on ReloadData and keeps them active (no virtualization), recycling the cells of the last reload.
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
        public enum CellViewPositionEnum { Before, After }

        public IEnhancedScrollerDelegate Delegate;
        public float ScrollPosition;

        private readonly List<EnhancedScrollerCellView> _activeCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> _recycledCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<float> _cellViewSizes = new List<float>();

        public List<EnhancedScrollerCellView> ActiveCellViews { get { return _activeCellViews; } }

        private float ScrollSize
        {
            get
            {
                float size = 0;
                foreach (var s in _cellViewSizes) size += s;
                return size;
            }
        }

        public void Setup()
        {
        }

        public void ReloadData(float scrollPositionFactor = 0)
        {
            foreach (var cellView in _activeCellViews)
            {
                cellView.active = false;
                cellView.gameObject.SetActive(false);
                _recycledCellViews.Add(cellView);
            }
            _activeCellViews.Clear();
            _cellViewSizes.Clear();
            if (Delegate == null) return;

            int count = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < count; i++)
            {
                _cellViewSizes.Add(Delegate.GetCellViewSize(this, i));
            }
            for (int i = 0; i < count; i++)
            {
                var cellView = Delegate.GetCellView(this, i, i);
                cellView.dataIndex = i;
                cellView.cellIndex = i;
                cellView.active = true;
                _activeCellViews.Add(cellView);
            }
            ScrollPosition = scrollPositionFactor * ScrollSize;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            var recycled = _recycledCellViews.Find(c => c.cellIdentifier == cellPrefab.cellIdentifier);
            if (recycled != null)
            {
                _recycledCellViews.Remove(recycled);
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
