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
