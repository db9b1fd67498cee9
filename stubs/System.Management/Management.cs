// Stand-in for the System.Management members the program calls, answered from the host files
// that WmiHost reads (see WmiHost.cs).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Authority { get; set; }
    }

    public class ManagementScope
    {
        private readonly string path;
        private readonly ConnectionOptions options;
        internal XmlElement Namespace;

        public ManagementScope(string path, ConnectionOptions options)
        {
            this.path = path;
            this.options = options;
        }

        public void Connect()
        {
            Namespace = WmiHost.Connect(path, options);
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ManagementScope scope;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            Query = query;
        }

        public ObjectQuery Query { get; set; }

        /// <summary>
        /// Runs the query now on the host file as it is now.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            scope.Connect();
            return new ManagementObjectCollection(WmiHost.Query(scope.Namespace, Query.QueryString));
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly XmlElement element;

        internal ManagementObject(XmlElement element, Dictionary<string, object> values)
        {
            this.element = element;
            Properties = new PropertyDataCollection(values);
        }

        public PropertyDataCollection Properties { get; private set; }

        /// <summary>
        /// In this stub, related instances are the named-class instance elements nested under this
        /// one, whereas WMI follows association classes.
        /// </summary>
        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            return new ManagementObjectCollection(WmiHost.Instances(element, relatedClass));
        }

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        /// <summary>
        /// Throws "Not found" for a property the class does not have, as WMI does.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                if (!values.ContainsKey(propertyName))
                    throw new ManagementException("Not found ", 0x80041002);
                return new PropertyData(values[propertyName]);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementException : SystemException
    {
        internal ManagementException(string message, uint errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// ErrorCode is a uint in this stub; in System.Management it is a ManagementStatus enum.
        /// </summary>
        public uint ErrorCode { get; private set; }
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// Reads a DMTF date and time (yyyymmddHHMMSS.mmmmmmsUUU, UUU the offset from UTC in
        /// minutes) as local time.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime utc = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff",
                CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
            int offset = Int32.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture);
            return utc.AddMinutes(-offset).ToLocalTime();
        }
    }
}
