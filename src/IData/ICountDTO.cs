/*
 * Wraps a single int count.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICountDTO
    {
        int Count { get; set; }
    }
}
