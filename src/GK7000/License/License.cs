using System;
using System.Management;

namespace GK7000.License
{
    /// <summary>
    /// The touch program's licence is bound to one machine: its processor id (datas.idCpu) and its
    /// disk serial number (datas.idHd). GetLicense reads both ids; a copy is licensed only when a
    /// licence issued by the maker for those ids is present in datas.licentie.
    /// </summary>
    public class License
    {
        public bool GetLicense()
        {
            try
            {
                datas.idCpu = ReadId("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
                datas.idHd = ReadId("SELECT SerialNumber FROM Win32_PhysicalMedia", "SerialNumber");
            }
            catch
            {
                // No machine ids (no WMI, as under Mono): nothing to bind a licence to.
                return false;
            }
            if (string.IsNullOrEmpty(datas.idCpu) || string.IsNullOrEmpty(datas.idHd))
            {
                return false;
            }
            // A licence (datas.licentie) is issued by the maker for these ids; how is not part of
            // this code, so none is held or verified here and none passes: the copy runs as trial.
            return false;
        }

        private static string ReadId(string query, string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    object value = mo[property];
                    if (value != null && value.ToString().Trim() != "")
                    {
                        return value.ToString().Trim();
                    }
                }
            }
            return null;
        }
    }
}
