/*
 * Keeps one web service URL in an ini file, under section "WebServiceUrl" and the given key. A
 * missing or empty entry is replaced by the default through the Url setter, which writes it to the
 * file. Every later assignment is written immediately.
 */
using TorsaRen.Extend;
using TorsaRen.Extend.Collections;
using TorsaRen.Framework;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.GridBind;

namespace TorsaRen.Extend.Net
{
    public class WebServiceUrlConfig_Ini
    {
        private const string WSSection = "WebServiceUrl";
        private IConfig cfg;
        private string WebSiteKey;
        private string url;
        public WebServiceUrlConfig_Ini(string CfgFileName, string WebSiteKey, string DefUrl)
        {
            this.WebSiteKey = WebSiteKey;
            cfg = new ConfigIni(CfgFileName, false);
            url = cfg.ReadString(WSSection, WebSiteKey);
            if (string.IsNullOrEmpty(url)) this.Url = DefUrl;
        }

        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
                cfg.WriteString(WSSection, WebSiteKey, url);
            }
        }
    }

}
