// Stand-in for Windows management (WMI, System.Management), which works only on Windows: the object
// HardDriveHelper reads by path, Win32_LogicalDisk.DeviceID="X:", where X is the first character of
// the working directory. On Linux that drive is the file system holding the working directory:
// VolumeSerialNumber is its file system id (statfs f_fsid, both words in hex), Size its total bytes.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string path;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ManagementObject() { }

        public ManagementObject(string path)
        {
            this.path = path;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            set { properties[propertyName] = value; }
        }

        /// <summary>
        /// Reads the logical disk the path names; any other object or drive is not found.
        /// </summary>
        public void Get()
        {
            string drive = Environment.CurrentDirectory.Substring(0, 1) + ":";
            if (!string.Equals(path, "win32_logicaldisk.deviceid=\"" + drive + "\"", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Not found: " + path);

            byte[] buf = new byte[256]; // struct statfs: 120 bytes on 64-bit Linux
            if (statfs(Environment.CurrentDirectory, buf) != 0)
                throw new IOException("statfs failed, errno " + Marshal.GetLastPInvokeError());

            // f_fsid at offset 56 (two ints), f_blocks at 16 counted in f_frsize bytes at 72
            this["VolumeSerialNumber"] = BitConverter.ToUInt32(buf, 56).ToString("X8") + BitConverter.ToUInt32(buf, 60).ToString("X8");
            this["Size"] = BitConverter.ToUInt64(buf, 16) * BitConverter.ToUInt64(buf, 72);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statfs(string path, byte[] buf);
    }
}
