/// <summary>
/// One T per type, made on the first call.
/// </summary>
public static class SingletonHolder<T> where T : class, new()
{
    private static T instance;

    public static T Instance()
    {
        if (instance == null)
        {
            instance = new T();
        }
        return instance;
    }
}
