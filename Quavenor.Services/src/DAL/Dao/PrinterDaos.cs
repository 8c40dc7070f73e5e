namespace Quavenor.Services.DAL.Dao
{
    using Quavenor.Contracts.Entry;

    // The DAOs of the printer tables (beside Daos.cs, which joins the build later).
    public class PrinterLogDao : BaseDao<PrinterLog> { }
    public class PrinterQueueDao : BaseDao<PrinterQueue> { }
}
