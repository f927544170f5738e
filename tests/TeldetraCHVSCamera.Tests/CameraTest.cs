using System;
using System.Runtime.InteropServices;
using Xunit;
using static DallaLin.TeldetraCHVSCamera;

// The driver stand-in keeps one state for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DallaLin.Tests
{
    /// <summary>Starts the driver and opens camera 0 for each test; terminates the driver after it.</summary>
    public abstract class CameraTest : IDisposable
    {
        protected const TeldetraResult OK = TeldetraResult.TELDETRA_OK;
        protected IntPtr Handle;

        /// <summary>
        /// Every test begins with a newly initialized driver and camera 0 open, so settings changed
        /// by one test are not expected to carry into the next.
        /// </summary>
        protected CameraTest()
        {
            Assert.Equal(OK, TeldetraCHVS_Initialize_NET());
            Assert.Equal(OK, TeldetraCHVS_Cmd_Open_NET(out Handle, 0));
        }

        /// <summary>
        /// A test may already have called Terminate itself, so a second Terminate must also return
        /// OK for Dispose to pass.
        /// </summary>
        public void Dispose() => Assert.Equal(OK, TeldetraCHVS_Terminate_NET());

        /// <summary>
        /// Func cannot declare an out parameter, so getters need this delegate shape to be passed
        /// to RoundTrip.
        /// </summary>
        protected delegate TeldetraResult Getter<T>(IntPtr handle, out T value, uint timeOut);

        /// <summary>Sets each value and reads it back.</summary>
        protected void RoundTrip<T>(Func<IntPtr, T, uint, TeldetraResult> set, Getter<T> get, params T[] values)
        {
            foreach (var value in values)
            {
                Assert.Equal(OK, set(Handle, value, 0));
                Assert.Equal(OK, get(Handle, out var got, 0));
                Assert.Equal(value, got);
            }
        }

        /// <summary>Grabs one frame of the given height through AcquireImage; it stays readable until Close.</summary>
        protected TeldetraCHVS_Buffer Grab(uint height = 4)
        {
            Assert.Equal(OK, TeldetraCHVS_Set_Img_TransHeight_NET(Handle, height, 0));
            Assert.Equal(OK, TeldetraCHVS_Cmd_Start_NET(Handle));
            // The result is checked only after Stop, so a failed acquire still leaves acquisition
            // stopped before the assertion throws.
            var result = TeldetraCHVS_AcquireImage_NET(Handle, out var buffer);
            Assert.Equal(OK, TeldetraCHVS_Cmd_Stop_NET(Handle));
            Assert.Equal(OK, result);
            return buffer;
        }

        /// <summary>
        /// This reads a single byte, which is one Mono8 pixel; Mono10 frames are read with
        /// ReadInt16 instead.
        /// </summary>
        protected static byte Pixel(IntPtr image, int offset) => Marshal.ReadByte(image, offset);
    }
}
