using System.Windows;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

using System.Security;
using EvriVio.FontInstaller.Service;

namespace EvriVio.FontInstaller.Utils
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 错误日志
        /// </summary>
        Error = 0,
        /// <summary>
        /// 行为日志
        /// </summary>
        Behavior = 1
    }


    /// <summary>
    /// 错误等级
    /// </summary>
    public enum ErrorLevel
    {
        /// <summary>
        /// 严重
        /// </summary>
        Error = 0,
        /// <summary>
        /// 出错了(引擎或web返回错误)
        /// </summary>
        Warn = 1,
        /// <summary>
        /// 一般错误(抛出的异常，不一定严重，但是要提示到用户)
        /// </summary>
        Info = 2,
    }

    /// <summary>
    /// 日志行为
    /// </summary>
    public enum InfoBehavior
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 打开客户端
        /// </summary>
        OpenClient = 1,
        /// <summary>
        /// 登录
        /// </summary>
        Login = 2,
        /// <summary>
        /// 退出登录
        /// </summary>
        Logout = 3,
        /// <summary>
        /// 关闭客户端
        /// </summary>
        CloseClient = 4,
        /// <summary>
        /// 字体下载
        /// </summary>
        FontDownload = 5,
        /// <summary>
        /// 字体替换
        /// </summary>
        FontReplace = 6,
        /// <summary>
        /// 系統字体替换
        /// </summary>
        FontReplaceBySystem = 7,
        /// <summary>
        /// 字体收藏
        /// </summary>
        FontCollect = 8,
        /// <summary>
        /// 关键词搜索
        /// </summary>
        SearchByKeyword = 9,
        /// <summary>
        /// 属性搜索
        /// </summary>
        SearchByCondition = 10,
        /// <summary>
        /// 字体聚合
        /// </summary>
        Aggregation = 11

    }
}
