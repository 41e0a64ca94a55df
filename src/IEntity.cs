namespace iTimeBusinessLayer
{
    /// <summary>
    /// Interface: entity wrapping a data transfer object
    /// </summary>
    public interface IEntity<T>
    {
        /// <summary>
        /// The wrapped record; business classes read and write fields through it.
        /// </summary>
        T data { get; set; }
    }
}
