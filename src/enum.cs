/*
 * Declares an empty internal class named @enum with no members.
 */
namespace iTimeBusinessLayer
{
    class @enum
    {
    }
}
