/*
 * Converts an object of one class into an unrelated class by writing it as XML with one serializer
 * and reading that XML back with the other. Values carry over only where both types map members to
 * the same element names. When a debugger is attached, it serializes both the source and the
 * result again and reports any difference through ExUI.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using TorsaRen.Extend;

namespace TorsaRen.Develop
{
    /// <summary>
    /// 此类为Ex系列的类 它主要为webserver设计 但是暂时只有一个类型转换函数
    /// </summary>
    public static class ExWS
    {
        /// <summary>
        /// 将类型S的类型转换成类型T 在类型S和T没有任何关系时尝试利用xml.Serialization将类型S转换成类型T
        /// 这个转换有几个要求 当两个类型共有的有部分属性一定要标注XmlElement映射出来
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static T WSConver<S,T>(S s) where S : class where T : class
        {
            if (s == null) return null;

            XmlSerializer serS = new XmlSerializer(typeof(S));
            XmlSerializer serT = new XmlSerializer(typeof(T));

            MemoryStream meS = new MemoryStream();
            serS.Serialize(meS, s);
            // The rewind is required because Serialize leaves the stream at its end, and
            // Deserialize would otherwise find nothing to read.
            meS.Seek(0, SeekOrigin.Begin);

            // If the deserialized object is not a T, as gives null rather than throwing.
            T rturnValue = serT.Deserialize(meS) as T;

            if (ExDbg.IsAttached)
            {
                StringBuilder sbS = new StringBuilder();
                StringWriter wrtS = new StringWriter(sbS);

                StringBuilder sbT = new StringBuilder();
                StringWriter wrtT = new StringWriter(sbT);
                serS.Serialize(wrtS, s);
                serT.Serialize(wrtT, rturnValue);
                wrtS.Close();
                wrtT.Close();

                // The whole XML text is compared, root element included, and the result is
                // returned whether or not the texts match.
                if (sbS.ToString() != sbT.ToString())
                {
                    ExUI.showErrInfo("类型转换错误，源： " + Environment.NewLine + sbS.ToString());
                    ExUI.showErrInfo("类型转换错误，转换后： " + Environment.NewLine + sbT.ToString());
                }
            }
            return rturnValue;
        }
    }
}
