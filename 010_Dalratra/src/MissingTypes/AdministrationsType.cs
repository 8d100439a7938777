// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace Dalratra.Classes.Database
{
    public enum AdministrationsType
    {
        BillsManagment,
        BondsManagment,
        PointOfSaleManagment,
        UsersGroupsAdministration,
        RentBillManagment,
        NotePaperAdministration,
        ContractsAdministration,
        ManufactureModelsManagment,
    }
}
