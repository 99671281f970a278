namespace TelsaVio;

public class RegIntConv
{
    /// <summary>
    /// The private constructor prevents instances.
    /// </summary>
    private RegIntConv() {}
}
