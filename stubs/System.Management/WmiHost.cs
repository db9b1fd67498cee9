// Stand-in for WMI on a Hyper-V host (Mono's System.Management throws NotImplementedException).
// Each host is one XML file named after the host as typed (localhost.xml) in the folder that the
// environment variable WMI_STANDIN_HOSTS names, by default WmiHosts beside the program. A file
// lists the host's namespaces and their class instances; an instance nested in another is one of
// its related instances (GetRelated). Optional user, password and domain attributes on <host>
// are the only credentials it accepts.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;

namespace System.Management
{
    internal class WmiHost
    {

        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WMI_STANDIN_HOSTS");
                if (String.IsNullOrEmpty(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WmiHosts");
                return folder;
            }
        }

        /// <summary>
        /// Connects as WMI does: no file for the host, the RPC server is unavailable; credentials
        /// other than the file's, access is denied; no such namespace, invalid namespace.
        /// </summary>
        internal static XmlElement Connect(string path, ConnectionOptions options)
        {
            Match m = Regex.Match(path, @"^\\\\([^\\]+)\\(.+)$");
            string file = m.Success ? Path.Combine(Folder, m.Groups[1].Value + ".xml") : "";
            if (!File.Exists(file))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement host = doc.DocumentElement;
            if (!Allowed(host.GetAttribute("user"), options.Username, true) ||
                !Allowed(host.GetAttribute("password"), options.Password, false) ||
                !Allowed(host.GetAttribute("domain"), DomainOf(options.Authority), true))
                throw new UnauthorizedAccessException("Access is denied. (Exception from HRESULT: 0x80070005 (E_ACCESSDENIED))");
            foreach (XmlElement ns in host.SelectNodes("namespace"))
                if (String.Equals(ns.GetAttribute("name"), m.Groups[2].Value, StringComparison.OrdinalIgnoreCase))
                    return ns;
            throw new ManagementException("Invalid namespace ", 0x8004100E);
        }

        private static bool Allowed(string required, string given, bool ignoreCase)
        {
            return required.Length == 0 || String.Equals(required, given,
                ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        private static string DomainOf(string authority)
        {
            return authority == null ? null : authority.Substring(authority.IndexOf(':') + 1);
        }

        /// <summary>
        /// Runs a WQL query: select * from Class [where cond and cond ...], where a condition is
        /// [not] Property (= | != | &lt;&gt; | like) 'value'.
        /// </summary>
        internal static List<ManagementObject> Query(XmlElement ns, string wql)
        {
            Match m = Regex.Match(wql, @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(.*))?$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ManagementException("Invalid query ", 0x80041017);
            List<Condition> conditions = Parse(m.Groups[2].Value);
            List<ManagementObject> result = new List<ManagementObject>();
            foreach (ManagementObject mo in Instances(ns, m.Groups[1].Value))
                if (conditions.TrueForAll(c => c.Holds(mo)))
                    result.Add(mo);
            return result;
        }

        internal static List<ManagementObject> Instances(XmlElement parent, string className)
        {
            List<ManagementObject> result = new List<ManagementObject>();
            foreach (XmlElement e in parent.SelectNodes("instance"))
                if (String.Equals(e.GetAttribute("class"), className, StringComparison.OrdinalIgnoreCase))
                    result.Add(new ManagementObject(e, Sample(e)));
            return result;
        }

        /// <summary>
        /// Reads an instance's properties now: a property with a rate attribute is a counter that
        /// grows by that much a second, and a raw performance class gets its timestamps from the
        /// clock (100 ns units).
        /// </summary>
        private static Dictionary<string, object> Sample(XmlElement e)
        {
            long now = DateTime.UtcNow.Ticks;
            decimal seconds = (now - new DateTime(2020, 1, 1).Ticks) / 10000000m;
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (e.GetAttribute("class").StartsWith("Win32_PerfRawData", StringComparison.OrdinalIgnoreCase))
            {
                values["Timestamp_Sys100NS"] = now.ToString(CultureInfo.InvariantCulture);
                values["Timestamp_PerfTime"] = now.ToString(CultureInfo.InvariantCulture);
                values["Frequency_PerfTime"] = "10000000";
            }
            foreach (XmlElement p in e.SelectNodes("property"))
            {
                XmlNodeList items = p.SelectNodes("item");
                if (items.Count > 0)
                {
                    string[] array = new string[items.Count];
                    for (int i = 0; i < items.Count; i++)
                        array[i] = items[i].InnerText;
                    values[p.GetAttribute("name")] = array;
                }
                else if (p.HasAttribute("rate"))
                {
                    decimal start = p.InnerText.Length == 0 ? 0 : Decimal.Parse(p.InnerText, CultureInfo.InvariantCulture);
                    decimal rate = Decimal.Parse(p.GetAttribute("rate"), CultureInfo.InvariantCulture);
                    values[p.GetAttribute("name")] = Decimal.Truncate(start + rate * seconds).ToString(CultureInfo.InvariantCulture);
                }
                else
                    values[p.GetAttribute("name")] = p.InnerText;
            }
            return values;
        }

        private class Condition
        {
            internal bool Negated;
            internal string Property, Operator, Value;

            internal bool Holds(ManagementObject mo)
            {
                object v = mo.Properties[Property].Value;
                string s = v == null ? null : v.ToString();
                bool result;
                if (Operator == "like")
                    result = s != null && Regex.IsMatch(s, "^" + Regex.Escape(Value).Replace("%", ".*").Replace("_", ".") + "$",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                else
                    result = String.Equals(s, Value, StringComparison.OrdinalIgnoreCase) == (Operator == "=");
                return result != Negated;
            }
        }

        private static List<Condition> Parse(string where)
        {
            List<string> tokens = new List<string>();
            foreach (Match t in Regex.Matches(where, @"\s*('(?:\\.|[^'\\])*'|""(?:\\.|[^""\\])*""|!=|<>|=|[\w.]+)"))
                tokens.Add(t.Groups[1].Value);
            List<Condition> conditions = new List<Condition>();
            int i = 0;
            while (i < tokens.Count)
            {
                Condition c = new Condition();
                if (tokens[i].Equals("not", StringComparison.OrdinalIgnoreCase))
                {
                    c.Negated = true;
                    i++;
                }
                if (i + 3 > tokens.Count)
                    throw new ManagementException("Invalid query ", 0x80041017);
                c.Property = tokens[i];
                c.Operator = tokens[i + 1].ToLowerInvariant() == "<>" ? "!=" : tokens[i + 1].ToLowerInvariant();
                string value = tokens[i + 2];
                if (value.Length < 2 || (value[0] != '\'' && value[0] != '"') ||
                    (c.Operator != "=" && c.Operator != "!=" && c.Operator != "like"))
                    throw new ManagementException("Invalid query ", 0x80041017);
                c.Value = Regex.Replace(value.Substring(1, value.Length - 2), @"\\(.)", "$1");
                conditions.Add(c);
                i += 3;
                if (i < tokens.Count && !tokens[i++].Equals("and", StringComparison.OrdinalIgnoreCase))
                    throw new ManagementException("Invalid query ", 0x80041017);
            }
            return conditions;
        }
    }
}
