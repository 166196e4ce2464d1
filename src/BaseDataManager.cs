/// <summary>
/// Loads the daily mission and item tables from StreamingAssets when constructed.
/// </summary>
public class BaseDataManager
{
    public DailyMissionBaseData _dailyMissionBaseData = new DailyMissionBaseData("tbl_dailymission.txt");
    public ItemBaseData _itemBaseData = new ItemBaseData("tbl_item.txt");
}
