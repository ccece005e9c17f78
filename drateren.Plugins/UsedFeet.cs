/*
 * Names a foot choice with fixed integer values: Left 0, Right 1, All 2.
 */
namespace drateren.Plugins
{
    public enum UsedFeet : int { Left = 0, Right = 1, All = 2 }
}
