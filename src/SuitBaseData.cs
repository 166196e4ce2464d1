/// <summary>
/// A suit is only its id, which indexes CollectionSuitManager's labels.
/// </summary>
public class SuitBaseData
{
    public class SuitUnit
    {
        public int id;
    }
}
