/*
 * Wraps SessionIdDao to read, insert and update SessionId records. It also marks a session
 * finished by loading it, changing two fields and writing it back. InsertOrUpdate decides between
 * insert and update by looking up the record's Id first.
 */
using Quavenor.Contracts.Entry;
namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// session 仓储
    /// </summary>
    public partial class SessionIdRepository
    {
        private Dao.SessionIdDao sessionIdDao;

        public SessionIdRepository()
        {
            sessionIdDao = new Dao.SessionIdDao();
        }

        /// <summary>
        /// 关闭SessionID
        /// </summary>
        /// <param name="id">要关闭的SessionID</param>
        /// <param name="result">关闭结果</param>
        public int FinishSessionID(int id, int result)
        {
            // The session is loaded first so that the update writes back the stored record with
            // only IsFinished and Result changed.
            SessionId session = sessionIdDao.Get(id);

            if (session == null)
            {
                // A missing session gives -1. Otherwise the method returns the result argument
                // unchanged, and the bool from the update is not checked.
                return -1;
            }

            session.IsFinished = true;
            session.Result = result;

            sessionIdDao.Update(session);

            return result;
        }

        /// <summary>
        /// 通过id获取实体
        /// </summary>
        /// <param name="id">实体id</param>
        public SessionId Get(int id)
        {
            return sessionIdDao.Get(id);
        }

        /// <summary>
        /// 插入和更新
        /// </summary>
        public SessionId InsertOrUpdate(SessionId o)
        {
            // This takes two database calls. A record with an Id not found is inserted, and the
            // DAO's returned object is passed back. A record that exists is updated, and the same
            // object passed in is returned, with the update's bool discarded.
            if (Get(o.Id) == null)
            {
                return sessionIdDao.Insert(o);
            }
            else
            {
                Update(o);
                return o;
            }
        }

        /// <summary>
        /// 插入实体
        /// </summary>
        public SessionId Insert(SessionId o)
        {
            SessionId result = sessionIdDao.Insert(o);
            return result;
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        public bool Update(SessionId o)
        {
            return sessionIdDao.Update(o);
        }
    }
}
