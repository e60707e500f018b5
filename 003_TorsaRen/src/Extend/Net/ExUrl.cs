/*
 * Small string helpers for URLs, each of which first trims its input with ExString.SafeTrim.
 * FormatPath and UpdateWebServiceUrl end a non-empty path with exactly one '/'. GetServicePath and
 * UpdateWebServiceUrl drop trailing slashes from a URL and then split it at its last '/'.
 */
using System;
using System.Net.NetworkInformation;

namespace TorsaRen.Extend.Net
{
    /// <summary>
    /// Url扩展的中心
    /// </summary>
    public static class ExUrl
    {
        /// <summary>
        /// 规格化路径，如果为空、回车或空格字符串，则返回原值，其他情况则最后添加/
        /// </summary>
        public static string FormatPath(string path)
        {
            path = ExString.SafeTrim(path);

            if (!string.IsNullOrEmpty(path))
                path = path.TrimEnd('/') + "/";
            return path;
        }

        /// <summary>
        /// 根据给定的路径，把存在的WebService添加到路径上。例如路径为http://localhost/LocalServiceBroker/的状况下，
        /// 如果WebServce是http://machine/TestServiceBroker/TestService.asmx，则给定的路径增加TestService.asmx终
        /// 结，变成http://localhost/LocalServiceBroker/TestService.asmx
        /// </summary>
        public static string UpdateWebServiceUrl(string path, string oldUrl)
        {
            string t = null;
            oldUrl = ExString.SafeTrim(oldUrl);
            if (!string.IsNullOrEmpty(oldUrl))
            {
                oldUrl = oldUrl.TrimEnd('/');
                int x = oldUrl.LastIndexOf("/");
                t = x >= 0 ? oldUrl.Substring(x + 1) : oldUrl;
            }

            path = ExString.SafeTrim(path);
            if (!string.IsNullOrEmpty(path))
                path = path.TrimEnd('/') + "/";

            // If oldUrl is empty, t stays null and the formatted path comes back alone; if path is
            // empty, the result is just t.
            return path + t;
        }

        /// <summary>
        /// 从指定的URL获取路径，表示最后一个/前的部分内容
        /// </summary>
        public static string GetServicePath(string url)
        {
            url = ExString.SafeTrim(url);
            if (string.IsNullOrEmpty(url))
                return url;

            url = url.TrimEnd('/');
            int x = url.LastIndexOf("/");
            return x >= 0 ? url.Substring(0, x + 1) : "";
        }
    }
}
