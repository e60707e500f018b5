// 替身（stand-in）：代替 WMI（System.Management）。Mono 的 System.Management 只抛 NotImplementedException，
// 这里只保留 quavemex.HardInfo 调用的成员，读本机自己的标识：
// Win32_Processor.ProcessorId 取 /etc/machine-id 的前16位，Win32_LogicalDisk.VolumeSerialNumber 取根分区的设备号（8位十六进制）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private string className;

        public ManagementClass(string className)
        {
            this.className = className;
        }

        /// <summary>
        /// This always gives exactly one object. WMI instead returns every instance of the class,
        /// such as one object per logical disk.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            ManagementObject mo = new ManagementObject(className);
            mo.Get();
            return new ManagementObjectCollection(mo);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> items = new List<ManagementObject>();

        internal ManagementObjectCollection(params ManagementObject[] items)
        {
            this.items.AddRange(items);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private string path;
        private PropertyDataCollection properties = new PropertyDataCollection();

        public ManagementObject(string path)
        {
            this.path = path;
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// 按路径中的类名（第一个点之前）读入属性
        /// </summary>
        public void Get()
        {
            // Only the class name before the first dot is read. Any key after it, such as a
            // DeviceID, is ignored, so every Win32_LogicalDisk path gives the root partition. WMI
            // binds to the named instance instead. Other class names give an object with no
            // properties.
            string className = path.Split('.')[0].ToLowerInvariant();
            if (className == "win32_processor")
                properties.Set("ProcessorId", MachineId().Substring(0, 16).ToUpperInvariant());
            else if (className == "win32_logicaldisk")
                properties.Set("VolumeSerialNumber", RootDevice());
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName].Value;
        }

        private static string MachineId()
        {
            foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                if (File.Exists(file)) return File.ReadAllText(file).Trim().PadRight(16, '0');
            throw new ManagementException("no machine id");
        }

        /// <summary>
        /// 根分区的设备号 major:minor，写成8位十六进制
        /// </summary>
        private static string RootDevice()
        {
            foreach (string line in File.ReadAllLines("/proc/self/mountinfo"))
            {
                string[] f = line.Split(' ');
                if (f.Length > 4 && f[4] == "/")
                {
                    string[] dev = f[2].Split(':');
                    return (int.Parse(dev[0]) << 16 | int.Parse(dev[1])).ToString("X8");
                }
            }
            throw new ManagementException("no root volume");
        }
    }

    public class PropertyDataCollection
    {
        private Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData p;
                if (!items.TryGetValue(propertyName, out p)) throw new ManagementException("Not found: " + propertyName);
                return p;
            }
        }

        internal void Set(string name, object value)
        {
            items[name] = new PropertyData(value);
        }
    }

    public class PropertyData
    {
        private object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
