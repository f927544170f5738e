/*
 * Exercises the driver lifecycle and the acquisition path of camera 0: version text, device
 * discovery, opening and closing by index, removal callbacks, the five event callbacks,
 * AcquireImage, timeouts and the last error, TELDETRA_PRM device parameters, buffer clearing, and
 * configuration files. Tests start and stop acquisition themselves or through Grab. Each test
 * keeps its registered delegates alive with GC.KeepAlive until the driver can no longer call them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;
using static DallaLin.TeldetraCHVSCamera;

namespace DallaLin.Tests
{
    /// <summary>Driver, cameras, connecting, grabbing, device parameters, configuration files.</summary>
    public class DriverTests : CameraTest
    {
        [Fact]
        public void VersionNeedsRoomForItsText()
        {
            // The capacity of 64 is passed as the buffer length and leaves room for the version
            // text.
            var version = new StringBuilder(64);
            Assert.Equal(OK, TeldetraCHVS_SoftWare_Version_NET(version, version.Capacity));
            Assert.Contains("1.0.0", version.ToString());
            // A four-character buffer can't hold text containing the five characters of "1.0.0",
            // so the call reports TELDETRA_CHAR_LENGTH_LESS.
            Assert.Equal(TeldetraResult.TELDETRA_CHAR_LENGTH_LESS, TeldetraCHVS_SoftWare_Version_NET(new StringBuilder(4), 4));

            // After Terminate, the old handle is refused; Dispose then calls Terminate again and
            // asserts OK, so a repeated terminate must succeed.
            Assert.Equal(OK, TeldetraCHVS_Terminate_NET());
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_Get_DevInfo_NET(Handle, out _));
        }

        [Fact]
        public void FindsAGigeAndACameraLinkCamera()
        {
            Assert.Equal(OK, TeldetraCHVS_FindDevice_NET(out var list));
            // Exactly two devices are listed, the GigE camera at index 0 and the CameraLink camera
            // at index 1, which are the indices Cmd_Open takes in the other tests.
            Assert.Equal(2, list.DeviceCount);
            var gige = list.DeviceInfo[0];
            Assert.Equal(TeldetraCHVS_DeviceType.TELDETRA_CHVS_363_10GM_BB, gige.TeldetraType);
            Assert.Equal(TELDETRA_GIGE_DEVICE, gige.TransLayerType);
            // Only the first entry of each transport's info array is read, for the listed device.
            Assert.Equal("127.0.0.1", gige.SpecialInfo.GigeInfo[0].Ip);
            Assert.Equal("TELDETRA_China", gige.SpecialInfo.GigeInfo[0].Vendor);
            Assert.NotEmpty(gige.SpecialInfo.GigeInfo[0].SN);
            var cameraLink = list.DeviceInfo[1];
            Assert.Equal(TeldetraCHVS_DeviceType.TELDETRA_CHVS_363_CLM_6M, cameraLink.TeldetraType);
            Assert.Equal(TELDETRA_CAMERALINK_DEVICE, cameraLink.TransLayerType);
            Assert.NotEmpty(cameraLink.SpecialInfo.CamLInfo[0].SerialNumber);

            // The handle opened on index 0 must report the same device type as list entry 0, which
            // ties open indices to list order.
            Assert.Equal(OK, TeldetraCHVS_Get_DevInfo_NET(Handle, out var info));
            Assert.Equal(gige.TeldetraType, info.TeldetraType);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Close_NET(Handle));
            // Once closed, the handle is refused with TELDETRA_PARAM_ERR.
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_Get_DevInfo_NET(Handle, out _));
        }

        [Fact]
        public void OpensEachCameraOnceAndReportsItsRemoval()
        {
            // Index 2 lies past the two listed devices, and index 0 is already open from the
            // constructor.
            Assert.Equal(TeldetraResult.TELDETRA_DEVICE_ID_ERR, TeldetraCHVS_Cmd_Open_NET(out _, 2));
            Assert.Equal(TeldetraResult.TELDETRA_DEVICE_CONNECTED, TeldetraCHVS_Cmd_Open_NET(out _, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Open_NET(out var second, 1));
            Assert.NotEqual(Handle, second);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Close_NET(second));
            // Closing the same handle twice: the second close is refused.
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_Cmd_Close_NET(second));

            var contexts = new List<IntPtr>();
            RemoveHookFnPtr removed = context => contexts.Add(context);
            // Context 42 is passed back unchanged to the removal callback.
            Assert.Equal(OK, TeldetraCHVS_RegisterCallback_DeviceRemove_NET(Handle, removed, (IntPtr)42));
            Assert.Equal(OK, TeldetraCHVS_Cmd_DeviceReset_NET(Handle, 0));
            Assert.Equal(OK, TeldetraCHVS_UnRegisterCallback_DeviceRemove_NET(Handle));
            Assert.Equal(OK, TeldetraCHVS_Cmd_DeviceReset_NET(Handle, 0));
            // Exactly one call with context 42: the reset before unregistering fires the callback,
            // and the one after it does not.
            Assert.Equal(new[] { (IntPtr)42 }, contexts);
            GC.KeepAlive(removed);
        }

        [Fact]
        public void GrabsFramesThroughCallbackAndAcquireImage()
        {
            var events = new List<uint>();
            var frames = new List<TeldetraCHVS_Buffer>();
            var hooks = new RunHookFnPtr[5];
            for (uint e = 0; e < 5; e++)
            {
                // A for-loop variable is shared by all iterations, so each lambda copies it;
                // capturing e directly would make every hook see 5.
                uint type = e;
                hooks[e] = (handle, info, buffer, context) =>
                {
                    // The locks guard the lists because the hooks may run on a driver thread while
                    // the test thread reads them.
                    lock (events) events.Add(type);
                    // The buffer is copied into a managed structure during the callback, while its
                    // pointer is still valid.
                    if (type == TELDETRA_Event_FrameReady) lock (frames) frames.Add(Marshal.PtrToStructure<TeldetraCHVS_Buffer>(buffer));
                };
                Assert.Equal(OK, TeldetraCHVS_RegisterCallback_NET(Handle, e, hooks[e], IntPtr.Zero));
            }
            // Event numbers run 0 to 4, so 5 is refused.
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_RegisterCallback_NET(Handle, 5, hooks[0], IntPtr.Zero));
            // AcquireImage is refused before Start, just as a second Start is refused while
            // running and a second Stop after stopping.
            Assert.Equal(TeldetraResult.TELDETRA_NOT_RUNNING_FORBIDDEN, TeldetraCHVS_AcquireImage_NET(Handle, out _));

            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 4, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            Assert.Equal(TeldetraResult.TELDETRA_RUNNING_FORBIDDEN, TeldetraCHVS_Cmd_Start_NET(Handle));
            Assert.Equal(OK, TeldetraCHVS_AcquireImage_NET(Handle, out var first));
            Assert.Equal(OK, TeldetraCHVS_AcquireImage_NET(Handle, out var second));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            Assert.Equal(TeldetraResult.TELDETRA_NOT_RUNNING_FORBIDDEN, TeldetraCHVS_Cmd_Stop_NET(Handle));

            // With the default Mono8 format, each of the 4096 pixels takes one byte, so the step
            // equals the width.
            Assert.Equal((4096u, 4u, 4096u), (first.width, first.height, first.step));
            Assert.Equal(first.frameIndex + 1, second.frameIndex);
            // Offset 4096 + 10 is row 1, column 10, which holds 10.
            Assert.Equal(10, Pixel(second.p_data, 4096 + 10));  // the default pattern, Increase
            // The event lists are read after Stop, so GrabStart must come first and GrabStop last.
            Assert.Equal(TELDETRA_Event_GrabStart, events[0]);
            Assert.Equal(TELDETRA_Event_GrabStop, events[^1]);
            Assert.True(frames.Count >= 2);
            // The first FrameReady frame has index 1, so frame indices start at 1.
            Assert.Equal(1ul, frames[0].frameIndex);
            GC.KeepAlive(hooks);
        }

        [Fact]
        public void TimesOutWhenTheSourceMakesNoLines()
        {
            int timeOuts = 0;
            // Interlocked is used because the timeout callback runs apart from the test thread.
            RunHookFnPtr onTimeOut = (handle, info, buffer, context) => Interlocked.Increment(ref timeOuts);
            Assert.Equal(OK, TeldetraCHVS_RegisterCallback_NET(Handle, TELDETRA_Event_TimeOut, onTimeOut, IntPtr.Zero));
            // An external IO trigger with nothing driving it produces no lines, so every frame
            // wait runs out.
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_TrigSource_NET(Handle, TeldetraCHVS_LineTriggerSource.External_IO, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Img_CombTimeout_NET(Handle, 50, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            Assert.Equal(TeldetraResult.TELDETRA_TIMEOUT, TeldetraCHVS_AcquireImage_NET(Handle, out _));
            // The pause gives the driver time to raise TimeOut events before Stop.
            Thread.Sleep(100);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            Assert.True(timeOuts > 0);

            var text = new StringBuilder(64);
            // The last error comes back both as the TELDETRA_TIMEOUT number and as the text of its
            // enum name.
            Assert.Equal(OK, TeldetraCHVS_AcquireError_NET(Handle, out var number, text, text.Capacity));
            Assert.Equal((uint)TeldetraResult.TELDETRA_TIMEOUT, number);
            Assert.Equal("TELDETRA_TIMEOUT", text.ToString());
            GC.KeepAlive(onTimeOut);
        }

        [Fact]
        public void DeviceParametersShapeTheFrames()
        {
            // Mono10 takes two bytes per pixel, which doubles the byte width read below.
            Assert.Equal(OK, TeldetraCHVS_Set_Img_PixFormat_NET(Handle, TeldetraCHVS_PixelFormat.Mono10, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM_BUFFER_ROI_HEIGHT, out var height));
            Assert.Equal(OK, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM_BUFFER_ROI_WIDTH, out var width));
            Assert.Equal(OK, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM_BUFFER_ROI_IMG_WIDTH, out var bytes));
            // The default height is 1024 and the width 4096 pixels, so the image width in bytes is
            // 4096 × 2 = 8192.
            Assert.Equal((1024, 4096, 8192), ((int)height, (int)width, (int)bytes));

            // Both light masks must round-trip through the generic parameter call.
            foreach (var mask in new[] { TELDETRA_VAL_TDI_LIGHT_AC, TELDETRA_VAL_TDI_LIGHT_BCD })
            {
                Assert.Equal(OK, TeldetraCHVS_Set_DevPrm_NET(Handle, (int)TELDETRA_PRM_TDI_LIGHT_TripleIndependentBrightness, (int)mask));
                Assert.Equal(OK, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM_TDI_LIGHT_TripleIndependentBrightness, out var got));
                Assert.Equal(mask, (uint)got);
            }
            // The sensor count can't be written, and the code built by TELDETRA_PRM(14, 4) is
            // refused on read.
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_Set_DevPrm_NET(Handle, (int)TELDETRA_PRM_SENSOR_COUNT, 2));
            Assert.Equal(TeldetraResult.TELDETRA_PARAM_ERR, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM(14, 4), out _));

            // Mono10 is still active, so the mirrored frame is read as 16-bit samples at byte
            // offsets 0 and 2.
            Assert.Equal(OK, TeldetraCHVS_Set_DevPrm_NET(Handle, (int)TELDETRA_PRM_BUFFER_FLIP, (int)TELDETRA_VAL_BUFFER_FLIP_HORIZONTAL));
            var mirrored = Grab();
            Assert.Equal(1023, Marshal.ReadInt16(mirrored.p_data));  // the Increase ramp read from its far end
            Assert.Equal(1022, Marshal.ReadInt16(mirrored.p_data, 2));
        }

        [Fact]
        public void ClearBufferDropsTheQueuedFrames()
        {
            ulong last = 0;
            RunHookFnPtr ready = (handle, info, buffer, context) =>
                Interlocked.Exchange(ref last, Marshal.PtrToStructure<TeldetraCHVS_Buffer>(buffer).frameIndex);
            Assert.Equal(OK, TeldetraCHVS_RegisterCallback_NET(Handle, TELDETRA_Event_FrameReady, ready, IntPtr.Zero));
            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 4, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            // Frames pile up in the queue during this pause.
            Thread.Sleep(100);
            Assert.Equal(OK, TeldetraCHVS_Set_DevPrm_NET(Handle, (int)TELDETRA_PRM_CLEAR_BUFFER, 0));
            ulong atClear = Interlocked.Read(ref last);
            Assert.Equal(OK, TeldetraCHVS_AcquireImage_NET(Handle, out var next));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            // A frame queued before the clear would carry an index below the one last reported, so
            // the next acquired frame must not.
            Assert.True(next.frameIndex >= atClear, $"frame {next.frameIndex} was queued before the clear at {atClear}");
            GC.KeepAlive(ready);
        }

        [Fact]
        public void ConfigFilesCarryTheSettingsOfOneCameraType()
        {
            // GetTempFileName creates both files; the finally block deletes them even when an
            // assertion fails.
            string file = Path.GetTempFileName(), other = Path.GetTempFileName();
            try
            {
                // A non-default height and gain are saved, so the values read back after the load
                // can only match through the file.
                Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 77, 0));
                Assert.Equal(OK, TeldetraCHVS_Set_Global_User_DGain_NET(Handle, 1.25, 0));
                Assert.Equal(OK, TeldetraCHVS_Save_ConfigFile_NET(Handle, file, 0));
                Assert.Equal(OK, TeldetraCHVS_Cmd_SensorReset_NET(Handle, 0));
                Assert.Equal(OK, TeldetraCHVS_Load_ConfigFile_NET(Handle, file, 0));
                Assert.Equal(OK, TeldetraCHVS_Get_Img_TransHeight_NET(Handle, out var height, 0));
                Assert.Equal(OK, TeldetraCHVS_Get_Global_User_DGain_NET(Handle, out var gain, 0));
                Assert.Equal((77u, 1.25), (height, gain));

                // Three kinds of bad load: a missing file, a plain text file, and a file saved by
                // camera 1, whose device type differs from camera 0.
                Assert.Equal(TeldetraResult.TELDETRA_FILE_OPEN_ERR, TeldetraCHVS_Load_ConfigFile_NET(Handle, file + ".missing", 0));
                File.WriteAllText(other, "not a configuration\n");
                Assert.Equal(TeldetraResult.TELDETRA_FILE_INVALID, TeldetraCHVS_Load_ConfigFile_NET(Handle, other, 0));
                Assert.Equal(OK, TeldetraCHVS_Cmd_Open_NET(out var cameraLink, 1));
                Assert.Equal(OK, TeldetraCHVS_Save_ConfigFile_NET(cameraLink, other, 0));
                Assert.Equal(TeldetraResult.TELDETRA_FILE_DEVICE_TYPE_ERR, TeldetraCHVS_Load_ConfigFile_NET(Handle, other, 0));
            }
            finally
            {
                File.Delete(file);
                File.Delete(other);
            }
        }
    }
}
