/*
 * Declares one part of a partial class whose private constructor blocks outside instantiation.
 */
namespace TelsaVio;

public partial class RegIntConv
{
    private RegIntConv() {}
}
