/*
 * A narrower contract than IBaseDao: it has no filtered queries and no DbCommand overloads.
 */
namespace Quavenor.Services.DAL
{
    using System.Collections.Generic;
    using System.Data.Common;

    public interface IRepository<T>
    {
        T Get(int id);
        IList<T> GetAll();
        bool Update(T t);
        bool Delete(T t);
        bool Delete(int id);
        T Insert(T t);
        void Insert(List<T> list);
    }
}
