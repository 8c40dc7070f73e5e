/*
 * Declares a public repository class that has no members.
 */
using System.Data.SQLite;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Common;

namespace Quavenor.Services.DAL.Repository
{
    public class BillReDishMaterialRepository
    {

    }
}
