// Stand-in for WMI (System.Management). Mono's System.Management throws NotImplementedException,
// so programs that look up devices through WMI reference this unsigned assembly instead.
// The instances of a WMI class are the lines of "<class name>.txt" in the current folder, one
// instance per line, the line being its "Name" (e.g. Win32_PnPEntity.txt, written by the RfDevice
// stand-in while it runs). No file, no instances. It names no device itself.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string name)
        {
            m_Properties["Name"] = name;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            m_Properties.TryGetValue(propertyName, out value);
            return value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string name) : base(name)
        {
        }
    }

    public class ManagementClass : ManagementObject
    {
        private readonly string m_Path;

        public ManagementClass(string path) : base(path)
        {
            m_Path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            string file = Path.Combine(Directory.GetCurrentDirectory(), m_Path + ".txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim() != "")
                    {
                        list.Add(new ManagementObject(line.Trim()));
                    }
                }
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_List;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            m_List = list;
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }
}
