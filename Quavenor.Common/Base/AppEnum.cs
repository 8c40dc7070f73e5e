namespace Quavenor.Common.Base
{
    public static class AppEnum
    {
        /// <summary>
        /// The messageCode the cloud returns from its inventory operations (CloudRepository.8):
        /// 4 for success (the code CloudRepository.4 checks on downloads), 10 and 11 when the
        /// ticket was already deleted or approved (the codes CloudRepository.9 checks for the same
        /// messages).
        /// </summary>
        public enum BackNo
        {
            操作成功 = 4,
            已删除 = 10,
            已审核 = 11
        }
    }
}
