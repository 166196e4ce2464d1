// The save files keep these names.
public enum EItemSpVaule
{
    Coin,
    Gem,
    Egg
}
