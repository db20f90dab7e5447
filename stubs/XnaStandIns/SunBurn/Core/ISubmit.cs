// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core ISubmit<T> (a manager that takes items into the scene).
namespace SynapseGaming.LightingSystem.Core
{
    public interface ISubmit<T>
    {
        void Submit(T item);
    }
}
