// Example of the bindings: starts the driver, lists the cameras, opens one, grabs a few frames of a
// fake pattern, saves the settings to a config file and closes.
// Usage: dotnet run --project example -- [camera index, 0] [config file, in the temporary folder]
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using DallaLin;
using static DallaLin.TeldetraCHVSCamera;

// Every driver call goes through Check, which on any result other than OK reports it, terminates
// the driver and exits with code 1, so each later step can assume the earlier ones worked.
// Initialize runs first, then the chosen camera is opened and set to a fake pattern 64 lines high.
// A frame-ready callback counts down three frames while the main thread waits. One more frame is
// then pulled directly, and stop, close and terminate run in that order.
int index = args.Length > 0 ? int.Parse(args[0]) : 0;
string config = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "teldetra-example.cfg");

// The builder's capacity is passed alongside it as the buffer size.
var version = new StringBuilder(64);
Check(TeldetraCHVS_Initialize_NET(), "Initialize");
Check(TeldetraCHVS_SoftWare_Version_NET(version, version.Capacity), "SoftWare_Version");
Console.WriteLine($"Driver {version}");

Check(TeldetraCHVS_FindDevice_NET(out var list), "FindDevice");
for (int i = 0; i < list.DeviceCount; i++)
{
    var device = list.DeviceInfo[i];
    bool gige = device.TransLayerType == TELDETRA_GIGE_DEVICE;
    var (place, serial) = gige
        ? (device.SpecialInfo.GigeInfo[0].Ip, device.SpecialInfo.GigeInfo[0].SN)
        : (device.SpecialInfo.CamLInfo[0].FullName, device.SpecialInfo.CamLInfo[0].SerialNumber);
    Console.WriteLine($"Camera {i}: {device.TeldetraType}, {(gige ? "GigE" : "Camera Link")}, {place}, SN {serial}");
}

Check(TeldetraCHVS_Cmd_Open_NET(out var camera, index), "Cmd_Open");
Check(TeldetraCHVS_Set_Acq_TrigSource_NET(camera, TeldetraCHVS_LineTriggerSource.Fake_Pattern, 0), "Set_Acq_TrigSource");
Check(TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(camera, TeldetraCHVS_FakePatternMode.FPGA_Increase, 0), "Set_Acq_Fake_FPGA_Mode");
Check(TeldetraCHVS_Set_Img_TransHeight_NET(camera, 64, 0), "Set_Img_TransHeight");

using var frames = new CountdownEvent(3);
RunHookFnPtr frameReady = (handle, info, buffer, context) =>
{
    // Once three frames are counted, later callbacks return early, since Signal on a set
    // CountdownEvent throws.
    if (frames.IsSet) return;
    Print("FrameReady", Marshal.PtrToStructure<TeldetraCHVS_Buffer>(buffer));
    frames.Signal();
};
Check(TeldetraCHVS_RegisterCallback_NET(camera, TELDETRA_Event_FrameReady, frameReady, IntPtr.Zero), "RegisterCallback");
Check(TeldetraCHVS_Cmd_Start_NET(camera), "Cmd_Start");
// Wait returns false if three frames have not arrived within five seconds; the result is ignored
// and the program goes on.
frames.Wait(TimeSpan.FromSeconds(5));
Check(TeldetraCHVS_AcquireImage_NET(camera, out var frame), "AcquireImage");
Print("AcquireImage", frame);
Check(TeldetraCHVS_Save_ConfigFile_NET(camera, config, 0), "Save_ConfigFile");
Console.WriteLine($"Settings saved to {config}");
Check(TeldetraCHVS_Cmd_Stop_NET(camera), "Cmd_Stop");
Check(TeldetraCHVS_Cmd_Close_NET(camera), "Cmd_Close");
Check(TeldetraCHVS_Terminate_NET(), "Terminate");
// Keeps the delegate reachable until after Terminate, so the collector cannot reclaim it while
// native code may still call it.
GC.KeepAlive(frameReady);

static void Print(string how, TeldetraCHVS_Buffer frame)
{
    var line = new byte[8];
    // Copies eight bytes from native memory, so the frame buffer must hold at least eight.
    Marshal.Copy(frame.p_data, line, 0, line.Length);
    Console.WriteLine($"{how}: frame {frame.frameIndex}, {frame.width} x {frame.height}, first pixels {string.Join(" ", line)}");
}

static void Check(TeldetraResult result, string call)
{
    if (result == TeldetraResult.TELDETRA_OK) return;
    Console.Error.WriteLine($"{call}: {result}");
    TeldetraCHVS_Terminate_NET();
    Environment.Exit(1);
}
