/*
 * Copies a driver INF file from the Drivers folder under the working directory into the Windows
 * driver store through setupapi, then prints whether the call succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace DTRDriverSetup
{
    class Program
    {
        [DllImport("setupapi.dll", EntryPoint = "SetupCopyOEMInf")]
        public static extern bool SetupCopyOEMInf(
              string SourceInfFileName
            , string OEMSourceMediaLocation
            , Int32 OEMSourceMediaType
            , Int32 CopyStyle
            , string DestinationInfFileName
            , Int32 DestinationInfFileNameSize
            , Int32 RequiredSize
            , string DestinationInfFileNameComponent
            );
        [STAThread]
        static void Main(string[] args)
        {
            //安装usb驱动
            try
            {
                // The path comes from the current working directory, not the executable's folder,
                // so starting elsewhere prints False; any exception is swallowed silently.
                Console.WriteLine(SetupCopyOEMInf(Environment.CurrentDirectory + @"\Drivers\slabvcp.inf", null, 0x0, 0x0, null, 0, 0, null));
            }
            catch { }
        }
    }
}
