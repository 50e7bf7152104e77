/*
 * Source of a key stream that yields one byte per call.
 */
namespace Lab2
{
    public interface IKeyCreater
    {
        byte GetNextByteKey();
    }
}
