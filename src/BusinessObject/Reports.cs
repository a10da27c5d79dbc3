namespace BusinessObject
{
    public class ReportMaster
    {
    }

    public class DashboardMaster
    {
    }

    public class AccountOutstandingMaster
    {
    }

    public class AccountStatementMaster
    {
    }
}
