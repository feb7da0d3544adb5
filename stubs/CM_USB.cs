// Stand-in for the maker's CM_USB library, which can't be had: only the members this program
// calls, written from its callers. It finds the virtual COM ports of USB serial devices in the
// Windows registry.
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Microsoft.Win32;

namespace CM_USB
{
    public static class V_COM
    {
        /// <summary>
        /// One entry per connected USB serial device whose hardware id contains id, e.g.
        /// "VID_04D8&amp;PID_F3F1". Windows keeps the entries of unplugged devices, so only ports
        /// that are present now are returned. An empty list where there are none.
        /// </summary>
        public static List<USB.USBDeviceInfo> Get_COM_Device_By_ID(string id)
        {
            List<USB.USBDeviceInfo> devices = new List<USB.USBDeviceInfo>();
            string[] presentPorts = SerialPort.GetPortNames();

            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB"))
            {
                if (usb == null)
                    return devices;

                foreach (string hardwareId in usb.GetSubKeyNames().Where(n => n.ToUpperInvariant().Contains(id.ToUpperInvariant())))
                {
                    using (RegistryKey device = usb.OpenSubKey(hardwareId))
                    {
                        foreach (string instance in device.GetSubKeyNames())
                        {
                            using (RegistryKey parameters = device.OpenSubKey(instance + @"\Device Parameters"))
                            {
                                string port = parameters == null ? null : parameters.GetValue("PortName") as string;
                                if (port != null && presentPorts.Contains(port))
                                    devices.Add(new USB.USBDeviceInfo { ComPort = port });
                            }
                        }
                    }
                }
            }
            return devices;
        }
    }
}

namespace CM_USB.USB
{
    public class USBDeviceInfo
    {
        /// <summary>
        /// The port name, e.g. "COM5".
        /// </summary>
        public string ComPort { get; set; }
    }
}
