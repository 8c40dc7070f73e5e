using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    public partial class BillReFreeRepository : IRepository<BillReFree>
    {
    }
}
