/*
 * Generic data-access contract for entity type T, with records addressed by an integer id.
 * Filtered queries pass a dictionary whose entries pair a key with an EnumDBCompare operator and a
 * value. The DbCommand overloads take a command from the caller, so several writes can go through
 * one command.
 */
namespace Quavenor.Services.DAL
{
    using System.Collections.Generic;
    using System.Data.Common;

    public interface IBaseDao<T>
    {
        T Get(int id);

        IList<T> GetAll();

        /// <summary>
        /// Same filter as the overload below, plus a count argument.
        /// </summary>
        IList<T> GetList(Dictionary<string, KeyValuePair<EnumDBCompare, object>> filter, int count);

        IList<T> GetList(Dictionary<string, KeyValuePair<EnumDBCompare, object>> filter);

        bool Update(T t);

        bool Update(int id, Dictionary<string, object> dictParam);

        bool Delete(T t);

        bool Delete(int id);

        T Insert(T t);

        bool DeleteAll();

        void Insert(IList<T> list);

        int Insert(DbCommand command, T o);

        void Insert(DbCommand command, IList<T> list);

        int Update(DbCommand command, T o);

        void Update(DbCommand command, int id, Dictionary<string, object> dictParam);

        void Delete(DbCommand command, int id);

        void Delete(DbCommand command, T o);

        void DeleteAll(DbCommand command);
    }
}
