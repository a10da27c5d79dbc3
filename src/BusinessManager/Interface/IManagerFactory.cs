/*
 * Exposes nine manager interfaces as get-only properties, so callers reach each manager through
 * one object and cannot replace it through this interface.
 */
namespace BusinessManager.Interface
{
    public interface IManagerFactory
    {
        IRoleManager RoleManager { get;}
        IUserManager UserManager { get;}
        IMenuManager MenuManager { get; }
        IUserTypeManager UserTypeManager { get;}
        ICountryManager CountryManager { get; }       
        IZoneManager ZoneManager { get; }
        ICityManager CityManager { get; }
        IPinManager PinManager { get; }
        IStateManager StateManager { get; }
        }
}
