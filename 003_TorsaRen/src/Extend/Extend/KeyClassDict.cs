/*
 * Maps each key to a Type that must be ClassOf or a subclass of it, plus a tag, and CreateInstance
 * builds an object of the stored type. The inner Tags object holds a back-reference to its owner,
 * so tags[key] reads the tag from the same dictionary that this[key] reads the type from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TorsaRen.Extend.Extend
{
    ///该类用来保存键与"类型及类型相关信息"的字典
    public class KeyClassDict<TKey, ClassOf, TTag> where ClassOf : class, new()
    {
        public KeyClassDict()
        {
            tags = new Tags(this);
        }
        /// <summary>
        /// Adds each entry in order through Add, so a repeated key throws from Dictionary.Add
        /// partway through the list.
        /// </summary>
        public KeyClassDict(params KeyTypeTag[] KeyClassTag)
            : this()
        {
            foreach (KeyTypeTag kct in KeyClassTag)
                Add(kct.Key, kct.type, kct.Tag);
        }

        public class KeyTypeTag
        {
            public TKey Key;
            public Type type;
            public TTag Tag;
            public KeyTypeTag(TKey Key, Type type, TTag Tag)
            {
                this.Key = Key;
                this.type = type;
                this.Tag = Tag;
            }
        }
        public class KCNode
        {
            public Type type;
            public TTag Tag;
            public KCNode(Type type, TTag Tag)
            {
                this.type = type;
                this.Tag = Tag;
            }
        }

        ///集中了用Metadata的函数
        public class Tags
        {
            private KeyClassDict<TKey, ClassOf, TTag> Kcd;
            public Tags(KeyClassDict<TKey, ClassOf, TTag> Kcd)
            {
                this.Kcd = Kcd;
            }
            public TTag this[TKey key]
            {
                get
                {
                    // Throws KeyNotFoundException for an unknown key, just as the owner's
                    // this[key] does.
                    return Kcd.Dict[key].Tag;
                }
            }

        }
        public Tags tags;

        Dictionary<TKey, KCNode> Dict = new Dictionary<TKey, KCNode>();
        public Type this[TKey key]
        {
            get
            {
                return Dict[key].type;
            }
        }
        public bool ContainsKey(TKey key)
        {
            return Dict.ContainsKey(key);
        }
        public void Remove(TKey key)
        {
            Dict.Remove(key);
        }
        public Dictionary<TKey, KCNode>.KeyCollection Keys
        {
            get
            {
                return Dict.Keys;
            }
        }

        public void Add(TKey key, Type type, TTag tag)///0605:不应该添加一个类,而是应该添加一个类型
        {
            // Debug.Assert checks run only in DEBUG builds, so in other builds a null or unrelated
            // type is stored without a check. A duplicate key throws from Dictionary.Add.
            System.Diagnostics.Debug.Assert(type != null, "参数type不可以为null");
            System.Diagnostics.Debug.Assert(type.IsSubclassOf(typeof(ClassOf)) ||
                                            type == typeof(ClassOf), "Add的类必须是" + typeof(ClassOf).Name + "或其子类");
            Dict.Add(key, new KCNode(type, tag));
        }
        public ClassOf CreateInstance(TKey key)///0605:方便-否则每次要自己强制转换一下
        {
            // Activator.CreateInstance needs a public parameterless constructor on the stored
            // type, and the as cast returns null if that type is not a ClassOf.
            return Activator.CreateInstance(this[key]) as ClassOf;
        }

    }
}
