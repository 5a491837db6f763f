/*
 * Builds a machine fingerprint once per process from WMI. The static constructor fills a single
 * shared instance with baseboard and BIOS serial numbers, disk drive models and the MAC addresses
 * of IP-enabled adapters. Each value joins every matching WMI object with a leading separator, so
 * several boards or adapters all contribute. ComputerCode then joins the four values into one
 * string capped at 100 characters.
 */
using System;
using System.Management;
using System.Linq;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// 机器码操作类（获取机器码需引用System.Management.dll）
    /// </summary>
    public class MachineCode
    {
        /// <summary>
        /// 返回当前机器的机器码信息
        /// </summary>
        public static MachineCode CurrentMachineCode { get; private set; }

        /// <summary>
        /// The static constructor starts each field at empty, so the appends below never begin from
        /// null.
        /// </summary>
        private string _baseBoardID;
        private string _hardDiskID;
        private string _biosID;
        private string _mac;

        /// <summary>
        /// 获取或设置主板序列号
        /// </summary>
        public string BaseBoardID
        {
            get { return this._baseBoardID; }
            set { this._baseBoardID = value; }
        }

        /// <summary>
        /// 获取或设置硬盘序列号
        /// </summary>
        public string HardDiskID
        {
            get { return this._hardDiskID; }
            set { this._hardDiskID = value; }
        }

        /// <summary>
        /// 获取或设置BIOS序列号
        /// </summary>
        public string BiosID
        {
            get { return this._biosID; }
            set { this._biosID = value; }
        }

        /// <summary>
        /// 获取或设置MAC地址
        /// </summary>
        public string Mac
        {
            get { return this._mac; }
            set { this._mac = value; }
        }

        /// <summary>
        /// Runs once, before the first use of the type; an exception from any WMI query surfaces as
        /// TypeInitializationException to every later caller.
        /// </summary>
        static MachineCode()
        {
            //实例化机器码操作类
            MachineCode m = new MachineCode();
            m.BaseBoardID = string.Empty;
            m.BiosID = string.Empty;
            m.HardDiskID = string.Empty;
            m.Mac = string.Empty;

            // Published before the queries, so the fields below are filled through the shared
            // instance.
            CurrentMachineCode = m;
            //获取主板序列号
            var moc1 = (new ManagementClass("Win32_BaseBoard")).GetInstances();
            // Objects without a serial number are skipped, and the rest are appended as "|serial",
            // so boards "A" and "B" give "|A|B".
            var baseboardBoards = moc1.Cast<ManagementObject>().Where(mo => mo.Properties["SerialNumber"].Value != null);
            foreach (var mo in baseboardBoards)
            {
                CurrentMachineCode.BaseBoardID += string.Format("|{0}", mo.Properties["SerialNumber"].Value.ToString().Trim());
            }
            // Trim only strips whitespace at the ends, so the leading separator stays.
            CurrentMachineCode.BaseBoardID = CurrentMachineCode.BaseBoardID.Trim();

            //获取BIOS序列号
            moc1 = (new ManagementClass("Win32_Bios")).GetInstances();
            var biosBios = moc1.Cast<ManagementObject>().Where(mo => mo.Properties["SerialNumber"].Value != null);
            foreach (var mo in biosBios)
            {
                CurrentMachineCode.BiosID += string.Format("|{0}", mo.Properties["SerialNumber"].Value.ToString().Trim());
            }
            CurrentMachineCode.BiosID = CurrentMachineCode.BiosID.Trim();

            //获取硬盘序列号
            moc1 = (new ManagementClass("Win32_DiskDrive")).GetInstances();
            // Uses the drive Model rather than a serial number, so identical drives yield
            // identical text.
            var disks = moc1.Cast<ManagementObject>().Where(mo => mo.Properties["Model"].Value != null);
            foreach (var mo in disks)
            {
                CurrentMachineCode.HardDiskID += string.Format("|{0}", mo.Properties["Model"].Value.ToString().Trim());
            }
            CurrentMachineCode.HardDiskID = CurrentMachineCode.HardDiskID.Trim();

            //获取MAC地址
            moc1 = (new ManagementClass("Win32_NetworkAdapterConfiguration")).GetInstances();
            // Keeps only adapters that have an IP address and report IPEnabled as true.
            var macs = moc1.Cast<ManagementObject>().Where(mo =>
            {
                if (mo.Properties["IpAddress"].Value == null)
                {
                    return false;
                }
                return System.Convert.ToBoolean(mo.Properties["IPEnabled"].Value);
            });

            foreach (var mo in macs)
            {
                CurrentMachineCode.Mac += string.Format("|{0}", mo.Properties["MacAddress"].Value.ToString().Trim());
            }
            // Swaps each separator for a dash character, so "|M1|M2" becomes "–M1–M2".
            CurrentMachineCode.Mac = CurrentMachineCode.Mac.Trim().Replace("|", "–");

        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        public string ComputerCode
        {
            get
            {
                // Order is board, BIOS, MAC, disk; the values "|A", "|B", "–M" and "|D" give
                // "|A-|B-–M-|D".
                string code = string.Format("{0}-{1}-{2}-{3}", this.BaseBoardID, this.BiosID, this.Mac, this.HardDiskID);

                // Anything past the first 100 characters is cut, so trailing parts such as disk
                // models may be lost or partial.
                if (code.Length > 100)
                {
                    return code.Substring(0, 100);
                }
                else
                {
                    return code;
                }
            }
        }
    }
}
