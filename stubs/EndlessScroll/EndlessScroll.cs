// Stand-in for Mopsicus.InfiniteScroll.EndlessScroll (the list over a ScrollRect): InitData/ApplyDataTo lay out one item per index under the ScrollRect's content,
// cloned from the item template (the Prefab field, else the content's first child, which is kept inactive as the template), and fill each through OnFill.
// OnPull fires when the ScrollRect is scrolled to its top or bottom edge.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mopsicus.InfiniteScroll
{
    public class EndlessScroll : MonoBehaviour
    {
        public enum Direction { Top = 0, Bottom = 1, Left = 2, Right = 3 }

        public Action<int, GameObject> OnFill = delegate { };
        public Func<int, int> OnHeight;
        public Action<Direction> OnPull = delegate { };

        public GameObject Prefab;
        public int TopPadding = 10;
        public int BottomPadding = 10;
        public int ItemSpacing = 2;

        ScrollRect _scroll;
        RectTransform _content;
        GameObject _template;
        readonly List<GameObject> _views = new List<GameObject>();
        int _count;
        UnityEngine.Events.UnityAction<Vector2> _onScroll;

        void Awake()
        {
            Init();
        }

        void Init()
        {
            if (_onScroll != null)
                return;
            _scroll = GetComponent<ScrollRect>();
            _content = _scroll.content;
            _onScroll = OnScrollChange;
            _scroll.onValueChanged.AddListener(_onScroll);
        }

        void OnScrollChange(Vector2 position)
        {
            if (_count == 0)
                return;
            if (position.y >= 1f)
                OnPull?.Invoke(Direction.Top);
            else if (position.y <= 0f)
                OnPull?.Invoke(Direction.Bottom);
        }

        GameObject Template()
        {
            if (Prefab != null)
                return Prefab;
            if (_template == null)
            {
                if (_content.childCount > 0)
                {
                    _template = _content.GetChild(0).gameObject;
                }
                else
                {
                    _template = new GameObject("item");
                    _template.transform.SetParent(_content, false);
                }
                _template.SetActive(false);
            }
            return _template;
        }

        public void InitData(int count)
        {
            Init();
            Layout(count);
        }

        // count: items now in the list, newCount: how many were added, direction: where they were added (Top shifts every index)
        public void ApplyDataTo(int count, int newCount, Direction direction)
        {
            // newCount and direction are ignored here, and the whole list is laid out again. The
            // library uses them to shift rows when items are added.
            Init();
            Layout(count);
        }

        /// <summary>
        /// Every item gets its own view, created at once, whereas the library reuses a few views
        /// for the visible rows.
        /// </summary>
        void Layout(int count)
        {
            _count = count < 0 ? 0 : count;
            var template = Template();
            _views.RemoveAll(v => v == null);
            while (_views.Count < _count)
            {
                var item = Instantiate(template, _content);
                item.name = template.name + "_" + _views.Count;
                _views.Add(item);
            }
            while (_views.Count > _count)
            {
                DestroyImmediate(_views[_views.Count - 1]);
                _views.RemoveAt(_views.Count - 1);
            }
            float y = TopPadding;
            for (int i = 0; i < _count; i++)
            {
                var item = _views[i];
                item.SetActive(true);
                item.transform.SetAsLastSibling();
                int height = OnHeight != null ? OnHeight(i) : 100;
                var rect = item.transform as RectTransform;
                if (rect != null)
                {
                    rect.sizeDelta = new Vector2(rect.sizeDelta.x, height);
                    rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -y);
                }
                y += height + ItemSpacing;
                OnFill?.Invoke(i, item);
            }
            _content.sizeDelta = new Vector2(_content.sizeDelta.x, y - ItemSpacing + BottomPadding);
        }
    }
}
