// The save files keep these names.
public enum MonsterType
{
    Bear,
    Snake,
    Bat
}
