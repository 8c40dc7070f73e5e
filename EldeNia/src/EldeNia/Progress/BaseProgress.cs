/*
 * Base for background tasks that report status text in Msg and success in Result: subclasses
 * implement Start, call UpdateMsg to set Msg and raise UpdateMsgEvent, and call Finished to raise
 * FinishedEvent and then call ReWxProcess(false) on the context from GetWxContext.
 */
using System;
using Quavenor.Common;

namespace EldeNia.Progress
{
    public abstract class BaseProgress
    {
        public string Msg;
        public bool Result;

        public event EventHandler UpdateMsgEvent;
        public event EventHandler FinishedEvent;

        protected BaseProgress()
        {
        }

        public abstract void Start();

        protected void UpdateMsg(string msg)
        {
            try
            {
                this.Msg = msg;
                if (UpdateMsgEvent != null)
                {
                    // Handlers receive a new object as sender rather than this progress, so they
                    // must keep their own reference to read Msg; any exception they throw is
                    // logged and swallowed here.
                    UpdateMsgEvent(new object(), new EventArgs());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("通知更新进度文字错误！" + ex);
            }
        }

        protected void Finished()
        {
            try
            {
                if (FinishedEvent != null)
                {
                    FinishedEvent(new object(), new EventArgs());
                }
                var wxContext = EldeNia.UIL.Custom.WxSettingHelper.GetWxContext();
                wxContext.ReWxProcess(false);
            }
            catch (Exception ex)
            {
                LogHelper.Error("通知处理完成错误！" + ex);
            }
        }
    }
}
