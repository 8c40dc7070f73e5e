/*
 * Two GET routes for tablet app upgrades share one path shape of three string segments,
 * sysVersion, screenSize and appType, and return raw streams rather than JSON.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts
{
    /// <summary>
    /// 平板程序升级接口（REST）：版本号文本与安装包均以流返回
    /// </summary>
    [ServiceContract]
    public interface IMobileService2
    {
        [OperationContract]
        [WebGet(UriTemplate = "GetAndroidVersion/{sysVersion}/{screenSize}/{appType}")]
        Stream GetAndroidVersion(string sysVersion, string screenSize, string appType);

        [OperationContract]
        [WebGet(UriTemplate = "GetAndroidApp/{sysVersion}/{screenSize}/{appType}")]
        Stream GetAndroidApp(string sysVersion, string screenSize, string appType);
    }
}
