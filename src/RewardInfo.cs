/// <summary>
/// type is an item id of ItemBaseData: 1 coins, 2 gems.
/// </summary>
public class RewardInfo
{
    public int type;
    public int count;
}
