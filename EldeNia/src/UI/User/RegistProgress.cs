/*
 * Registers this branch with a cloud service on a background thread, either by licence key or by
 * cloud account. Callers choose the mode with RegistType, supply credentials through the matching
 * Send overload, and then call Start. Start reports progress through UpdateMsg, sets Result and
 * calls Finished once, including after an exception. The account path fetches the group list, lets
 * the user pick a group and branch on the UI thread, stores that branch's RegistKey as the licence
 * key, and then runs the key registration.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows;
using System.ServiceModel;

using Quavenor.Common;
using Quavenor.Services;
using Quavenor.Contracts.ViewEntry;
using EldeNia.Progress;

namespace EldeNia.UIL.UI.User
{
    class RegistProgress : BaseProgress
    {
        public delegate void DelegateChoose(List<ViewGroup> groupList);

        internal enum EnumRegistType
        {
            /// <summary>
            /// 通过Key注册
            /// </summary>
            KeyRegist = 1,
            /// <summary>
            /// 通过帐户注册
            /// </summary>
            AcountRegist = 2
        }

        /// <summary>
        /// Defaults to key registration, so Start takes the key path unless RegistType is called
        /// first.
        /// </summary>
        private EnumRegistType registeType = EnumRegistType.KeyRegist;
        public void RegistType(EnumRegistType type)
        {
            this.registeType = type;
        }

        private string licensingKey;
        public void Send(string licensingKey)
        {
            this.licensingKey = licensingKey;
        }

        /// <summary>
        /// 云平台帐户名
        /// </summary>
        private string acountName;
        /// <summary>
        /// 云平台帐户密码
        /// </summary>
        public string acountPassword;
        public void Send(string acountName, string acountPassword)
        {
            this.acountName = acountName;
            this.acountPassword = acountPassword;
        }

        public override void Start()
        {
            // Start returns at once, and IsBackground lets the process exit without waiting for
            // this thread. UpdateMsgEvent and FinishedEvent handlers run on this worker thread.
            new Thread(() => 
            {
                try
                {
                    this.UpdateMsg("正在验证，请稍后。");
                    switch (registeType)
                    {
                        case EnumRegistType.KeyRegist:
                            KeyRegist();
                            break;
                        case EnumRegistType.AcountRegist:
                            AcountRegist();
                            break;
                    }
                    // KeyRegist and AcountRegist never call Finished themselves, so it runs once here.
                    this.Finished();
                }
                catch (EndpointNotFoundException ex)
                {
                    // An unreachable endpoint gets its own busy message, and every other exception
                    // falls through to the generic failure message below. Both paths log the
                    // error, set Result to false and still call Finished.
                    string msg = "服务器繁忙，请重试！";
                    LogHelper.Error("注册门店错误！" + ex);
                    UpdateMsg(msg);
                    this.Result = false;
                    this.Finished();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("注册门店错误！" + ex);
                    this.UpdateMsg("注册失败，请重试！");
                    this.Result = false;
                    this.Finished();
                }
            }) { IsBackground = true }.Start();
        }

        private void KeyRegist()
        {
            if (string.IsNullOrWhiteSpace(this.licensingKey))
            {
                this.UpdateMsg("请输入密钥!");
                this.Result = false;
                return;
            }

            PosService posService = new PosService();

            var result = posService.Cloud_RegisterBranch(this.licensingKey);
            // Any result other than the empty string counts as success and is stored in
            // AppConfig.BranchGUID; an empty string means the key was rejected.
            this.Result = result != "";
            if (this.Result)
            {
                AppConfig.BranchGUID = result;
            }
            else
            {
                this.UpdateMsg("密钥不匹配!");
            }
        }

        private void AcountRegist()
        {
            // Like the key path this does not call Finished itself; Start does after return.
            if (string.IsNullOrWhiteSpace(acountName) || string.IsNullOrWhiteSpace(acountPassword))
            {
                this.UpdateMsg("请完善账户信息!");
                this.Result = false;
                return;
            }

            PosService posService = new PosService();
            string errorMsg;
            List<ViewGroup> groupList = posService.Cloud_GetGroupList(this.acountName, this.acountPassword, out errorMsg);
            // A non-blank errorMsg from Cloud_GetGroupList is shown as it is and ends the attempt
            // without opening any dialog.
            if (!string.IsNullOrWhiteSpace(errorMsg))
            {
                this.UpdateMsg(errorMsg);
                this.Result = false;
                return;
            }
            else
            {
                this.OnChooseedGroup(groupList);
            }
        }

        /// <summary>
        /// 使用UI线程进行选择==&gt;转
        /// </summary>
        /// <param name="groupList"></param>
        private void OnChooseedGroup(List<ViewGroup> groupList)
        {
            // Dispatcher.Invoke blocks this worker until ChooseedGroup has finished on the UI
            // thread. That includes any modal dialogs and the KeyRegist service call, so Start
            // calls Finished only afterwards.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new DelegateChoose(ChooseedGroup), groupList);
        }

        /// <summary>
        /// 选择集团和门店
        /// </summary>
        /// <param name="groupList"></param>
        private void ChooseedGroup(List<ViewGroup> groupList)
        {
            // Example: one group with one branch uses that branch's key directly, and one group
            // with three branches shows the branch dialog. Two or more groups show the group
            // dialog first, then the branch dialog only if the chosen group has more than one
            // branch.
            if (groupList.Count == 1 && groupList[0].BranchList.Count == 1)
            {
                this.Send(groupList[0].BranchList[0].RegistKey);
            }
            else if (groupList.Count == 1 && groupList[0].BranchList.Count > 1)
            {
                var cb = new UI.User.DialogChooseBranch(groupList[0].BranchList);
                cb.Owner = Application.Current.MainWindow;
                var _bool = cb.ShowDialog();
                if (_bool == true)
                {
                    var br = cb.ChooseBranch;
                    this.Send(br.RegistKey);
                }
            }
            else if (groupList.Count > 1)
            {
                var cg = new UI.User.DialogChooseGroup(groupList);
                cg.Owner = Application.Current.MainWindow;
                var _bool = cg.ShowDialog();
                if (_bool == true)
                {
                    var g = cg.ChooseGroup;
                    if (cg.ChooseGroup.BranchList.Count == 1)
                    {
                        this.Send(g.BranchList[0].RegistKey);
                    }
                    else
                    {
                        var cb = new UI.User.DialogChooseBranch(g.BranchList);
                        cb.Owner = Application.Current.MainWindow;
                        var _bool2 = cb.ShowDialog();
                        if (_bool2 == true)
                        {
                            var br = cb.ChooseBranch;
                            this.Send(br.RegistKey);
                        }
                    }
                }
            }
            // Runs even when a dialog was cancelled or no case matched, such as an empty group
            // list. It then uses whatever licensingKey was already set, and if that is blank it
            // reports the missing-key message and leaves Result false.
            this.KeyRegist();
        }
    }
}
