using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System.Data.SQLite;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 小票菜品
    /// </summary>
    public class BillReDishRepository
    {

    }
}
