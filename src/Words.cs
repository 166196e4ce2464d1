/*
 * Holds the game's fixed display strings. Several embed NGUI color tags such as [FF0000]...[-],
 * and several are built by concatenating coinName.
 */
using UnityEngine;

using System.Xml.Serialization;

public class Words
{
	/// <summary>
	/// Static initializers run in textual order, so coinName must stay above every field that
	/// concatenates it, or those fields would be built with an empty name.
	/// </summary>
	static public string coinName = "金币";
	
	static public string[] stageDes ={
		"探险家小番番出海来到了神秘的[FF0000]热带雨林[-]，这里会有什么神秘的宝物呢？", 
		"这里是小洋葱的家乡——[FF0000]甜品镇[-]，在这里可以获得[FFFF00]5倍奖励[-]哦！", 
		"欢迎来到南瓜爷爷的[FF0000]富豪拉霸城堡！[-]"};

    /// <summary>
    /// Entry 0 is empty and entry 1 holds the 500-coin text.
    /// </summary>
    static public string[] stageLockInfo = { string.Empty, "需要"+coinName+"数量达到[FF0000]500[-]才能解锁！" };
    static public string[] stageCondition = { string.Empty, "需要" + coinName + "数量达到[FF0000]500[-]才能进入！" };
	
	public static string NotEnoughPower = "合成套装后才能开启技能哦！";
    /// <summary>
    /// Tooltip.ShowShop compares the shown label text with NotEnoughGem and NotEnoughCoin to choose
    /// a shop, so these values must match the text passed to ShowTip exactly.
    /// </summary>
    public static string NotEnoughGem = "钻石不足,点击“获取”购买钻石！";
    public static string NotEnoughCoin = coinName+"不足,点击“获取”购买"+coinName+"！";

    public static string NotEnoughSuit = "集齐9件套装部件才可以合成哟！";
    public static string FinishDailyMission = "今日任务已完成";

	public static string gotostage2 = "集齐500"+coinName+"啦！现在就去[FF0000]甜品镇[-]获取更多奖励吧！[FF0000](5倍奖励）[-]";
	public static string Gift4FstNoCoinInStage1 = coinName+"用完了？别担心！小番番帮您集齐了[FF0000]7颗宝石[-]！可以获得丰厚的[FF0000]宝藏大奖[-]噢！";
	public static string Gift4FstNoCoinInStage2 = "没有"+coinName+"了吗？没关系！小洋葱给您送来了[FF0000]300[-]"+coinName+"噢！";
	
	public static string AlphaVersinInfo = "当前游戏为内部测试版本，您无法继续游戏。请期待正式上线版！";

    public static string TeachBossRewardInfo = "恭喜您首次击败了部落熊首领（教学）!赠送您"+"500"+coinName+"！";
    public static string BuySucess = "恭喜您购买成功！";
    public static string Buyfail = "购买失败，请重新尝试";

    public static string DaySigned = "今日签到已完成！";
    public static string AlreadyReward = "已领取！";
    public static string TotalDayUnFinished = "目标未达成！";

    public static string contentCopied = "已复制到剪切板！";
    public static string activityServClosed = "活动暂未开启！";
    /// <summary>
    /// These two are const, so their values are compiled into each place that uses them.
    /// </summary>
    public const string BuyKeyCnt = "今日购买次数还剩：";
    public const string maxBuyKeyLimit = "今日购买次数已用完！";
    public static string ContentInputNotice = "请输入兑换码！";
    public static string ContentLenNoEnough ="内容长度不足！";
    public static string GiftCodeSuccess = "领取成功！";
    public static string GiftCodeNoExist = "礼包码不存在！";
    public static string GiftCodeInValid = "礼包码已经被使用或者已经过期！";
    public static string GiftCodeUsed = "已经领取过该礼包！";
    public static string GiftCodeOverdue = "礼包码已经过期！";
    public const string RestoreSuccess = "恢复成功!";
    public const string RestoreFailed = "恢复失败";

    public static string[] pushMessages = { "钱袋里的金币已经溢出来了，快去看看吧",
                                            "小番番正在无所事事中，快率领他去战斗吧",
                                            "主人，你好久没来，怪物们居然在转盘上开起了趴体"};
}
