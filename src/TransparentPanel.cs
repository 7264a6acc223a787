/*
 * Declares an empty class with no members, fields or behavior.
 */
namespace WorkBench
{
    class TransparentPanel
    {
    }
}
