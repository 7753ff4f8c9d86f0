/// <summary>
/// Returns VALUE when ACT is true, otherwise DEFAULT.
/// </summary>
public static class ACTF
{
    public static int __ACTF(bool ACT, int VALUE, int DEFAULT)
    {
        return ACT ? VALUE : DEFAULT;
    }
}
