/*
 * Holds one task-table row: requirement kind, target count, points, description and reward
 * strings.
 */
using PlanTable;
using System;
using System.Collections.Generic;

[Serializable]
public class Task : ConfigBase
{
    public int TaskType;
    public int Point;
    public int Sign;
    public int TaskRequire;
    public long RequireCount;
    public string TaskDes;
    public List<string> RewardItem;
    public string Icon;
}
