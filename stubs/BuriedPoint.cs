// Stand-in for the analytics service: logs the events.
using UnityEngine;

public class BuriedPoint
{
    public static void CollectDailyMissonClickPoint()
    {
        Debug.Log("analytics: daily mission opened");
    }

    public static void CollectDailyMissonPoint(int id)
    {
        Debug.Log("analytics: daily mission " + id + " done");
    }
}
