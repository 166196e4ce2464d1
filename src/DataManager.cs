/// <summary>
/// The player's data. A new player starts with 100 coins, no gems and every hero at level 1.
/// </summary>
public class DataManager
{
    public int coins = 100;
    public int gems = 0;
    public int[] level = { 1, 1, 1 };           //one per hero
    public string foundation;                   //"0" for the purchase, then one per fund row

    public int pinglunFinished = 0;
    public int pinglunRefused = 0;
    public int dailyPinglunFinished = 0;

    public string dailyMissionIDs = string.Empty;
    public string dailyMissionNeedNum = string.Empty;
    public int dailyMissionCurrIdx = 0;

    //daily counters that the missions read
    public int dailyGetCoins = 0;
    public int dailyLabaNum = 0;
    public int dailyGetGems = 0;
    public int dailyLevelUp = 0;
    public int dailyGetEggs = 0;
    public int dailyKillMonsterNum = 0;
    public int dailyGetBaoXiangNum = 0;
    public int dailyGetComboNum = 0;
    public int dailyOpenBaoXiangNum = 0;

    public int dailyADRewardNum_shop = 0;

    // The fund table must be loaded first.
    public DataManager()
    {
        // With 4 fund rows the string is "00000": index 0 is the purchase, 1 to 4 the rows.
        foundation = new string('0', Tabletbl_fundation.Instance().AllData().Count + 1);
    }

    public void UpdateCoinNum(int num)
    {
        coins += num;
        // Spending passes a negative num; only gains count toward the daily total.
        if (num > 0)
        {
            dailyGetCoins += num;
        }
    }

    public void UpdateGemsNum(int num)
    {
        gems += num;
        if (num > 0)
        {
            dailyGetGems += num;
        }
    }

    public void UpdataDailyADRewardNum_shop(int num)
    {
        dailyADRewardNum_shop += num;
    }

    /// <summary>
    /// Only the mission counters reset; dailyADRewardNum_shop and dailyPinglunFinished are left as
    /// they are.
    /// </summary>
    public void ClearDailyData_mission()
    {
        dailyGetCoins = 0;
        dailyLabaNum = 0;
        dailyGetGems = 0;
        dailyLevelUp = 0;
        dailyGetEggs = 0;
        dailyKillMonsterNum = 0;
        dailyGetBaoXiangNum = 0;
        dailyGetComboNum = 0;
        dailyOpenBaoXiangNum = 0;
    }
}
