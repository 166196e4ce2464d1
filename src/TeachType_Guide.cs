/// <summary>
/// Each value indexes TeachManager's guides array; the scene has one guide.
/// </summary>
public enum TeachType_Guide
{
    Suit_getSkill
}
