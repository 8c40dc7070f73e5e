/*
 * Keeps a process-wide, lock-guarded list of print tasks and drains it on background threads.
 * Producers call Push. Worker starts a thread running Work, which loops forever: it takes the
 * oldest task with Pop and sleeps while the list is empty. For each key of the task's PrintString
 * it saves a PrinterQueue row in the waiting state. It then batch-saves one PrinterLog per saved
 * row, linked by the row's Id and carrying bill details when present.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using System.Threading;
using Quavenor.Common;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// 打印任务
    /// </summary>
    public class PrintWrite
    {
        /// <summary>
        /// Guards both tasks and lastIndex; Push and Pop both take it, so producers and any number
        /// of worker threads never see a half-updated list.
        /// </summary>
        private static readonly object lockPrintWrite = new object();
        /// <summary>
        /// Index of the newest queued task, -1 when empty; only Pop's error message reads it.
        /// </summary>
        private static int lastIndex = 0;
        private static List<PrintTask> tasks = new List<PrintTask>();

        /// <summary>
        /// 将打印任务加入队列
        /// </summary>
        /// <param name="task"></param>
        public static void Push( PrintTask task)
        {
            lock(lockPrintWrite)
            {
                try
                {
                    tasks.Add(task);
                    // lastIndex always points at the newest task; Pop returns tasks first in,
                    // first out.
                    SetLastIndex();
                }
                catch (Exception ex)
                {
                    // The failure is logged and swallowed, so the caller gets no signal that the
                    // task may not be queued.
                    Log.Error("临时存储打印任务失败。"+ex.ToString());
                }
            }
        }
        /// <summary>
        /// 从打印队列取出打印任务
        /// </summary>
        public static PrintTask Pop()
        {
            lock (lockPrintWrite)
            {
                PrintTask res = null;
                try
                {
                    // An empty list makes Pop return null, which Work treats as the signal to
                    // sleep.
                    if (tasks.Count > 0)
                    {
                        // Taking the first item keeps jobs in the order they were pushed.
                        res = tasks[0];
                        tasks.RemoveAt(0);
                        SetLastIndex();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(String.Format("取出打印任务失败。index：{0}。\r\n",lastIndex)+ex.ToString());
                }
                return res;
            }
        }
        /// <summary>
        /// 设置最新位置
        /// </summary>
        private static void SetLastIndex()
        {
            lastIndex = tasks.Count - 1;
        }
        /// <summary>
        /// 启动打印机工作线程
        /// </summary>
        public static void Worker()
        {
            try
            {
                // Each call starts another thread polling the same list; the lock in Pop keeps any
                // task from being taken twice. As a background thread, it does not keep the
                // process alive.
                Thread th = new Thread(Work);
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {

                Log.Error("打印机线程启动失败。"+ex.ToString());
            }
        }

        private static void Work()
        {
            while (true)
            {
                PrintTask task = Pop();
                if (task==null)
                {
                    // Idle poll interval: a newly pushed task can wait about 500 ms before pickup.
                    Thread.Sleep(500);
                    continue;
                }
                try
                {
                    var printeres = task.PrintString.Keys;
                    List<PrinterLog> plogs = new List<PrinterLog>();
                    foreach (var printer in printeres)//这里本来只保存一个物理打印机的日志，改成多个.
                    {
                        //保存打印队列（以便在UI上打印）
                        PrinterQueue queue = new PrinterQueue();
                        queue.PrinterTitle = printer;
                        queue.Text = task.PrintString[printer];
                        queue.State = (int)PrintStatus.等待打印;
                        queue.ComputerIp = String.Empty;//默认
                        // The returned row's Id links the log below. If this insert throws, the
                        // outer catch logs it, and the task's remaining printers and all its logs
                        // are skipped.
                        PrinterQueue q = DALContext.PrinterQueueRepository.Insert(queue);

                        //保存日志
                        try
                        {
                            PrinterLog pLog = new PrinterLog();
                            pLog.PrinterTitle = printer;
                            pLog.Text = queue.Text;
                            pLog.CreateTime = DateTime.Now;
                            pLog.State = (int)PrintStatus.等待打印;
                            pLog.PrinterQueueId = q.Id;
                            pLog.TicketType = task.TicketType;
                            pLog.ComputerIp = String.Empty;

                            // Bill is optional; without it the log has no bill, employee or table
                            // fields set.
                            if (task.Bill!=null)
                            {
                                pLog.BillId = task.Bill.Id;
                                pLog.EmployeeName = task.Bill.EmployeeTitle;
                                pLog.TableTitle = task.Bill.TableName;
                            }
                            plogs.Add(pLog);
                        }
                        catch (Exception)
                        {
                        }

                    }
                    try
                    {
                        // Logs are saved in one batch after every queue row is in. A failure here
                        // is dropped without logging, while the queue rows remain.
                        DALContext.PrinterLogRepository.Insert(plogs);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("保存打印任务失败."+ex.ToString());
                }
                finally
                {
                    // Short pause after every task, whether it succeeded or not, before polling
                    // again.
                    Thread.Sleep(200);
                }
            }
        }

        
    }
}
