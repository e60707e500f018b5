using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using TorsaRen.Extend.Extend;

namespace TorsaRen.Framework.Distributed
{
    /// <summary>
    /// 实现本地调用远程服务器的功能，可简化代码，用户可先实例化类，调用Add方法加入类型相关转换，然后再调用Convert转换类型
    /// </summary>
    public class WSLocalRemote : IWSLocalRemote
    {
        /// <summary>
        /// 转换类，分析用户要转换的类型
        /// </summary>
        private class PropertyMap
        {
            /// <summary>
            /// No code shown here ever sets this to true, so CopyProperty's collection branch is
            /// never taken.
            /// </summary>
            public bool IsCollections;
            public bool CanDirectSetValue;
            public PropertyInfo PropertyS;
            public PropertyInfo PropertyT;
            public ClassConverter Converter;
        }

        /// <summary>
        /// 单个类型转换
        /// </summary>
        private class ClassConverter
        {
            private Type es;
            private Type et;

            public Type TypeS
            {
                get { return es; }
                set { es = value; }
            }

            public Type TypeT
            {
                get { return et; }
                set { et = value; }
            }

            public IList<PropertyMap> PropertyMaps = new List<PropertyMap>();
        }

        /// <summary>
        /// Cache holds each converter together with its reverse, so looking up either direction
        /// finds a ready converter.
        /// </summary>
        private IList<ClassConverter> ConverterBuf = new List<ClassConverter>();

        /// <summary>
        /// GetConverter calls under way; the reverses are made when the outermost one ends.
        /// </summary>
        private int Building;

        /// <summary>
        /// 加入转换缓冲，会转换ClassConverter的S为T，T为S反方向的转换
        /// </summary>
        /// <param name="converter"></param>
        private void AddConverterToBuf(ClassConverter converter)
        {
            // GetConverter has cached the forward converter already; a reverse cached before is
            // kept.
            if (GetConverterFromBuf(converter.TypeT, converter.TypeS) != null) return;              //检测缓冲是否存在，如果存在就不再进行加入
            // OverturnClassConverter caches the reverse, and the reverses of the nested
            // converters, itself.
            OverturnClassConverter(converter);                                                      //加入反方向的转换描述类
        }

        /// <summary>
        /// 获取从s到t的转换类
        /// </summary>
        /// <param name="s"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private ClassConverter GetConverterFromBuf(Type s, Type t)
        {
            foreach (ClassConverter item in this.ConverterBuf)
            {
                if (item.TypeS == s && item.TypeT == t) return item;
            }

            return null;
        }

        /// <summary>
        /// 获取源类型类型为s的转换类
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private ClassConverter GetConverterFromBuf(Type s)
        {
            foreach (ClassConverter item in this.ConverterBuf)
            {
                // Returns the first converter whose source type is s, so when one type has been
                // added with more than one target, Convert uses whichever was registered first.
                if (item.TypeS == s) return item;
            }

            return null;
        }

        /// <summary>
        /// 获取反方向转换的类
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private ClassConverter OverturnClassConverter(ClassConverter value)
        {
            // A reverse cached already, or one being built further up, is reused, so types that
            // refer to each other end.
            ClassConverter converter = GetConverterFromBuf(value.TypeT, value.TypeS);
            if (converter != null) return converter;
            converter = new ClassConverter();
            converter.TypeS = value.TypeT;
            converter.TypeT = value.TypeS;
            ConverterBuf.Add(converter);
            foreach (PropertyMap item in value.PropertyMaps)
            {
                // The reverse writes into the old source property, which needs a setter.
                if (!item.PropertyS.CanWrite) continue;
                PropertyMap pm = new PropertyMap();
                pm.IsCollections = item.IsCollections;
                pm.CanDirectSetValue = item.CanDirectSetValue;
                pm.PropertyS = item.PropertyT;
                pm.PropertyT = item.PropertyS;
                if (item.Converter != null)
                    pm.Converter = OverturnClassConverter(item.Converter);
                converter.PropertyMaps.Add(pm);
            }

            return converter;
        }

        /// <summary>
        /// 加入单个类转换
        /// </summary>
        /// <param name="typeA"></param>
        /// <param name="typeB"></param>
        /// <returns></returns>
        public IWSLocalRemote Add(Type typeA, Type typeB)
        {
            // The result is discarded; if the types lack a public parameterless constructor
            // nothing is cached, and a later Convert throws.
            GetConverter(typeA, typeB);
            return this;
        }

        /// <summary>
        /// 转换描述类，将从typeS类型的对象转换为typeT类型的对象
        /// </summary>
        /// <param name="typeS"></param>
        /// <param name="typeT"></param>
        /// <returns></returns>
        private ClassConverter GetConverter(Type typeS, Type typeT)
        {
            ClassConverter converter = GetConverterFromBuf(typeS, typeT);                       //从缓冲中获取，如果存在就不需要分析
            if (converter != null) return converter;

            // Both types must be classes with a public parameterless constructor, because targets
            // are created with Activator.CreateInstance.
            if (!(typeS.IsClass && typeS.GetConstructor(Type.EmptyTypes) != null && typeT.IsClass && typeT.GetConstructor(Type.EmptyTypes) != null))
                return null;

            converter = new ClassConverter();                                                   //初始化转换描述类
            converter.TypeS = typeS;
            converter.TypeT = typeT;
            // The converter is cached before its property maps are built, so class types that
            // refer to each other, directly or in a cycle, find it instead of recursing.
            ConverterBuf.Add(converter);
            Building++;

            // Properties are matched by name only; a name missing on the target type, or one
            // without a setter there, is skipped.
            foreach (PropertyInfo piS in typeS.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo piT = typeT.GetProperty(piS.Name);
                if (piT == null || !piT.CanWrite) continue;                                     //类型T不存在相应属性，继续分析

                PropertyMap pm = GetPropertyMap(piS, piT);                                      //获取属性关系描述类
                if (pm != null) converter.PropertyMaps.Add(pm);                                 //只有存在属性描述关系才会加入转换列表
            }

            // The reverses wait for the outermost converter, when every nested one has all its
            // maps.
            if (--Building == 0) AddConverterToBuf(converter);

            return converter;
        }

        /// <summary>
        /// 返回类型piS和类型piT对应的属性描述类，用来描述怎么样去合并属性
        /// </summary>
        /// <param name="piS"></param>
        /// <param name="piT"></param>
        /// <returns></returns>
        private PropertyMap GetPropertyMap(PropertyInfo piS, PropertyInfo piT)
        {
            PropertyMap pm = new PropertyMap();

            pm.PropertyS = piS;
            pm.PropertyT = piT;

            bool isCollectionsS, isCollectionsT;

            // Two enum properties count as directly assignable even when they are different enum
            // types; CopyProperty then carries the value over by its name.
            if (piS.PropertyType == piT.PropertyType || (piS.PropertyType.IsEnum && piT.PropertyType.IsEnum))           //属性是相同类型（一旦为相同类型就可以直接赋值）
            {
                pm.CanDirectSetValue = true;                                                        //直接赋值
                return pm;
            }
            else
            {
                // Both flags are fixed to false, so the next branch never returns and only the
                // class-to-class path remains.
                isCollectionsS = false; isCollectionsT = false;                                     //从某种意义上讲这里不可能为集合类型，因为存在集合类型时，前面的类型就会为集合类型
                if (isCollectionsS && isCollectionsT)                                               //两者都为集合类型，不同属性类型不通过转换而进行赋值
                {
                    return null;
                }
                else if (!isCollectionsS && !isCollectionsT)                                               //两者都不属于集合类型
                {
                    if (piS.PropertyType.IsClass && piT.PropertyType.IsClass)               //属性为类类型，则需要
                    {
                        // This may be null when the nested types cannot be constructed;
                        // CopyProperty then skips the property.
                        pm.Converter = GetConverter(piS.PropertyType, piT.PropertyType);
                        return pm;
                    }
                }
            }

            return null;                                                                            //无法找到映射
        }

        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="s"></param>
        /// <param name="t"></param>
        /// <param name="converter"></param>
        private void CopyProperty(object s, object t, ClassConverter converter)
        {
            foreach (PropertyMap pm in converter.PropertyMaps)
            {
                object value = pm.PropertyS.GetValue(s, null);
                // Null source values are skipped, so the target keeps the default its constructor
                // set.
                if (value == null) continue;                                                    //值为空，不进行属性复制
                if (pm.IsCollections) { }
                else if (pm.CanDirectSetValue)
                    pm.PropertyT.SetValue(t, pm.PropertyT.PropertyType.IsEnum ? Enum.Parse(pm.PropertyT.PropertyType, value.ToString()) : value, null);
                else if (pm.Converter != null)
                    pm.PropertyT.SetValue(t, ConvertObject(value, pm.Converter), null);
            }
        }

        /// <summary>
        /// 将来源对象转换为目标对象，返回转换之后的对象
        /// </summary>
        /// <param name="source"></param>
        /// <param name="converter"></param>
        /// <returns></returns>
        private object ConvertObject(object source, ClassConverter converter)
        {
            object target = Activator.CreateInstance(converter.TypeT);            //创建目标类型的对象以便于属性复制
            CopyProperty(source, target, converter);                                //按照converter属性映射关系来复制属性
            return target;
        }

        /// <summary>
        /// Looks the converter up by the object's runtime type only, so the pair must have been
        /// added beforehand.
        /// </summary>
        public object Convert(object source)
        {
            if (source == null) return null;
            Type sourceType = source.GetType();
            ClassConverter converter = GetConverterFromBuf(sourceType);
            if (converter == null) throw new Exception("对象不能转换，请先用Add方法加入转换类型，source： " + source);
            return ConvertObject(source, converter);
        }

        /// <summary>
        /// 将对象Source从类型S转换为T，返回转换之后的对象
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public T Convert<S, T>(S source)
            where S : class, new()
            where T : class, new()
        {
            if (source == null) return default(T);
            // Unlike Convert(object), this builds and caches the converter on demand.
            ClassConverter converter = GetConverter(typeof(S), typeof(T));
            return ConvertObject(source, converter) as T;
        }

        public List<T> ToList<S, T>(IEnumerable<S> source)
            where S : class, new()
            where T : class, new()
        {
            // Returns null rather than an empty list when the source is null, and ToArray then
            // throws.
            if (source == null) return null;
            ClassConverter converter = GetConverter(typeof(S), typeof(T));
            List<T> rt = new List<T>();
            foreach (S item in source)
            {
                rt.Add(ConvertObject(item, converter) as T);
            }

            return rt;
        }

        public T[] ToArray<S, T>(IEnumerable<S> source)
            where S : class, new()
            where T : class, new()
        {
            return this.ToList<S, T>(source).ToArray<T>();
        }

        public IList<T> ToIList<S, T>(IEnumerable<S> source)
            where S : class, new()
            where T : class, new()
        {
            return this.ToList<S, T>(source);
        }
    }
}
