/*
 * Checks the control calls that sit beside plain acquisition: the test register and refused
 * privileged register access, resets, the metadata flag seen by the frame callback, the
 * region-of-interest window, fusion parameters and the light images frames carry, and the manual
 * blend gate. Each test gets a fresh driver and an open camera 0 from CameraTest and sets values
 * through RoundTrip or direct calls. Where the output matters, it grabs frames with Grab or drives
 * AcquireImage itself.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
using static DallaLin.TeldetraCHVSCamera;

namespace DallaLin.Tests
{
    /// <summary>Registers, resets, metadata, region of interest, fusion, blend.</summary>
    public class ControlTests : CameraTest
    {
        const TeldetraResult ParamErr = TeldetraResult.TELDETRA_PARAM_ERR;

        /// <summary>
        /// Writing a test value and then zero shows the register holds each write. Every privileged
        /// call, given an empty key, must answer TELDETRA_NO_LISENCE, spelt as the enum has it.
        /// </summary>
        [Fact]
        public void TestRegisterIsKeptAndFactoryAccessIsRefused()
        {
            RoundTrip(TeldetraCHVS_Set_Dev_TestReg_NET, TeldetraCHVS_Get_Dev_TestReg_NET, 0xA5A5u, 0u);
            // Two-word buffer shared by the multiple-word read and write calls, whose count
            // argument is also 2.
            var words = new uint[2];
            var refused = new[]
            {
                Advanced_Permissions_Register_Read_Single_NET(Handle, "", 0, out _),
                Advanced_Permissions_Register_Read_Multiple_NET(Handle, "", 0, words, 2),
                Advanced_Permissions_Register_Write_ALL_NET(Handle, "", 0, 1),
                Advanced_Permissions_Register_Write_Single_NET(Handle, "", 0, 1, 1),
                Advanced_Permissions_Register_Write_Multiple_NET(Handle, "", 0, words, 2),
                Advanced_Permissions_Block_Read_NET(Handle, "", 0, out _, 4, 1),
                Advanced_Permissions_Block_Write_NET(Handle, "", 0, 0, 4, 1),
            };
            Assert.All(refused, r => Assert.Equal(TeldetraResult.TELDETRA_NO_LISENCE, r));
        }

        [Fact]
        public void ResetsRestoreDefaultsButNotWhileGrabbing()
        {
            // A non-default height and register value are set first so that the FPGA reset's
            // effect can be seen afterwards.
            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 4, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Dev_TestReg_NET(Handle, 7, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            // While grabbing, both resets are refused; the same FPGA reset succeeds once Stop has
            // run.
            Assert.Equal(TeldetraResult.TELDETRA_RUNNING_FORBIDDEN, TeldetraCHVS_Cmd_FPGAReset_NET(Handle, 0));
            Assert.Equal(TeldetraResult.TELDETRA_RUNNING_FORBIDDEN, TeldetraCHVS_Cmd_DeviceReset_NET(Handle, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            Assert.Equal(OK, TeldetraCHVS_Cmd_FPGAReset_NET(Handle, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Img_TransHeight_NET(Handle, out var height, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Dev_TestReg_NET(Handle, out var register, 0));
            // After the reset, the height reads 1024 and the register reads 0, not the 4 and 7
            // written before it.
            Assert.Equal((1024u, 0u), (height, register));
        }

        [Fact]
        public void MetadataStateReachesFrameReady()
        {
            RoundTrip(TeldetraCHVS_Set_MetaData_State_NET, TeldetraCHVS_Get_MetaData_State_NET, TeldetraCHVS_FuncEnable.Teldetra_Enable);
            // A cast value of 2 must be rejected by the metadata setter.
            Assert.Equal(ParamErr, TeldetraCHVS_Set_MetaData_State_NET(Handle, (TeldetraCHVS_FuncEnable)2, 0));
            // Null until the first FrameReady call; ??= keeps that first frame's MetaEnable, so
            // later callbacks don't overwrite it, and Assert.True fails if no callback ran.
            bool? meta = null;
            RunHookFnPtr ready = (handle, info, buffer, context) =>
                meta ??= Marshal.PtrToStructure<TeldetraCHVS_ProcessInfo>(info).MetaEnable;
            Assert.Equal(OK, TeldetraCHVS_RegisterCallback_NET(Handle, TELDETRA_Event_FrameReady, ready, IntPtr.Zero));
            Grab();
            Assert.True(meta);
            // Keeps the delegate reachable through the grab, so the function pointer handed to the
            // driver stays valid while frames arrive.
            GC.KeepAlive(ready);
        }

        [Fact]
        public void RegionOfInterestCutsTheFrame()
        {
            // A start past the end (300 > 100) and an end of 4097 are both refused; 100..300 is
            // accepted.
            Assert.Equal(ParamErr, TeldetraCHVS_Set_ROI_Rangle_NET(Handle, 300, 100, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_ROI_Rangle_NET(Handle, 0, 4097, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_ROI_Rangle_NET(Handle, 100, 300, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_ROI_Rangle_NET(Handle, out var start, out var end, 0));
            Assert.Equal((100, 300), (start, end));
            RoundTrip(TeldetraCHVS_Set_ROI_Enable_NET, TeldetraCHVS_Get_ROI_Enable_NET, TeldetraCHVS_FuncEnable.Teldetra_Enable);
            // With the window enabled, the reported buffer width is 300 - 100 = 200.
            Assert.Equal(OK, TeldetraCHVS_Get_DevPrm_NET(Handle, (int)TELDETRA_PRM_BUFFER_ROI_WIDTH, out var width));
            Assert.Equal(200, (int)width);
            var frame = Grab();
            Assert.Equal((200u, 200u), (frame.width, frame.step));
            // Frames start at column 100, so byte 0 holds 100; with a step of 200, byte 201 is row
            // 1, window column 1, i.e. column 101, holding 101.
            Assert.Equal((100, 101), (Pixel(frame.p_data, 0), Pixel(frame.p_data, 201)));
        }

        [Fact]
        public void FusionParametersRoundTripAndFramesCarryTheLightImages()
        {
            var param = new PMSFusionParam
            {
                IfOutAlbedo = 1, IfOutHeightMap = 1, SamplingRate = 0.5, SmoothKernalSize = 5, MaxIteration = 30,
                BaseGrayval_normalz = 128, EmphasizeCoeff_heightmap = 2.25, enableQuickMode = true,
                enablePartRows = true, partRows = 64, partCols = 32, IfOpenIlluminationCorrector = 1, enableCUDA = true,
            };
            // The read-back structure must compare equal to the one written, field for field.
            Assert.Equal(OK, TeldetraCHVS_Set_PMSFusion_Param_NET(Handle, param, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_PMSFusion_Param_NET(Handle, out var got, 0));
            Assert.Equal(param, got);

            RoundTrip(TeldetraCHVS_Set_PMSFusion_Enable_NET, TeldetraCHVS_Get_PMSFusion_Enable_NET, TeldetraCHVS_FuncEnable.Teldetra_Enable);
            // The triple-light mode is set so that the grabbed frame carries three light images
            // for fusion.
            Assert.Equal(OK, TeldetraCHVS_Set_LED_TriggerMode_NET(Handle, TeldetraCHVS_LED_TriggerMode.LED_TripleIndependentBrightness, 0));
            // Height 3 is grabbed so the fusion height reported in the frame can be told apart
            // from the default of 4.
            var frame = Grab(height: 3);
            Assert.True(frame.isFusion);
            Assert.Equal((4096u, 3u), (frame.PMSFusionWidth, frame.PMSFusionHeight));
            // The first three fusion image pointers must be the frame's own three data pointers,
            // and the fourth must be zero.
            Assert.Equal(new[] { frame.p_data, frame.p_data2, frame.p_data3, IntPtr.Zero }, frame.PMSFusionImagesData[..4]);
        }

        [Fact]
        public void ManualBlendGatesChannelOne()
        {
            // Timer first and then ManualControl, which leaves the end source in manual mode.
            RoundTrip(TeldetraCHVS_Set_Acq_BlendEnd_TrigSource_NET, TeldetraCHVS_Get_Acq_BlendEnd_TrigSource_NET,
                TeldetraCHVS_BlendTriggerEndSource.Timer, TeldetraCHVS_BlendTriggerEndSource.ManualControl);
            RoundTrip(TeldetraCHVS_Set_Acq_BlendEnd_TimerMS_NET, TeldetraCHVS_Get_Acq_BlendEnd_TimerMS_NET, 2.5f);
            RoundTrip(TeldetraCHVS_Set_Acq2_BlendStart_IOMode_NET, TeldetraCHVS_Get_Acq2_BlendStart_IOMode_NET,
                TeldetraCHVS_BlendTriggerIOMode.Input1_Falling);
            RoundTrip(TeldetraCHVS_Set_Acq2_BlendEnd_TriggerNum_NET, TeldetraCHVS_Get_Acq2_BlendEnd_TriggerNum_NET, 12u);
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq_BlendStart_TrigSource_NET(Handle, (TeldetraCHVS_BlendTriggerStartSource)2, 0));
            // None of the channel-two or start-source calls above may touch channel one's
            // blend-end IO mode, which must still read Input0_Rising.
            Assert.Equal(OK, TeldetraCHVS_Get_Acq_BlendEnd_IOMode_NET(Handle, out var untouched, 0));
            Assert.Equal(TeldetraCHVS_BlendTriggerIOMode.Input0_Rising, untouched);

            // With blend enabled and started by hand, channel one makes no frames until
            // ManualStart.
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_Blend_Enable_NET(Handle, TeldetraCHVS_FuncEnable.Teldetra_Enable, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_BlendStart_TrigSource_NET(Handle, TeldetraCHVS_BlendTriggerStartSource.ManualControl, 0));
            // The short comb timeout lets each AcquireImage that has no frame return
            // TELDETRA_TIMEOUT quickly.
            Assert.Equal(OK, TeldetraCHVS_Set_Img_CombTimeout_NET(Handle, 50, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 4, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            var before = TeldetraCHVS_AcquireImage_NET(Handle, out _);
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_BlendStart_ManualStart_NET(Handle, 0));
            var during = TeldetraCHVS_AcquireImage_NET(Handle, out _);
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_BlendEnd_ManualEnd_NET(Handle, 0));
            System.Threading.Thread.Sleep(20);  // a frame begun before the end may still be queued
            // Clearing after the pause drops any frame made before ManualEnd, so the next
            // AcquireImage can only time out.
            Assert.Equal(OK, TeldetraCHVS_Set_DevPrm_NET(Handle, (int)TELDETRA_PRM_CLEAR_BUFFER, 0));
            var after = TeldetraCHVS_AcquireImage_NET(Handle, out _);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            // The three results are checked only after Stop, so a failed expectation still leaves
            // acquisition stopped for Dispose.
            Assert.Equal((TeldetraResult.TELDETRA_TIMEOUT, OK, TeldetraResult.TELDETRA_TIMEOUT), (before, during, after));
        }
    }
}
