/*
 * Declares mapping TFrom to TTo; the constraint requires TTo to be assignable to TFrom.
 */
namespace Resolver
{
    public interface IRegisterComponent
    {
        void RegisterType<TFrom, TTo>() where TTo : TFrom;
    }
}
