namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// BaseKeyWrite for records whose key is made of several columns (FatigueInfoDTO); it saves,
    /// updates and deletes by the full key, as BaseKeyWrite does.
    /// </summary>
    public abstract class BaseKeyFull<T> : BaseKeyWrite<T>
    {
    }
}
