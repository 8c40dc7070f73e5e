namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 会话信息
    /// </summary>
    public class FormatedSession
    {
        /// <summary>
        /// Until set, the id is 0 and isFinished is false.
        /// </summary>
        public int id;
        public bool isFinished; //是否完成退回
        public int result; //结果标识
    }
}
