/*
 * Registers the business manager implementations with a registration object that the caller
 * supplies. The class is exported to MEF under the IComponent contract, so a composition container
 * that imports IComponent parts can find it and then call SetUp. SetUp makes one RegisterType call
 * per pair, mapping each interface in BusinessManager.Interface to the class of the same stem in
 * BusinessManager.Entities, and each interface appears only once. No state is kept between calls,
 * and nothing in the shown code makes one registration depend on another.
 */
using Resolver;
using System.ComponentModel.Composition;

namespace BusinessManager
{
    /// <summary>
    /// The Export attribute puts this class into a MEF catalog under IComponent; without it, an
    /// import of that contract would not see this class.
    /// </summary>
    [Export(typeof(IComponent))]
    public class DependencyResolver : IComponent
    {
        #region IComponent Members

        /// <summary>
        /// The registration object is used without a null check, so a null argument throws
        /// NullReferenceException on the first RegisterType call and nothing is registered.
        /// </summary>
        public void SetUp(IRegisterComponent registerComponent)
        {
            // Each generic call pairs an interface (first type argument) with the class registered
            // for it; a new manager needs its own line here, or this component will not register
            // it.
            registerComponent.RegisterType<Interface.IUserManager, Entities.UserManager>();
            registerComponent.RegisterType<Interface.IMenuManager, Entities.MenuManager>();
            registerComponent.RegisterType<Interface.IRoleManager, Entities.RoleManager>();
            registerComponent.RegisterType<Interface.IUserTypeManager, Entities.UserTypeManager>();

            registerComponent.RegisterType<Interface.ICountryManager, Entities.CountryManager>();
            registerComponent.RegisterType<Interface.IZoneManager, Entities.ZoneManager>();
            registerComponent.RegisterType<Interface.IStateManager, Entities.StateManager>();
            registerComponent.RegisterType<Interface.ICityManager, Entities.CityManager>();
            registerComponent.RegisterType<Interface.IPinManager, Entities.PinManager>();
            registerComponent.RegisterType<Interface.IDistrictManager, Entities.DistrictManager>();
            registerComponent.RegisterType<Interface.ITerritoryManager, Entities.TerritoryManager>();

            registerComponent.RegisterType<Interface.IDepartmentManager, Entities.DepartmentManager>();
            registerComponent.RegisterType<Interface.IDesignationManager, Entities.DesignationManager>();

            registerComponent.RegisterType<Interface.IDealerManager, Entities.DealerManager>();
            registerComponent.RegisterType<Interface.IEmployeeManager, Entities.EmployeeManager>();
            registerComponent.RegisterType<Interface.IProspectManager, Entities.ProspectManager>();

            registerComponent.RegisterType<Interface.IProductCategoryManager, Entities.ProductCategoryManager>();
            registerComponent.RegisterType<Interface.IProductDivisionManager, Entities.ProductDivisionManager>();
            registerComponent.RegisterType<Interface.ISegmentManager, Entities.SegmentManager>();

            registerComponent.RegisterType<Interface.IUserAreaManager, Entities.UserAreaManager>();
            registerComponent.RegisterType<Interface.IPartyGroupManager, Entities.PartyGroupManager>();
            registerComponent.RegisterType<Interface.IItemGroupManager, Entities.ItemGroupManager>();

            registerComponent.RegisterType<Interface.ISalesOrderManager, Entities.SalesOrderManager>();

            registerComponent.RegisterType<Interface.ISchemeApplicatorManager, Entities.SchemeApplicatorManager>();

            registerComponent.RegisterType<Interface.ICaseTypeManager, Entities.CaseTypeManager>();
            // ClaimManager, like CaseTypeManager and AccountManager, has only a parameterless
            // constructor that creates its own data-access objects, so these registrations need no
            // data-access types registered with them.
            registerComponent.RegisterType<Interface.IClaimManager, Entities.ClaimManager>();
            registerComponent.RegisterType<Interface.IPlantManager, Entities.PlantManager>();

            ////DSR
            registerComponent.RegisterType<Interface.IDSR_DTLManager, Entities.DSR_DTLManager>();
            registerComponent.RegisterType<Interface.IDSR_HDRManager, Entities.DSR_HDRManager>();
            registerComponent.RegisterType<Interface.IDaytypeManager, Entities.DaytypeManager>();

            registerComponent.RegisterType<Interface.IItemManager, Entities.ItemManager>();
            ////REPORTS
            registerComponent.RegisterType<Interface.IReportManager, Entities.ReportManager>();

            registerComponent.RegisterType<Interface.IInvoiceManager, Entities.InvoiceManager>();

            registerComponent.RegisterType<Interface.ICollectionManager, Entities.CollectionManager>();


            registerComponent.RegisterType<Interface.ITravelModeManager, Entities.TravelModeManager>();
            registerComponent.RegisterType<Interface.IAccountManager, Entities.AccountManager>();
            registerComponent.RegisterType<Interface.ITravelNormsManager, Entities.TravelNormsManager>();
            registerComponent.RegisterType<Interface.ITravelExpenseManager, Entities.TravelExpenseManager>();

            ////FieldForce
            registerComponent.RegisterType<Interface.IFieldRoleHierManager, Entities.FieldRoleHierManager>();

            registerComponent.RegisterType<Interface.IDashboardManager, Entities.DashboardManager>();

            registerComponent.RegisterType<Interface.IPartOfSalaryManager, Entities.PartOfSalaryManager>();

            registerComponent.RegisterType<Interface.ISaleReportManager, Entities.SaleReportManager>();

            registerComponent.RegisterType<Interface.IMailManager, Entities.MailManager>();
        }
        #endregion
    }
}
