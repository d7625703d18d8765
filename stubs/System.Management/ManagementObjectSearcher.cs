// Stand-in for Windows management (WMI, System.Management), which works only on Windows: the queries
// HardDriveHelper runs, "select * from <class>", answered from this Linux machine.
// Win32_OperatingSystem: Caption is PRETTY_NAME of /etc/os-release, Version the kernel release.
// Win32_Processor: Name is the "model name" of the first processor in /proc/cpuinfo; where the kernel
// gives none (Arm), its "CPU implementer" and "CPU part" codes.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string queryString) : this(new ObjectQuery(queryString)) { }

        public ManagementObjectCollection Get()
        {
            string clase = query.QueryString.Split(' ').Last();
            ManagementObject mo = new ManagementObject();

            switch (clase.ToLowerInvariant())
            {
                case "win32_operatingsystem":
                    string pretty = File.ReadAllLines("/etc/os-release").First(l => l.StartsWith("PRETTY_NAME="));
                    mo["Caption"] = pretty.Substring("PRETTY_NAME=".Length).Trim('"');
                    mo["Version"] = File.ReadAllText("/proc/sys/kernel/osrelease").Trim();
                    break;
                case "win32_processor":
                    Dictionary<string, string> cpu = File.ReadAllText("/proc/cpuinfo").Split("\n\n")[0].Split('\n')
                        .Where(l => l.Contains(':')).GroupBy(l => l.Split(':')[0].Trim())
                        .ToDictionary(g => g.Key, g => g.First().Split(':', 2)[1].Trim());
                    mo["Name"] = cpu.TryGetValue("model name", out string name)
                        ? name : "CPU implementer " + cpu["CPU implementer"] + " part " + cpu["CPU part"];
                    break;
                default:
                    throw new ArgumentException("Invalid class: " + clase);
            }

            return new ManagementObjectCollection { mo };
        }
    }
}
