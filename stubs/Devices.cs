// Stand-in for the vendor's device library. No device is rebuilt: this simulates one attached
// keyboard, whose feature reports are kept in memory.
namespace Saitek.Devices
{
    using System;
    using System.Collections.Generic;

    public class Device
    {
        public Device(ushort vid, ushort pid, string linkName)
        {
            Vid = vid;
            Pid = pid;
            LinkName = linkName;
        }

        public ushort Vid { get; private set; }
        public ushort Pid { get; private set; }
        public string LinkName { get; private set; }
    }

    /// <summary>
    /// The keyboard that the host hands the pages: here always the simulated one.
    /// </summary>
    public class TorontoDevice : Device
    {
        internal const string SimulatedLinkName = @"\\?\hid#simulated-keyboard";

        public TorontoDevice()
            : base(0x1234, 0x5678, SimulatedLinkName)
        {
        }
    }

    public class DeviceList
    {
        private readonly Guid m_interfaceGuid;

        public DeviceList(Guid interfaceGuid)
        {
            m_interfaceGuid = interfaceGuid;
            Devices = new List<Device>();
        }

        public List<Device> Devices { get; private set; }

        /// <summary>
        /// The simulated keyboard has one interface, a HID one.
        /// </summary>
        public void EnumerateExistingDevices()
        {
            Devices.Clear();
            if (m_interfaceGuid == HidDevice.InterfaceGuid)
            {
                Devices.Add(new TorontoDevice());
            }
        }
    }

    public static class FeatureIds
    {
        /// <summary>
        /// The report id, which is the report's first byte.
        /// </summary>
        public enum FeatureId : byte
        {
            Backlight = 2,
        }
    }

    public class HidCapabilities
    {
        public int FeatureReportByteLength { get; internal set; }
    }

    public class HidDevice
    {
        /// <summary>
        /// The reports last written, by link and then by report id.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<byte, byte[]>> s_reports =
            new Dictionary<string, Dictionary<byte, byte[]>>();

        private readonly Dictionary<byte, byte[]> m_reports;

        public static readonly Guid InterfaceGuid = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");

        public HidDevice(string linkName)
        {
            if (!s_reports.TryGetValue(linkName, out m_reports))
            {
                m_reports = new Dictionary<byte, byte[]>();
                s_reports[linkName] = m_reports;
            }

            // The backlight report: its id, then three levels for each of the three modes.
            Capabilities = new HidCapabilities { FeatureReportByteLength = 10 };
        }

        public HidCapabilities Capabilities { get; private set; }

        /// <summary>
        /// Returns 0 once the report is kept under its first byte.
        /// </summary>
        public int SetFeature(byte[] data)
        {
            m_reports[data[0]] = (byte[])data.Clone();
            return 0;
        }

        /// <summary>
        /// Returns a copy of the last report of that id, or one with every level 0.
        /// </summary>
        public byte[] GetFeature(FeatureIds.FeatureId id)
        {
            byte[] report;
            if (m_reports.TryGetValue((byte)id, out report))
            {
                return (byte[])report.Clone();
            }

            report = new byte[Capabilities.FeatureReportByteLength];
            report[0] = (byte)id;
            return report;
        }
    }
}
