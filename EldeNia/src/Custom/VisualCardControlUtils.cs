using System.Runtime.InteropServices;
using System.Text;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// 明华读写器工具类
    /// </summary>
    public class VisualCardControlUtils
    {

        /// <summary>
        /// 打开通讯口
        /// </summary>
        /// <param name="port">端口号：1-99999</param>
        /// <param name="bandrate">波特率：0=9600, 1=57600, 2=115200</param>
        /// <returns></returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CommOpen(int port, int bandrate);

        /// <summary>
        /// 关闭通讯口
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CommClose(int m_hCom);

        /// <summary>
        /// 卡机请求与读取编号
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="res">返回的8字节编号字符串</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestSerialNumber(int m_hCom, byte[] res, int waitTime);

        /// <summary>
        /// 请求打印总线数
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="res">返回的10字节总线数字符串或清洁剩余张数</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestPrintCount(int m_hCom, byte[] res, int waitTime);

        /// <summary>
        /// 请求走带机总张数
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="res">返回的15字节走带机总张数字符串</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestTransportCount(int m_hCom, byte[] res, int waitTime);
        /// <summary>
        /// 4个卡探测器，1个上盖，1个运输仓探测器和1个打印仓探测器的状况
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="res">返回的7字节状态字符串</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RequestStatus(int m_hCom, byte[] res, int waitTime);
        /// <summary>
        /// 进卡并放入打印仓
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CardInOver(int m_hCom, int waitTime);
        /// <summary>
        /// 进卡到运输探测器
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int CardInFront(int m_hCom, int waitTime);
        /// <summary>
        /// 走卡
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="mode">
        /// 1 ：【运输卡后】.将卡放到打印探测器    
        /// 2 ：【运输卡前】.将当前卡弹出
        /// 3 ：【满卡移动】弹出机内所有的卡
        /// 4 ：【放入回收器】将当前卡放入回收仓
        /// 5 ：【吞没模式】将当前卡制成废卡回收
        /// </param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int Dischange(int m_hCom, int mode, int waitTime);
        /// <summary>
        /// 卡机初始化
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int Reset(int m_hCom, int waitTime);
        /// <summary>
        /// 清洁
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int Clearing(int m_hCom, int waitTime);

        /// <summary>
        /// 擦字打印退卡
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="dischargeMode">退卡位置. 1=回收器,2=无卡位置</param>
        /// <param name="eraseMode">
        /// 擦除模式. 
        /// 0：已印刷字符直接擦除，擦除完成前请勿退出.
        /// 1：暂不擦除，下次印刷前擦除.
        /// -1：直接印刷, 不擦除, 擦除/印刷连接
        /// </param>
        /// <param name="printMode">
        /// 印刷模式, 请在eraseMode参数等于-1时调用这里. 
        /// 0：下次印刷前印刷使用过的打印数据.
        /// 1：下次印刷前印刷新的数据.
        /// 2：下次印刷前印刷新的数据,然后打印旧的数据更改为新数据.
        /// </param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ErasePrintDischarge(int m_hCom, int dischargeMode, int eraseMode, int printMode, int waitTime);

        /// <summary>
        /// 写入打印字符
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="mode">
        /// 字符串格式. FlowDirection: 
        /// 0：自下而上横向输出字符 
        /// 1：自左而右横向输出字符 
        /// 2：自右而左横向输出字符 
        /// 3：自上而下横向输出字符 
        /// 4：自下而上纵向输出字符 
        /// 5：自左而右纵向输出字符 
        /// 6：自右而左纵向输出字符 
        /// 7：自上而下纵向输出字符
        /// </param>
        /// <param name="x">
        /// 写入X坐标. 
        /// 计算长度：条码或图片长度超出范围截取
        /// </param>
        /// <param name="y"> 
        /// 写入Y坐标. 
        /// 计算长度：条码或图片长度超出范围截取
        /// </param>
        /// <param name="data">
        /// 写入的字符串
        /// </param>
        /// <param name="dataLen">字符串长度. 纯ASCII码长度+1. 中文为ASCLL码长度2倍+1.</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintCharacterDataSetting(int m_hCom, int mode, int x, int y, StringBuilder data, int dataLen, int waitTime);

        /// <summary>
        /// 写入图像(必须是16色位图)
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="x">写入X坐标</param>
        /// <param name="y">写入Y坐标</param>
        /// <param name="ImageL">图像宽度: 必须是8的倍数</param>
        /// <param name="data">图像文件位图数据. 【位图（BMP）文件是以独立的文件格式存储的】</param>
        /// <param name="dataLen">图像数据长度+1</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintImageDataSetting(int m_hCom, int x, int y, int ImageL, StringBuilder data, int dataLen, int waitTime);

        /// <summary>
        /// 写入图像(必须是16色位图)
        /// </summary>
        /// <param name="hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="imgx">写入X坐标. 也可以是一个缩放参数.0=256色,50=128色,75=64色,87=32色,93=16色,96=8色,98=4色,99=2色</param>
        /// <param name="imgy">写入Y坐标</param>
        /// <param name="imgFile">图像文件名.在下载接收目录(*.Dat)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintImageDataSetting_byfile(int hCom, int imgx, int imgy, StringBuilder imgFile, int waitTime);

        /// <summary>
        /// 清除打印缓存
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int PrintBufferClear(int m_hCom, int waitTime);
        /// <summary>
        /// 写入ISO标准第一磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOFirstTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 写入ISO标准第二磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOSecondTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 写入ISO标准第三磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ISOThirdTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 写入JIS 标准第一磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISFirstTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 写入JIS 标准第二磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISSecondTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 写入JIS 标准第三磁道数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="writeData">欲写入的字符串</param>
        /// <param name="wLen">字符串长度</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int JISThirdTrackDataSetting(int m_hCom, StringBuilder writeData, int wLen, int waitTime);
        /// <summary>
        /// 进行ISO标准磁道数据的写入操作
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="trackNum">磁道号.0：个磁道 1：第一磁道 2：第二磁道 3：第三磁道</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int MagneticStripeWrite(int m_hCom, int trackNum, int waitTime);
        /// <summary>
        /// 读第一磁道信息(LANDWAVE格式)
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="readData">返回78字节磁道数据</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int FirstTrackRead(int m_hCom, byte[] readData, int waitTime);
        /// <summary>
        /// 读第二磁道信息(LANDWAVE格式)
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="readData">返回37字节磁道数据</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int SecondTrackRead(int m_hCom, byte[] readData, int waitTime);
        /// <summary>
        /// 读第三磁道信息(LANDWAVE格式)
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="readData">返回106字节磁道数据</param>
        /// <param name="waitTime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int ThirdTrackRead(int m_hCom, byte[] readData, int waitTime);

        /// <summary>
        /// 用主动式命令搜寻卡并取得号码
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="code">返回的十六进制字符串</param>
        /// <param name="Waittime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndReadNum(int m_hCom, byte[] code, int Waittime);
        /// <summary>
        /// 修改扇区密码
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="sectornum">扇区地址<0-15></param>
        /// <param name="keymodel">原密码验证模式</param>
        /// <param name="key">原密码</param>
        /// <param name="nkeymodel">新密码验证模式</param>
        /// <param name="newkey">新密码</param>
        /// <param name="Waittime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndWritePassword(int m_hCom, byte sectornum, byte keymodel, StringBuilder key, byte nkeymodel, StringBuilder newkey, int Waittime);
        /// <summary>
        /// 读取扇区数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="sectornum">扇区地址<0-15></param>
        /// <param name="keymodel">密码验证模式</param>
        /// <param name="key">密码</param>
        /// <param name="code">读取的4组16进制字符串</param>
        /// <param name="Waittime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndReadDataSector(int m_hCom, byte sectornum, byte keymodel, StringBuilder key, byte[] code, int Waittime);
        /// <summary>
        /// 写入扇区数据
        /// </summary>
        /// <param name="m_hCom">端口句柄(CommOpen返回值)</param>
        /// <param name="blocknum">写入扇区号</param>
        /// <param name="keymodel">写入密码验证模式</param>
        /// <param name="key">密码</param>
        /// <param name="data">写入的16进制字符</param>
        /// <param name="Waittime">等待时间(100ms－65535ms)</param>
        /// <returns>0：成功</returns>
        [DllImport("RCPV11_VCDLL.dll", SetLastError = true)]
        public static extern int RfidCardRequestAndWriteData(int m_hCom, byte blocknum, byte keymodel, StringBuilder key, StringBuilder data, int Waittime);


    }
}
