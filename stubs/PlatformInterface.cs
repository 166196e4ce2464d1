// Stand-in for the app store's platform interface: logs the request to open the store's rating page.
using UnityEngine;

public class PlatformInterface
{
    static readonly PlatformInterface instance = new PlatformInterface();

    public static PlatformInterface getInstance()
    {
        return instance;
    }

    public void kaipinglun()
    {
        Debug.Log("store rating page requested");
    }
}
