/*
 * Declares a setup hook that is handed an IRegisterComponent to register type mappings.
 */
namespace Resolver
{
    public interface IComponent
    {
        void SetUp(IRegisterComponent registerComponent);
    }
}
