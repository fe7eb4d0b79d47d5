/*
 * Greedy grid stepping: FindPath takes up to five unit steps from start, each one to the
 * EightPointList neighbour that is not in closePoint and is nearest to end, and it stops on
 * reaching end. The result lists only the steps taken, not start.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public static class BattleAssist
    {
        public static List<Vector2> FindPath(List<Vector2> closePoint, Vector2 start, Vector2 end)
        {
            List<Vector2> pathList = new List<Vector2>();

            for (int i = 0; i < 5; i++)
            {
                // 999 means no free neighbour was found; that step then adds nothing and start
                // stays where it is. For example, (0,0) to (3,1) yields (1,1), (2,1), (3,1).
                var bestDistance = 999f;
                var bestPoint = Vector2.zero;
                foreach (var pos in EightPointList(start))
                {
                    if (!closePoint.Contains(pos))
                    {
                        var distance = Vector2.Distance(end, pos);

                        if (distance < bestDistance)
                        {
                            bestPoint = pos;
                            bestDistance = distance;
                        }
                    }
                }

                if (bestDistance != 999f)
                {
                    pathList.Add(bestPoint);
                    start = bestPoint;
                    if (start == end)
                    {
                        break;
                    }
                }
            }

            return pathList;
        }

        /// <summary>
        /// The four orthogonal neighbours come first, then the four diagonals; because FindPath
        /// compares with a strict &lt;, earlier entries win distance ties.
        /// </summary>
        public static List<Vector2> EightPointList(Vector2 point)
        {
            List<Vector2> eightPoint = new List<Vector2>();

            eightPoint.Add(new Vector2(point.x - 1f, point.y));
            eightPoint.Add(new Vector2(point.x + 1f, point.y));
            eightPoint.Add(new Vector2(point.x, point.y - 1f));
            eightPoint.Add(new Vector2(point.x, point.y + 1f));
            eightPoint.Add(new Vector2(point.x - 1f, point.y + 1f));
            eightPoint.Add(new Vector2(point.x + 1f, point.y + 1f));
            eightPoint.Add(new Vector2(point.x - 1f, point.y - 1f));
            eightPoint.Add(new Vector2(point.x + 1f, point.y - 1f));
            return eightPoint;
        }
    }
}
