// Stand-in for the ad network: shows no ad, logs the request and calls back as for an ad watched to the end.
using System;
using UnityEngine;

public class ADManager
{
    public enum ADType { FromNoCoin }

    public static readonly ADManager Instance = new ADManager();

    public void advertisement(ADType type, Action onFinished)
    {
        Debug.Log("ad requested: " + type + " (none shown)");
        onFinished();
    }
}
