/*
 * Checks the acquisition and image settings of camera 0: line trigger and encoder settings with
 * the test patterns they select, channel two's separate settings, transfer height and pixel
 * format, frame counters and rates, LED exposure and trigger modes, correction targets and
 * calibration, flat-field calculation from an image file, and per-sensor offset and gain tables.
 * Most settings go through RoundTrip and through cast enum values that the setters must reject.
 * Settings that shape output are then checked on frames from Grab, by reading bytes or 16-bit
 * samples at computed offsets.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;
using static DallaLin.TeldetraCHVSCamera;

namespace DallaLin.Tests
{
    /// <summary>Triggers, image format, counters, lighting, corrections, sensor tables.</summary>
    public class ImageSettingsTests : CameraTest
    {
        const TeldetraResult ParamErr = TeldetraResult.TELDETRA_PARAM_ERR;

        [Fact]
        public void TriggerSettingsAreKeptAndThePatternShapesTheFrame()
        {
            // No_active is written last and left in place; the Fake_Pattern source is set
            // explicitly before the pattern grabs.
            RoundTrip(TeldetraCHVS_Set_Acq_TrigSource_NET, TeldetraCHVS_Get_Acq_TrigSource_NET,
                TeldetraCHVS_LineTriggerSource.External_Encoder, TeldetraCHVS_LineTriggerSource.No_active);
            RoundTrip(TeldetraCHVS_Set_Acq_Intern_TrigPeriod_NET, TeldetraCHVS_Get_Acq_Intern_TrigPeriod_NET, 12.5f, 80f);
            RoundTrip(TeldetraCHVS_Set_Acq_IO_Mode_NET, TeldetraCHVS_Get_Acq_IO_Mode_NET, TeldetraCHVS_IO_TriggerMode.Input1_Divide);
            RoundTrip(TeldetraCHVS_Set_Acq_IO_InputDiv_NET, TeldetraCHVS_Get_Acq_IO_InputDiv_NET, 3u, 7u);
            RoundTrip(TeldetraCHVS_Set_Acq_Encoder_CountMode_NET, TeldetraCHVS_Get_Acq_Encoder_CountMode_NET,
                TeldetraCHVS_Enocder_CountMode.PhA_PhB_BothEdges_TwoWay);
            RoundTrip(TeldetraCHVS_Set_Acq_Encoder_FilterWidth_NET, TeldetraCHVS_Get_Acq_Encoder_FilterWidth_NET, 0.25f);
            // Cast values of 4, 4 and 5 are refused by the source, encoder trigger and pattern
            // setters.
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq_TrigSource_NET(Handle, (TeldetraCHVS_LineTriggerSource)4, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq_Encoder_TriggerMode_NET(Handle, (TeldetraCHVS_Encoder_TriggerMode)4, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(Handle, (TeldetraCHVS_FakePatternMode)5, 0));

            // The pattern modes only shape frames when the line source is Fake_Pattern.
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_TrigSource_NET(Handle, TeldetraCHVS_LineTriggerSource.Fake_Pattern, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(Handle, TeldetraCHVS_FakePatternMode.FPGA_Zebra, 0));
            var zebra = Grab();
            // Offset 5 is row 0 and offset 4096 + 5 is row 1 of the same column, which must read
            // 255 and 0.
            Assert.Equal((255, 0), (Pixel(zebra.p_data, 5), Pixel(zebra.p_data, 4096 + 5)));
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(Handle, TeldetraCHVS_FakePatternMode.FPGA_Collum8Inc, 0));
            var columns = Grab();
            // The value rises by one every eight columns: columns 7, 8 and 16 give 7/8 = 0, 8/8 =
            // 1 and 16/8 = 2.
            Assert.Equal((0, 1, 2), (Pixel(columns.p_data, 7), Pixel(columns.p_data, 8), Pixel(columns.p_data, 16)));
        }

        [Fact]
        public void ChannelTwoKeepsItsOwnSettings()
        {
            RoundTrip(TeldetraCHVS_Set_Acq2_Enable_NET, TeldetraCHVS_Get_Acq2_Enable_NET, TeldetraCHVS_FuncEnable.Teldetra_Enable);
            RoundTrip(TeldetraCHVS_Set_Acq2_TrigSource_NET, TeldetraCHVS_Get_Acq2_TrigSource_NET, TeldetraCHVS_LineTriggerSource.External_IO);
            RoundTrip(TeldetraCHVS_Set_Acq2_Intern_TrigPeriod_NET, TeldetraCHVS_Get_Acq2_Intern_TrigPeriod_NET, 33f);
            RoundTrip(TeldetraCHVS_Set_Acq2_Encoder_InputMultiple_NET, TeldetraCHVS_Get_Acq2_Encoder_InputMultiple_NET, 4u);
            // Channel one must still read Internal_Clock with a period of 50 after all the
            // channel-two writes.
            Assert.Equal(OK, TeldetraCHVS_Get_Acq_TrigSource_NET(Handle, out var first, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Acq_Intern_TrigPeriod_NET(Handle, out var period, 0));
            Assert.Equal((TeldetraCHVS_LineTriggerSource.Internal_Clock, 50f), (first, period));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq2_Enable_NET(Handle, (TeldetraCHVS_FuncEnable)2, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Acq2_IO_Mode_NET(Handle, (TeldetraCHVS_IO_TriggerMode)8, 0));
        }

        [Fact]
        public void HeightAndPixelFormatShapeTheFrame()
        {
            // Heights of 0 and 8193 lie outside the accepted range and give their own errors
            // rather than TELDETRA_PARAM_ERR.
            Assert.Equal(TeldetraResult.TELDETRA_HEIGHT_TOO_SMALL, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 0, 0));
            Assert.Equal(TeldetraResult.TELDETRA_HEIGHT_TOO_BIG, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 8193, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Img_PixFormat_NET(Handle, (TeldetraCHVS_PixelFormat)2, 0));
            RoundTrip(TeldetraCHVS_Set_Img_FrameBitsCycle_NET, TeldetraCHVS_Get_Img_FrameBitsCycle_NET, 10u);
            Assert.Equal(OK, TeldetraCHVS_Get_Img_DPI_NET(Handle, out var dpi, 0));
            // The DPI must read DPI600 without having been set.
            Assert.Equal(TeldetraCHVS_DPI.DPI600, dpi);

            Assert.Equal(OK, TeldetraCHVS_Set_Img_PixFormat_NET(Handle, TeldetraCHVS_PixelFormat.Mono10, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(Handle, TeldetraCHVS_FakePatternMode.FPGA_AllWhite, 0));
            var frame = Grab(height: 6);
            // With 6 rows of 4096 two-byte pixels, the step is 8192 bytes.
            Assert.Equal((4096u, 6u, 8192u, TeldetraCHVS_PixelFormat.Mono10), (frame.width, frame.height, frame.step, frame.image_type));
            // Byte offset 8192 × 5 + 2 × 4095 = 49150 is the last pixel of the last row; 1023 is
            // the full 10-bit value.
            Assert.Equal(1023, Marshal.ReadInt16(frame.p_data, 8192 * 5 + 2 * 4095));

            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            // Height and format can't change while grabbing; the Stop below also leaves the camera
            // idle for Dispose.
            Assert.Equal(TeldetraResult.TELDETRA_RUNNING_FORBIDDEN, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 8, 0));
            Assert.Equal(TeldetraResult.TELDETRA_RUNNING_FORBIDDEN, TeldetraCHVS_Set_Img_PixFormat_NET(Handle, TeldetraCHVS_PixelFormat.Mono8, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
        }

        [Fact]
        public void CountersAndRatesFollowTheFramesMade()
        {
            int made = 0;
            RunHookFnPtr ready = (handle, info, buffer, context) => Interlocked.Increment(ref made);
            Assert.Equal(OK, TeldetraCHVS_RegisterCallback_NET(Handle, TELDETRA_Event_FrameReady, ready, IntPtr.Zero));
            // A period of 500 with a 60 ms run must still yield more than one frame.
            Assert.Equal(OK, TeldetraCHVS_Set_Acq_Intern_TrigPeriod_NET(Handle, 500f, 0));
            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, 4, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            Thread.Sleep(60);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            Assert.True(made > 1);

            var counts = new uint[3];
            Assert.Equal(OK, TeldetraCHVS_Get_ImgCntr_Sensor_Frame_NET(Handle, 3, counts, 3, 0));
            // Each of the three sensor frame counters must equal the number of FrameReady
            // callbacks.
            Assert.Equal(new[] { (uint)made, (uint)made, (uint)made }, counts);
            Assert.Equal(OK, TeldetraCHVS_Get_BandWidth_NET(Handle, out var bandWidth, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_AcquisitionRate_NET(Handle, out var lineRate, 0));
            Assert.InRange(lineRate, 1, 4 * 2000);
            // At 4096 one-byte pixels per line, a rate of 2000 gives 2000 × 4096 / 1e6 = 8.192;
            // the bandwidth must lie within 1% of that ratio.
            Assert.InRange(bandWidth / (lineRate * 4096 / 1e6), 0.99, 1.01);
            Assert.Equal(OK, TeldetraCHVS_Get_Timing_Cycle_NET(Handle, out var cycle, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_TimeLine_Max_NET(Handle, out var frameTime, 0));
            // The cycle is the set period of 500, and 2000 equals the height of 4 times that
            // cycle.
            Assert.Equal((500f, 2000f), (cycle, frameTime));

            Assert.Equal(OK, TeldetraCHVS_Cmd_Clear_ImageCounters_NET(Handle, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_ImgCntr_Trigger_NET(Handle, 0, out var cleared, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Camera_Counter_NET(Handle, 1, out var counter));
            // After the clear, trigger counter 0 and camera counter 1 both read zero.
            Assert.Equal((0u, 0), (cleared, (int)counter));
            Assert.Equal(ParamErr, TeldetraCHVS_Get_ImgCntr_Fake_Frame_NET(Handle, 4, out _, 0));
            // Counter index 4 is refused, and asking for five cache counters is a size error.
            Assert.Equal(TeldetraResult.TELDETRA_SIZE_ERROR, TeldetraCHVS_Get_ImgCntr_Cache_NET(Handle, 0, new uint[5], 5, 0));

            Assert.Equal(OK, TeldetraCHVS_Get_FPGA_Temperature_NET(Handle, 0, out var fpga, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Get_Device_Temperature_NET(Handle, 4, out _, 0));
            Assert.InRange(fpga, 20f, 90f);
            Assert.Equal(OK, TeldetraCHVS_Get_Device_RTC_NET(Handle, 0, out var rtc, 0));
            // The clock counts milliseconds since the Unix epoch and must lie within two seconds
            // of the current UTC time.
            Assert.InRange((long)rtc - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -2000, 2000);
            var text = new StringBuilder(32);
            Assert.Equal(OK, TeldetraCHVS_Get_Device_RTC_Str_NET(Handle, 0, text, text.Capacity, 0));
            // The clock text must start with today's local date in yyyy-MM-dd form.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), text.ToString());
            GC.KeepAlive(ready);
        }

        [Fact]
        public void EachLightOfTheModeGetsItsImage()
        {
            RoundTrip(TeldetraCHVS_Set_LED_ExposureTime1_NET, TeldetraCHVS_Get_LED_ExposureTime1_NET, 12f, 30.5f);
            Assert.Equal(OK, TeldetraCHVS_Set_LED_ExposureTime3_NET(Handle, 1f, 2f, 3f, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_LED_ExposureTime3_NET(Handle, out var a, out var b, out var c, 0));
            Assert.Equal((1f, 2f, 3f), (a, b, c));
            Assert.Equal(OK, TeldetraCHVS_Set_LED_ExposureTime2_NET(Handle, 4f, 5f, 0));
            // a and b are reused from the three-exposure read.
            Assert.Equal(OK, TeldetraCHVS_Get_LED_ExposureTime2_NET(Handle, out a, out b, 0));
            Assert.Equal((4f, 5f), (a, b));
            Assert.Equal(ParamErr, TeldetraCHVS_Set_LED_TriggerMode_NET(Handle, (TeldetraCHVS_LED_TriggerMode)2, 0));

            RoundTrip(TeldetraCHVS_Set_LED_TriggerMode_NET, TeldetraCHVS_Get_LED_TriggerMode_NET,
                TeldetraCHVS_LED_TriggerMode.LED_SeparateTimedFlashingBrightness);
            var two = Grab();
            // In the two-light mode, frames carry a second image but no third.
            Assert.Equal((false, true), (two.p_data2 == IntPtr.Zero, two.p_data3 == IntPtr.Zero));
            Assert.Equal(OK, TeldetraCHVS_Set_LED_TriggerMode_NET(Handle, TeldetraCHVS_LED_TriggerMode.LED_TripleIndependentBrightness, 0));
            var three = Grab();
            // In triple mode, the third image matches the first at byte 4100 (row 1, column 4),
            // while the second and third buffers are distinct.
            Assert.Equal(Pixel(three.p_data, 4100), Pixel(three.p_data3, 4100));
            Assert.NotEqual(three.p_data2, three.p_data3);
        }

        [Fact]
        public void TargetsStayWithinThePixelFormat()
        {
            RoundTrip(TeldetraCHVS_Set_Correct_Dark_TarVal_NET, TeldetraCHVS_Get_Correct_Dark_TarVal_NET, 0u, 255u);
            RoundTrip(TeldetraCHVS_Set_Gamma_Enable_NET, TeldetraCHVS_Get_Gamma_Enable_NET, TeldetraCHVS_FuncEnable.Teldetra_Enable);
            RoundTrip(TeldetraCHVS_Set_Global_User_DGain_NET, TeldetraCHVS_Get_Global_User_DGain_NET, 0.75, 2.5);
            Assert.Equal(OK, TeldetraCHVS_Set_Gamma_Config_NET(Handle, 64, 200, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Gamma_Config_NET(Handle, out var org, out var target, 0));
            Assert.Equal((64, 200), (org, target));
            // In Mono8, 256 is past the largest 8-bit target, so both the setter and
            // Calibrate_Camera with a pixel target of 300 refuse it.
            Assert.Equal(ParamErr, TeldetraCHVS_Set_Correct_Bright_TarVal_NET(Handle, 256, 0));
            Assert.Equal(ParamErr, TeldetraCHVS_Calibrate_Camera_NET(Handle, aPixTarVal: 300));
            Assert.Equal(OK, TeldetraCHVS_Set_Img_PixFormat_NET(Handle, TeldetraCHVS_PixelFormat.Mono10, 0));
            // After switching to Mono10, a target of 1023 is accepted.
            RoundTrip(TeldetraCHVS_Set_Correct_Pix_TarVal_NET, TeldetraCHVS_Get_Correct_Pix_TarVal_NET, 1023u);

            Assert.Equal(OK, TeldetraCHVS_Calibrate_Camera_NET(Handle, 600, 8, 700));
            Assert.Equal(OK, TeldetraCHVS_Get_Correct_Bright_TarVal_NET(Handle, out var bright, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Correct_Dark_TarVal_NET(Handle, out var dark, 0));
            Assert.Equal(OK, TeldetraCHVS_Get_Correct_Pix_TarVal_NET(Handle, out var pix, 0));
            // Calibrate_Camera stores its three arguments as the bright, dark and pixel targets,
            // in that order.
            Assert.Equal((600u, 8u, 700u), (bright, dark, pix));

            // Filled with 9, so the zeros read after the call show it wrote all four entries.
            var bits = new uint[] { 9, 9, 9, 9 };
            Assert.Equal(OK, TeldetraCHVS_Req_Dark_Correct_NET(Handle, 0, bits));
            Assert.Equal(new uint[4], bits);
            Assert.Equal(OK, TeldetraCHVS_Req_Bright_Correct_NET(Handle, 0));
            Assert.Equal(OK, TeldetraCHVS_Save_WhiteCorrect_Param_NET(Handle, 0));
        }

        [Fact]
        public void FlatfieldCalculationReadsTheWholeImage()
        {
            string image = Path.GetTempFileName();
            try
            {
                // 64 × 8 zero bytes match an image 64 wide and 8 high at one byte per pixel; a
                // height of 9 would need 576 bytes.
                File.WriteAllBytes(image, new byte[64 * 8]);
                Assert.Equal(OK, TeldetraCHVS_Cmd_FlatfieldCorrect_Initialize_NET(Handle));
                // The length argument is the character count of the path string, which grows by
                // one with the added "x".
                Assert.Equal(OK, TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute_NET(Handle, image, (nuint)image.Length, 64, 8));
                Assert.Equal(TeldetraResult.TELDETRA_IMAGE_SIZE_ERROR,
                    TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute_NET(Handle, image, (nuint)image.Length, 64, 9));
                Assert.Equal(TeldetraResult.TELDETRA_FILE_OPEN_ERR,
                    TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute_NET(Handle, image + "x", (nuint)image.Length + 1, 64, 8));
                RoundTrip(TeldetraCHVS_Set_FlatfieldCorrect_Enable_NET, TeldetraCHVS_Get_FlatfieldCorrect_Enable_NET,
                    TeldetraCHVS_FuncEnable.Teldetra_Enable);
                Assert.Equal(OK, TeldetraCHVS_Save_FlatfieldCorrect_Param_NET(Handle, 0));
                Assert.Equal(OK, TeldetraCHVS_Cmd_FlatfieldCorrect_Terminate_NET(Handle));
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Fact]
        public void SensorTablesGiveBackTheirRows()
        {
            // Six offsets are stored as 2 rows of 3, and two gains as 1 row of 2.
            Assert.Equal(OK, TeldetraCHVS_Set_Sensor_Offset_NET(Handle, new[] { 1f, 2f, 3f, 4f, 5f, 6f }, 2, 3));
            Assert.Equal(OK, TeldetraCHVS_Set_Sensor_Dgain_NET(Handle, new[] { 1.5f, 2.5f }, 1, 2));
            var row = new float[3];
            Assert.Equal(OK, TeldetraCHVS_Get_Sensor_Offset_NET(Handle, row, 3, 1));
            // Row 1 of the offset table is its second half.
            Assert.Equal(new[] { 4f, 5f, 6f }, row);
            Assert.Equal(OK, TeldetraCHVS_Get_Sensor_Dgain_NET(Handle, row, 2, 0));
            // Only two gains are read, so the third element keeps the 6 left from the offset read.
            Assert.Equal(new[] { 1.5f, 2.5f, 6f }, row);
            // Row 2 lies past the two offset rows, and three values exceed the two-wide gain
            // table.
            Assert.Equal(TeldetraResult.TELDETRA_SIZE_ERROR, TeldetraCHVS_Get_Sensor_Offset_NET(Handle, row, 3, 2));
            Assert.Equal(TeldetraResult.TELDETRA_SIZE_ERROR, TeldetraCHVS_Get_Sensor_Dgain_NET(Handle, row, 3, 0));
        }
    }
}
