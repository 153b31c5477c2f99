using System;
using System.Reflection;
using System.Text;
using CSysSvcApiStandIn;
using NSysSvcApi;

namespace NSysSvcApi.Example
{
    /// <summary>
    /// Uses SysSvcApi as an application on the terminal would, here over the two stand-ins.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // On the terminal the OS delivers the service's notices; here the host connects the
            // device stand-in to the message windows.
            DeviceHost.Connect();
            SysSvcApi Api = new SysSvcApi();

            // Both start at zero and are filled through ref by the read calls below.
            ushort nBrightness = 0, nSeconds = 0;
            Api.BacklightWriteBrightness(SysSvcApi.MODE_AC, 8);
            Api.BacklightReadBrightness(SysSvcApi.MODE_AC, ref nBrightness);
            Api.BacklightWriteTimeoutValue(SysSvcApi.MODE_AC, 60);
            Api.BacklightReadTimeoutValue(SysSvcApi.MODE_AC, ref nSeconds);
            Console.WriteLine("AC brightness: " + nBrightness + ", AC backlight timeout: " + nSeconds + " s");

            IPM_PRODUCT_OP Clock = IPM_PRODUCT_OP.IPM_OP_AUTO;
            Api.SetCpuClock(IPM_PRODUCT_OP.IPM_OP_416MHZ);
            Api.GetCpuClock(ref Clock);
            Console.WriteLine("CPU clock: " + Clock);
            // Prints the result code rather than the clock; the tests expect
            // SYSSVC_RESULT_UNSUPPORTED here, with the 416 MHz clock left in place.
            Console.WriteLine("CPU clock 104 MHz: " + Api.SetCpuClock(IPM_PRODUCT_OP.IPM_OP_104MHZ));

            VERSION_INOFS VersionInfos = new VERSION_INOFS();
            Api.GetSoftwareVersion(ref VersionInfos);
            // CEOSVer is a fixed-size, NUL-padded byte array, so the trailing NULs are trimmed
            // before printing.
            Console.WriteLine("OS version: " + Encoding.ASCII.GetString(VersionInfos.CEOSVer).TrimEnd('\0'));
            Console.WriteLine("Device id: " + Api.DeviceID);
            HW_OPTIONS Options = new HW_OPTIONS();
            Api.GetHardwareOptions(ref Options);
            Console.Write("Hardware options:");
            // Reflection prints every public field of the filled struct as name=value, so no field
            // has to be named here.
            foreach (FieldInfo Field in typeof(HW_OPTIONS).GetFields())
            {
                Console.Write(" " + Field.Name + "=" + Field.GetValue(Options));
            }
            Console.WriteLine();

            // The callback is registered before EnterSuspendState; one suspend then prints an
            // entering notice followed by a waking one.
            Api.SleepWakeupNotificationSet(delegate (bool bEnterSleep)
            {
                Console.WriteLine("Sleep/wake notice: " + (bEnterSleep ? "entering sleep" : "waking"));
            });
            Api.EnterSuspendState();
            Api.Dispose();
        }
    }
}
