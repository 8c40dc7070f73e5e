/*
 * Reads and writes transfer print records, passing most calls straight to a TransferPrintRecordDao
 * created with the repository. GetList filters on the Sync column. UpdateSync sets that flag for a
 * set of ids inside one database transaction, so either the whole batch is marked or none of it
 * is. The other methods hand their argument to the DAO and return its result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    public partial class TransferPrintRecordRepository : IRepository<TransferPrintRecord>
    {
         private TransferPrintRecordDao transferPrintRecordDao;
         public TransferPrintRecordRepository()
         {
             this.transferPrintRecordDao = new TransferPrintRecordDao();
         }

         /// <summary>
         /// Builds a one-entry filter (Sync equal to the given flag) and lets the DAO apply it
         /// together with the row limit. Any failure is rethrown wrapped in a message, with the
         /// original kept as the inner exception.
         /// </summary>
         public IList<TransferPrintRecord> GetList(bool sync, int limit)
         {
             try
             {
                 Dictionary<string, KeyValuePair<EnumDBCompare, object>> dc = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                 dc.Add("Sync", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, sync));
                 IList<TransferPrintRecord> list = transferPrintRecordDao.GetList(dc,limit);
                 return list;
             }
             catch (Exception ex)
             {
                 throw new Exception("获取交接班记录失败", ex);
             }
         }

         /// <summary>
         /// 更新sync
         /// </summary>
         /// <param name="idList"></param>
         /// <param name="sync"></param>
         /// <returns></returns>
         public bool UpdateSync(IEnumerable<int> idList, bool sync)
         {
             try
             {
                 // Every Update call uses conn.Command, so all rows join the transaction begun
                 // below. If one id fails, the ids already updated are rolled back too. The error
                 // then comes out wrapped twice: once with its own message and once with the outer
                 // message.
                 using (DatabaseHelper conn = new DatabaseHelper())
                 {
                     try
                     {
                         Dictionary<string, object> updateV = new Dictionary<string, object>{ 
                            {"Sync",sync}
                        };
                         conn.BeginTransaction();
                         foreach (var item in idList)
                         {
                            transferPrintRecordDao.Update(conn.Command, item, updateV);
                         }
                         conn.CommitTransaction();
                     }
                     catch (Exception ex)
                     {
                         conn.RollbackTransaction();
                         throw new Exception(ex.Message, ex);
                     }
                 }
                 // True is returned only after a commit, because failures always throw instead of
                 // returning false. An empty idList commits an empty transaction and still returns
                 // true.
                 return true;
             }
             catch(Exception ex)
             {
                 throw new Exception("更新交接班记录上传标记失败", ex);
             }
         } 

         public TransferPrintRecord Get(int id)
         {
             return transferPrintRecordDao.Get(id);
         }

         public IList<TransferPrintRecord> GetAll()
         {
             return transferPrintRecordDao.GetAll();
         }

         public bool Update(TransferPrintRecord t)
         {
             return transferPrintRecordDao.Update(t);
         }

         public bool Delete(TransferPrintRecord t)
         {
             return transferPrintRecordDao.Delete(t);
         }

         public bool Delete(int id)
         {
             return transferPrintRecordDao.Delete(id);
         }

         public TransferPrintRecord Insert(TransferPrintRecord t)
         {
             return transferPrintRecordDao.Insert(t);
         }

         public void Insert(List<TransferPrintRecord> list)
         {
             transferPrintRecordDao.Insert(list);
         }

    }
}
