/*
 * Names four integer-backed values, numbered implicitly from zero in declaration order.
 */
namespace UnityEngine
{
    /// <summary>
    /// WIN is 0 and POINTS is 3, so reordering members changes their numbers.
    /// </summary>
    public enum GROUP_TABLE { WIN, LOST, TIED, POINTS }
}
