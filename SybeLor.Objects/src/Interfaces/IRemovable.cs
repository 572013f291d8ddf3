/*
 * Marks an object that can be told to remove itself with one parameterless call.
 */
namespace SybeLor.Objects.Interfaces
{
    public interface IRemovable
    {
        void Remove();
    }
}
