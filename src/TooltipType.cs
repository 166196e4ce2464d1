/// <summary>
/// Tooltip kinds; a typed ShowTip line names one as its last word.
/// </summary>
public enum TooltipType
{
    NoButton,
    Gift4FstNoCoin,
    Button_toShop,
    Button_transStage,
    AlphaVersion,
    TeachBossReward,
    BuySucess,
    BuyFail,
    ToShopOrWatchAD
}
