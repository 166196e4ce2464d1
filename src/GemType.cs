// The save files keep these names.
public enum GemType
{
    Red,
    Blue,
    Green
}
