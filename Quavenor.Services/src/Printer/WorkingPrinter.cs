using System;
using System.Collections.Generic;
using System.Threading;
using Quavenor.Common;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// A printer with its own worker thread: AddTask hands jobs in from any thread, the worker
    /// moves them into tasks and calls Print while tasks has any, so tasks is only touched by the
    /// worker.
    /// </summary>
    public abstract class WorkingPrinter
    {
        protected List<PrinterReadTask> tasks = new List<PrinterReadTask>();

        protected int index = 0;

        protected string printerName;

        private List<PrinterReadTask> newTasks = new List<PrinterReadTask>();

        public WorkingPrinter(string printerName)
        {
            this.printerName = printerName;
        }

        public void AddTask(PrinterReadTask task)
        {
            lock (newTasks)
            {
                newTasks.Add(task);
            }
        }

        /// <summary>
        /// 启动打印机工作线程
        /// </summary>
        public void ScanList()
        {
            Thread th = new Thread(Scan);
            th.IsBackground = true;
            th.Start();
        }

        private void Scan()
        {
            while (true)
            {
                lock (newTasks)
                {
                    tasks.AddRange(newTasks);
                    newTasks.Clear();
                }
                if (tasks.Count == 0)
                {
                    Thread.Sleep(500);
                    continue;
                }
                try
                {
                    Print();
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("【{0}】打印失败。", printerName) + ex.ToString());
                    Thread.Sleep(500);
                }
            }
        }

        public abstract void Print();
    }
}
