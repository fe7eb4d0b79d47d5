/*
 * Fills an endless scroll with ranking rows: an empty list clears the scroll content's children,
 * otherwise values are divided by div in place and the scroll is told how to fill, size and extend
 * its rows.
 */
using LogicSer;
using Mopsicus.InfiniteScroll;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankContent : MonoBehaviour
{
    EndlessScroll scroll;
    ScrollRect rect;
    public void ShowRankList(List<RankBean> beans, string fix = "", int div = 1)
    {
        if (scroll == null)
        {
            scroll = GetComponent<EndlessScroll>();
        }
        int displayCount = beans.Count;
        if (displayCount <= 0)
        {
            if (rect == null)
                rect = GetComponent<ScrollRect>();
            rect.content.CloseAllChild();
            return;
        }
        // A div of 0 or 1 means no scaling. The division changes the caller's beans, so showing
        // the same list twice divides it twice.
        if (div != 1 && div != 0)
        {
            beans.Each(e =>
            {
                e.Val /= div;
                return true;
            });
        }
        int max = beans.Count;
        scroll.OnFill = (offset, node) =>
        {
            // Row indices wrap around: with 3 beans, row 4 shows beans[1].
            offset = offset % max;
            var cell = beans[offset];
            node.GetComponent<RankSlot>().Show(cell, offset, fix);
        };
        scroll.OnHeight = (_) => { return 55; };

        scroll.OnPull = (d) =>
        {
            // Each pull adds one row to the count and applies it to the scroll.
            displayCount++;
            scroll.ApplyDataTo(displayCount, 1, d);
        };
        scroll.InitData(displayCount);
    }
}
