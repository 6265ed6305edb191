/// <summary>
/// 普通类的单例基类：第一次访问 Instance 时创建
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T instance;
    private static readonly object obj = new object();

    public static T Instance
    {
        get
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test keeps two threads from both constructing T.
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new T();
                }
            }
            return instance;
        }
    }
}
