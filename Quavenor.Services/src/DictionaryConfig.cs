/*
 * String key constants, declared const so each value compiles into its callers.
 */
namespace Quavenor.Services
{
    public static class DictionaryConfig
    {
        public const string KEY_MUTEX_UPDATE = "MutexUpdate";
        public const string KEY_UPLOAD_CUSTOMBILL_PRINT = "UploadCustomPrintBill";
    }
}
