/// <summary>
/// Attribute whose constructor accepts a Type and discards it, keeping no state.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}
