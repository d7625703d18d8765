/*
 * Reads machine details through WMI: the volume serial number and size of the logical disk that
 * holds the current directory, the operating system caption and version, and the processor names.
 * The drive letter is the first character of Environment.CurrentDirectory, so results follow the
 * working directory.
 */
using System;
using System.Linq;
using System.Management;

namespace DalraRio.Security
{
    public static class HardDriveHelper
    {
        public static string GetHDDSerialNumber()
        {
            // For "C:\app" this gives "C", and the WMI path becomes
            // win32_logicaldisk.deviceid="C:".
            string drive = System.Environment.CurrentDirectory.Substring(0, 1);
            ManagementObject dsk1 = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            dsk1.Get();
            return dsk1["VolumeSerialNumber"].ToString();
        }

        public static string GetHDDInfo()
        {
            string drive = System.Environment.CurrentDirectory.Substring(0, 1);
            ManagementObject dsk1 = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            dsk1.Get();
            return string.Format("Hard Disk Size {0} bytes", dsk1["Size"]);
        }
        public static string GetOSInfo()
        {
            ObjectQuery oq = new ObjectQuery("select * from win32_OperatingSystem");
            ManagementObjectSearcher query1 = new ManagementObjectSearcher(oq);
            string Value = string.Empty;
            foreach (ManagementObject mo in query1.Get())
            {
                // Each instance is appended with no separator between them.
                Value += string.Format("{0} V{1}", mo["Caption"], mo["Version"]);
            }
            return Value;
        }

        public static string GetMicroInfo()
        {
            string Value = string.Empty;

            ManagementObjectSearcher mgmt = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
            foreach (ManagementObject mo in mgmt.Get())
            {
                // A null Name adds nothing, and several processors are joined with no separator.
                Value += mo["Name"]?.ToString();
            }

            return Value;
        }
    }
}
