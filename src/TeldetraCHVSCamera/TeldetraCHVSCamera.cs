/*
 * Declares the managed side of a native camera library: numeric parameter ids and flag values,
 * plus P/Invoke entry points that all bind to one DLL with the cdecl convention and all return a
 * TeldetraResult. The open entry point hands back an opaque IntPtr handle, and that handle is the
 * first argument of every per-device call; only version, initialize, terminate and device search
 * run without it. Most calls also take a trailing UInt32 timeout. Values are mostly set and read
 * through matching Set_/Get_ pairs, and a second set of pairs with Acq2 in the export name mirrors
 * the first acquisition channel. The class keeps no runtime state beyond its static values; the
 * handle is never looked into here and only travels back into native calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace DallaLin
{
	/// <summary>
	/// Every member is static, so an instance carries nothing; callers use the type name directly.
	/// Each extern binds lazily: the DLL is loaded and the export looked up on the first call, so a
	/// missing library surfaces as DllNotFoundException and a misspelled EntryPoint as
	/// EntryPointNotFoundException at that call, not at startup.
	/// </summary>
	public class TeldetraCHVSCamera
	{
        /// <summary>
        /// Must be a const because attribute arguments only accept compile-time constants, and
        /// every DllImport below reads it. It is a bare file name, so the runtime resolves it
        /// through the normal native library search, starting from the application directory;
        /// changing it retargets every entry point at once.
        /// </summary>
        private const string DLL_PATH = "DallaLin.dll";
        

        #region 公用参数
        //公用参数这边不用变动
        public const uint TELDETRA_PRM_FIRST = 0;
        /// <summary>
        /// Packs a parameter id into one uint, with the index n in the upper 16 bits and the byte
        /// size in the lower 16. For example, n = 3 and size = 4 give (3 &lt;&lt; 16) | 4 =
        /// 0x00030004, which is 196612. It is a method rather than a macro, so the static fields
        /// below call it during type initialization in declaration order.
        /// </summary>
        public static uint TELDETRA_PRM(uint n, uint size)
        {
            // Neither argument is masked, so both must stay below 65536 for the fields to stay
            // separate. Outside that range they collide: (0, 0x10000) and (1, 0) both yield
            // 0x00010000, and n = 0x10000 shifts entirely out of the uint, giving just the size.
            return ((n) << 16) | ((size) << 0);
        }
        /// <summary>
        /// Index 0 with size 4 packs to 0x00000004. Because these are static fields rather than
        /// const, they cannot be used as case labels or attribute arguments; compare them with if
        /// tests instead.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_ROI_HEIGHT = TELDETRA_PRM(0, 4);
        /// <summary>
        /// Index 1 and 2 pack to 0x00010004 and 0x00020004, so each index step adds 65536 to the
        /// value while the low half stays at the size of 4.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_ROI_WIDTH = TELDETRA_PRM(1, 4);
        public static uint TELDETRA_PRM_BUFFER_ROI_IMG_WIDTH = TELDETRA_PRM(2, 4);
        /// <summary>
        /// Packs to 0x00030004, or 196612. If one of these ids goes to the Int32 index parameter of
        /// the device parameter calls, an explicit (int) cast is needed; every id declared here is
        /// below 2^31, so the cast keeps the number unchanged.
        /// </summary>
        public static uint TELDETRA_PRM_PERIOD_DPI_MAX = TELDETRA_PRM(3, 4);
        /// <summary>
        /// Index 4, giving 0x00040004. Like its neighbours, this field is assigned once by its
        /// static initializer and holds that value for the life of the process unless other code
        /// reassigns it.
        /// </summary>
        public static uint TELDETRA_PRM_ETHERNET_PORTS = TELDETRA_PRM(4, 4);

        /// <summary>
        /// Index 5, giving 0x00050004, which is 327684 in decimal.
        /// </summary>
        public static uint TELDETRA_PRM_SENSOR_COUNT = TELDETRA_PRM(5, 4);
        /// <summary>
        /// Index 6, giving 0x00060004. The two values declared right after it are small plain
        /// numbers, 0 and 1, not packed ids, so they belong in the value argument rather than the
        /// index argument of a parameter call.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_STROBING_MODE = TELDETRA_PRM(6, 4);

        /// <summary>
        /// 0 and 1 here are values, not ids; they never pass through the packing method, so they
        /// stay as plain small integers.
        /// </summary>
        public static uint TELDETRA_VAL_BUFFER_STROBING_ONE = 0x00;
        public static uint TELDETRA_VAL_BUFFER_STROBING_MULTIPLE = 0x01;
        /// <summary>
        /// Index 7 packs to 0x00070004. Its neighbour with index 8 packs to 0x00080004, so the two
        /// buffer counts differ only in the upper half.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_COUNT_BOARD = (TELDETRA_PRM(7, 4));	//  buffer num hold by board,  read only
       
        /// <summary>
        /// Index 8, giving 0x00080004, which is 524292.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_COUNT_CAMERA = (TELDETRA_PRM(8, 4));// buffer num alloc by library
        /// <summary>
        /// Index 9, giving 0x00090004. The four values that follow are plain numbers for the value
        /// side, not packed ids.
        /// </summary>
        public static uint TELDETRA_PRM_BUFFER_FLIP = (TELDETRA_PRM(9, 4));//倒像模式
        /// <summary>
        /// The flip values form a two-bit set: bit 0 is horizontal and bit 1 is vertical, so 0 sets
        /// neither.
        /// </summary>
        public static uint TELDETRA_VAL_BUFFER_FLIP_NORMAL = 0x00;//正常模式
        public static uint TELDETRA_VAL_BUFFER_FLIP_HORIZONTAL = 0x01;//水平倒像
        public static uint TELDETRA_VAL_BUFFER_FLIP_VERTICAL = 0x02;//垂直倒像
        /// <summary>
        /// 0x03 equals the horizontal value 0x01 OR the vertical value 0x02, so combining the two
        /// single flips with | gives exactly this value.
        /// </summary>
        public static uint TELDETRA_VAL_BUFFER_FLIP_ALL = 0x03;//全倒像

        //亮度模式，背光不是亮度模式
        public static uint TELDETRA_PRM_TDI_LIGHT_SimultaneousDualBrightness = (TELDETRA_PRM(10, 4));//二路亮度
        /// <summary>
        /// Indices 10 to 13 pack to 0x000A0004, 0x000B0004, 0x000C0004 and 0x000D0004, one id for
        /// each lighting mode.
        /// </summary>
        public static uint TELDETRA_PRM_TDI_LIGHT_SeparateTimedFlashingBrightness = (TELDETRA_PRM(11, 4));//二路分时
        public static uint TELDETRA_PRM_TDI_LIGHT_TripleIndependentBrightness = (TELDETRA_PRM(12, 4));//三路亮度
        /// <summary>
        /// Index 13 packs to 0x000D0004, which is 851972 in decimal.
        /// </summary>
        public static uint TELDETRA_PRM_TDI_LIGHT_BacklightOnly = (TELDETRA_PRM(13, 4));//背光开关

        /// <summary>
        /// A, B, C and D each own one bit, 0x01, 0x02, 0x04 and 0x08, so any pair or triple is the
        /// bitwise OR of its members and the named combinations below are those ORs written out.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_A = 0x01;//A
        public static uint TELDETRA_VAL_TDI_LIGHT_B = 0x02;//B
        public static uint TELDETRA_VAL_TDI_LIGHT_C = 0x04;//C
        /// <summary>
        /// Bit 3, 0x08. Its own comment marks it as the backlight, which the light mode ids above
        /// treat as separate from the brightness modes.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_D = 0x08;//背光

        /// <summary>
        /// 0x03 = A 0x01 | B 0x02. Testing a combined value with &amp; against a single-light value
        /// tells whether that light is included: 0x03 &amp; 0x04 is 0, so C is absent.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_AB = 0x03;//AB
        /// <summary>
        /// 0x05 = A 0x01 | C 0x04.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_AC = 0x05;//AC
        /// <summary>
        /// 0x09 = A 0x01 | D 0x08, so this combination carries the backlight bit.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_AD = 0x09;//AD
        /// <summary>
        /// 0x06 = B 0x02 | C 0x04; 0x0A = B | D, and 0x0C = C | D.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_BC = 0x06;//BC
        public static uint TELDETRA_VAL_TDI_LIGHT_BD = 0x0A;//BD
        public static uint TELDETRA_VAL_TDI_LIGHT_CD = 0x0C;//CD

        /// <summary>
        /// 0x07 = 0x01 | 0x02 | 0x04, the three lights without the backlight bit.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_ABC = 0x07;//ABC

        /// <summary>
        /// 0x0B = A 0x01 | B 0x02 | D 0x08.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_ABD = 0x0B;//ABD
        /// <summary>
        /// 0x0D = A 0x01 | C 0x04 | D 0x08.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_ACD = 0x0D;//ACD
        /// <summary>
        /// 0x0E = B 0x02 | C 0x04 | D 0x08, every light but A.
        /// </summary>
        public static uint TELDETRA_VAL_TDI_LIGHT_BCD = 0x0E;//BCD

        /// <summary>
        /// Index 16 packs to 0x00100004, which is 1048580; the index, not the size, is what tells
        /// it apart from the ids above.
        /// </summary>
        public static uint TELDETRA_PRM_CLEAR_BUFFER = TELDETRA_PRM(16, 4);
        #endregion
        #region 采集事件
        /// <summary>
        /// Consecutive event codes from 0 to 4. Their uint type matches the uEventType parameter of
        /// the callback registration calls, so they pass there without a cast.
        /// </summary>
        public static uint TELDETRA_Event_GrabStart = 0;
        public static uint TELDETRA_Event_FrameReady = 1;
        public static uint TELDETRA_Event_GrabStop = 2;
        /// <summary>
        /// 3 and 4 continue the sequence; each code is distinct, so comparisons with == identify
        /// exactly one event.
        /// </summary>
        public static uint TELDETRA_Event_FrameLost = 3;
        public static uint TELDETRA_Event_TimeOut = 4;
        #endregion

        #region 相机设备类型

        /// <summary>
        /// Device kinds 0, 1 and 2; 0 is named as the unknown kind. They are plain uint values, not
        /// an enum, so a struct field of another integer type needs a cast to compare against them.
        /// </summary>
        public static uint TELDETRA_UNKNOW_DEVICE = 0;
        public static uint TELDETRA_GIGE_DEVICE = 1;
        public static uint TELDETRA_CAMERALINK_DEVICE = 2;
        #endregion
		
		#region 设备驱动基础函数
		/// <summary>
		/// The StringBuilder is marshaled as an ANSI char buffer sized from its Capacity, and after
		/// the call its text is copied back up to the first null. The size argument travels
		/// separately and nothing here derives it from Capacity, so callers keep the two equal, for
		/// example new StringBuilder(64) with size 64.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_SoftWare_Version")]
		public static extern TeldetraResult TeldetraCHVS_SoftWare_Version_NET([MarshalAs(UnmanagedType.LPStr)]StringBuilder a_version, Int32 size);
		/// <summary>
		/// Takes no arguments and no handle, so it acts on the library as a whole rather than on
		/// one device.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Initialize")]
		public static extern TeldetraResult TeldetraCHVS_Initialize_NET();
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Terminate")]
		public static extern TeldetraResult TeldetraCHVS_Terminate_NET();
		/// <summary>
		/// The list is an out parameter, so the marshaler copies the native result into a fresh
		/// managed value; it never reads anything the caller had put there before.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_FindDevice")]
		public static extern TeldetraResult TeldetraCHVS_FindDevice_NET(out TeldetraCHVS_DeviceInfoList device_info_list);
		/// <summary>
		/// The handle comes back through out IntPtr and is the only way to address the device
		/// later; a_index is a plain Int32 chosen by the caller. Every per-device entry point below
		/// takes this same IntPtr as its first argument.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_Open")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_Open_NET(out IntPtr teldetra_handle, Int32 a_index);
		/// <summary>
		/// Takes the handle by value; nothing in managed code clears the caller's copy, so after
		/// this call the variable still holds the old pointer value.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_Close")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_Close_NET(IntPtr teldetra_handle);
		/// <summary>
		/// Start and Stop take only the handle, with no timeout argument, unlike most configuration
		/// calls further down.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_Start")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_Start_NET(IntPtr teldetra_handle);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_Stop")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_Stop_NET(IntPtr teldetra_handle);
		/// <summary>
		/// Returns two things at once: a numeric code through out UInt32 and text through the
		/// StringBuilder, whose Capacity and the size argument must agree as in the version call.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_AcquireError")]
		public static extern TeldetraResult TeldetraCHVS_AcquireError_NET(IntPtr teldetra_handle, out UInt32 ErrNum, [MarshalAs(UnmanagedType.LPStr)]StringBuilder ErrStr, Int32 size);
		/// <summary>
		/// The buffer description is copied out into a managed value; what any pointer fields
		/// inside it refer to stays in native memory.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_AcquireImage")]
		public static extern TeldetraResult TeldetraCHVS_AcquireImage_NET(IntPtr teldetra_handle, out TeldetraCHVS_Buffer teldetra_buffer);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_DevInfo")]
		public static extern TeldetraResult TeldetraCHVS_Get_DevInfo_NET(IntPtr teldetra_handle, out TeldetraCHVS_DeviceInfo info);
		/// <summary>
		/// The parameter index is Int32 while the ids above are uint, so callers cast; the result
		/// arrives as a pointer-sized IntPtr, 4 bytes in a 32-bit process and 8 in a 64-bit one.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_DevPrm")]
		public static extern TeldetraResult TeldetraCHVS_Get_DevPrm_NET(IntPtr teldetra_handle, Int32 _index, out IntPtr _pValue);
		/// <summary>
		/// Both the index and the value are Int32; the uint flag values above, such as flip 0x03,
		/// need a cast, which keeps small values like these unchanged.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_DevPrm")]
		public static extern TeldetraResult TeldetraCHVS_Set_DevPrm_NET(IntPtr teldetra_handle, Int32 _index, Int32 _value);
		/// <summary>
		/// The file name is a plain String with no MarshalAs or CharSet, so it goes out in the
		/// DllImport default narrow encoding; characters outside that code page cannot survive the
		/// conversion. Save takes the same shape.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Load_ConfigFile")]
		public static extern TeldetraResult TeldetraCHVS_Load_ConfigFile_NET(IntPtr teldetra_handle, String a_filename, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_ConfigFile")]
		public static extern TeldetraResult TeldetraCHVS_Save_ConfigFile_NET(IntPtr teldetra_handle, String a_filename, UInt32 aTimeOut);
		/// <summary>
		/// The enable state is passed by value on set and received through out on get, a pattern
		/// every enable pair in this class repeats.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_MetaData_State")]
		public static extern TeldetraResult TeldetraCHVS_Set_MetaData_State_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_MetaData_State")]
		public static extern TeldetraResult TeldetraCHVS_Get_MetaData_State_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		/// <summary>
		/// The register value is written as UInt32 and read back through out UInt32 with the same
		/// timeout argument.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Dev_TestReg")]
		public static extern TeldetraResult TeldetraCHVS_Set_Dev_TestReg_NET(IntPtr teldetra_handle, UInt32 aRegVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Dev_TestReg")]
		public static extern TeldetraResult TeldetraCHVS_Get_Dev_TestReg_NET(IntPtr teldetra_handle, out UInt32 aRegValPtr, UInt32 aTimeOut);
		/// <summary>
		/// Sensor, FPGA and device reset each take only the handle and a timeout; they have no
		/// return data beyond the result code.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_SensorReset")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_SensorReset_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_FPGAReset")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_FPGAReset_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_DeviceReset")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_DeviceReset_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		/// <summary>
		/// Trigger source uses the same type for set and get, so a value read back can be passed
		/// straight to the setter.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_LineTriggerSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_LineTriggerSource a_trigger_source_ptr, UInt32 aTimeOut);
		/// <summary>
		/// The period is a Single, 32-bit float, while the matching count setter below takes a
		/// UInt32; the marshaler passes both by value.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Intern_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Intern_TrigPeriod_NET(IntPtr teldetra_handle, Single aTrigPeriod, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Intern_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Intern_TrigNums_NET(IntPtr teldetra_handle, UInt32 aTrigNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_TrigPeriod_NET(IntPtr teldetra_handle, Single aTrigPeriod, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_Mode_NET(IntPtr teldetra_handle, TeldetraCHVS_IO_TriggerMode aMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_TrigNums_NET(IntPtr teldetra_handle, UInt32 aTrigNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_OutputDelay")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_OutputDelay_NET(IntPtr teldetra_handle, Single aOutputDelay, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_FilterWidth_NET(IntPtr teldetra_handle, Single aFilterWidth, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_IO_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_IO_InputDiv_NET(IntPtr teldetra_handle, UInt32 aInputDiv, UInt32 aTimeOut);
		/// <summary>
		/// The count mode and trigger mode setters take their own enum-like types rather than raw
		/// integers; their names are used exactly as declared.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_CountMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_CountMode_NET(IntPtr teldetra_handle, TeldetraCHVS_Enocder_CountMode aCountMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_TriggerMode_NET(IntPtr teldetra_handle, TeldetraCHVS_Encoder_TriggerMode aDirMode, UInt32 aTimeOut);
		/// <summary>
		/// Ignore count and input divider are UInt32, and the filter width is Single, matching the
		/// IO group above.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_Ignore")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_Ignore_NET(IntPtr teldetra_handle, UInt32 aIgnoreNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_FilterWidth_NET(IntPtr teldetra_handle, Single aFilterWidth, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_InputDiv_NET(IntPtr teldetra_handle, UInt32 aInputDiv, UInt32 aTimeOut);
		/// <summary>
		/// Enabling the multiplier and setting its value are separate calls, the first with an
		/// enable flag and the second with a UInt32.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_Enable_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_Enable_InputMultiple_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_multi, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Encoder_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Encoder_InputMultiple_NET(IntPtr teldetra_handle, UInt32 aInputMulti, UInt32 aTimeOut);
		/// <summary>
		/// The fake pattern group is set through mode, period and format; only mode and period have
		/// getters in this class.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Fake_FPGA_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Fake_FPGA_Mode_NET(IntPtr teldetra_handle, TeldetraCHVS_FakePatternMode aMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Fake_FPGA_Period")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Fake_FPGA_Period_NET(IntPtr teldetra_handle, Single aPeriod, UInt32 aTimeOut);
		/// <summary>
		/// Rows and columns are UInt16, so each must fit in 0 to 65535; a larger int needs an
		/// explicit cast that keeps only the low 16 bits, so 70000 would arrive as 4464.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Fake_FPGA_Format")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Fake_FPGA_Format_NET(IntPtr teldetra_handle, UInt16 aRows, UInt16 aCollums, UInt32 aTimeOut);
		/// <summary>
		/// From here the Acq2 setters mirror the Acq setters with identical parameter lists; only
		/// the EntryPoint text differs. The C# name is free, but EntryPoint decides which export
		/// binds, so each Acq2 wrapper must name an Acq2 export.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_LineTriggerSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_LineTriggerSource a_trigger_source_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Intern_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Intern_TrigPeriod_NET(IntPtr teldetra_handle, Single aTrigPeriod, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Intern_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Intern_TrigNums_NET(IntPtr teldetra_handle, UInt32 aTrigNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_TrigPeriod_NET(IntPtr teldetra_handle, Single aTrigPeriod, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_Mode_NET(IntPtr teldetra_handle, TeldetraCHVS_IO_TriggerMode aMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_TrigNums_NET(IntPtr teldetra_handle, UInt32 aTrigNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_OutputDelay")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_OutputDelay_NET(IntPtr teldetra_handle, Single aOutputDelay, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_FilterWidth_NET(IntPtr teldetra_handle, Single aFilterWidth, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_IO_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_IO_InputDiv_NET(IntPtr teldetra_handle, UInt32 aInputDiv, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_CountMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_CountMode_NET(IntPtr teldetra_handle, TeldetraCHVS_Enocder_CountMode aCountMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_TriggerMode_NET(IntPtr teldetra_handle, TeldetraCHVS_Encoder_TriggerMode aDirMode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_Ignore")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_Ignore_NET(IntPtr teldetra_handle, UInt32 aIgnoreNums, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_FilterWidth_NET(IntPtr teldetra_handle, Single aFilterWidth, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_InputDiv_NET(IntPtr teldetra_handle, UInt32 aInputDiv, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_Enable_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_Enable_InputMultiple_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_multi, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Encoder_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Encoder_InputMultiple_NET(IntPtr teldetra_handle, UInt32 aInputMulti, UInt32 aTimeOut);
		/// <summary>
		/// Getters for the first channel: each reads one value back through an out parameter of the
		/// same type its setter takes, Single for periods and widths, UInt32 for counts and
		/// dividers.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Intern_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Intern_TrigPeriod_NET(IntPtr teldetra_handle, out Single aTrigPeriodPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Intern_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Intern_TrigNums_NET(IntPtr teldetra_handle, out UInt32 aTrigNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_TrigPeriod_NET(IntPtr teldetra_handle, out Single aTrigPeriodPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_Mode_NET(IntPtr teldetra_handle, out TeldetraCHVS_IO_TriggerMode aModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_TrigNums_NET(IntPtr teldetra_handle, out UInt32 aTrigNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_OutputDelay")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_OutputDelay_NET(IntPtr teldetra_handle, out Single aOutputDelayPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_FilterWidth_NET(IntPtr teldetra_handle, out Single aFilterWidthPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_IO_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_IO_InputDiv_NET(IntPtr teldetra_handle, out UInt32 aInputDivPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_CountMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_CountMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_Enocder_CountMode aCountModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_TriggerMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_Encoder_TriggerMode aTriggerModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_Ignore")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_Ignore_NET(IntPtr teldetra_handle, out UInt32 aIgnoreNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_FilterWidth_NET(IntPtr teldetra_handle, out Single aFilterWidthPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_InputDiv_NET(IntPtr teldetra_handle, out UInt32 aInputDivPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_Enable_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_Enable_InputMultiple_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_multi, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Encoder_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Encoder_InputMultiple_NET(IntPtr teldetra_handle, out UInt32 aInputMulti, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Fake_FPGA_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Fake_FPGA_Mode_NET(IntPtr teldetra_handle, out TeldetraCHVS_FakePatternMode aModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Fake_FPGA_Period")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Fake_FPGA_Period_NET(IntPtr teldetra_handle, out Single aPeriodPtr, UInt32 aTimeOut);
		/// <summary>
		/// The Acq2 getters repeat the Acq getter shapes one for one, again differing only in the
		/// export name.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Intern_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Intern_TrigPeriod_NET(IntPtr teldetra_handle, out Single aTrigPeriodPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Intern_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Intern_TrigNums_NET(IntPtr teldetra_handle, out UInt32 aTrigNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_TrigPeriod")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_TrigPeriod_NET(IntPtr teldetra_handle, out Single aTrigPeriodPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_Mode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_Mode_NET(IntPtr teldetra_handle, out TeldetraCHVS_IO_TriggerMode aModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_TrigNums")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_TrigNums_NET(IntPtr teldetra_handle, out UInt32 aTrigNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_OutputDelay")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_OutputDelay_NET(IntPtr teldetra_handle, out Single aOutputDelayPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_FilterWidth_NET(IntPtr teldetra_handle, out Single aFilterWidthPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_IO_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_IO_InputDiv_NET(IntPtr teldetra_handle, out UInt32 aInputDivPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_CountMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_CountMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_Enocder_CountMode aCountModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_TriggerMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_Encoder_TriggerMode aTriggerModePtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_Ignore")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_Ignore_NET(IntPtr teldetra_handle, out UInt32 aIgnoreNumsPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_FilterWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_FilterWidth_NET(IntPtr teldetra_handle, out Single aFilterWidthPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_InputDiv")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_InputDiv_NET(IntPtr teldetra_handle, out UInt32 aInputDivPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_Enable_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_Enable_InputMultiple_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_multi, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Encoder_InputMultiple")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Encoder_InputMultiple_NET(IntPtr teldetra_handle, out UInt32 aInputMulti, UInt32 aTimeOut);
		/// <summary>
		/// Transfer height and the combining timeout below are UInt32 values with Set and Get
		/// pairs; the timeout argument is separate from the value being set.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Img_TransHeight")]
		public static extern TeldetraResult TeldetraCHVS_Set_Img_TransHeight_NET(IntPtr teldetra_handle, UInt32 aTransHeight, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Img_TransHeight")]
		public static extern TeldetraResult TeldetraCHVS_Get_Img_TransHeight_NET(IntPtr teldetra_handle, out UInt32 aTransHeightPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Img_CombTimeout")]
		public static extern TeldetraResult TeldetraCHVS_Set_Img_CombTimeout_NET(IntPtr teldetra_handle, UInt32 aCombTimeout, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Img_CombTimeout")]
		public static extern TeldetraResult TeldetraCHVS_Get_Img_CombTimeout_NET(IntPtr teldetra_handle, out UInt32 aCombTimeoutPtr, UInt32 aTimeOut);
		/// <summary>
		/// Pixel format uses its own type on both set and get, so the value read can be reused in a
		/// later set.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Img_PixFormat")]
		public static extern TeldetraResult TeldetraCHVS_Set_Img_PixFormat_NET(IntPtr teldetra_handle, TeldetraCHVS_PixelFormat a_pixel_format, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Img_PixFormat")]
		public static extern TeldetraResult TeldetraCHVS_Get_Img_PixFormat_NET(IntPtr teldetra_handle, out TeldetraCHVS_PixelFormat a_pixel_format_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Img_FrameBitsCycle")]
		public static extern TeldetraResult TeldetraCHVS_Set_Img_FrameBitsCycle_NET(IntPtr teldetra_handle, UInt32 aFrameBitsCycle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Img_FrameBitsCycle")]
		public static extern TeldetraResult TeldetraCHVS_Get_Img_FrameBitsCycle_NET(IntPtr teldetra_handle, out UInt32 aFrameBitsCyclePtr, UInt32 aTimeOut);
		/// <summary>
		/// Takes a UInt32 index and returns a pointer-sized IntPtr, not a number, so a 64-bit
		/// process receives 8 bytes.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Camera_Counter")]
		public static extern TeldetraResult TeldetraCHVS_Get_Camera_Counter_NET(IntPtr teldetra_handle, UInt32 index, out IntPtr pValue);
		/// <summary>
		/// These counter reads take an int id and return one UInt32 through out.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Trigger")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Trigger_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Trigger_Limit")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Trigger_Limit_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		/// <summary>
		/// UInt32 is blittable, so the array is pinned and the native side writes straight into it;
		/// only the address of the first element crosses over, and nothing here checks size against
		/// the array's Length, so callers keep them consistent.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Sensor_Data")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Sensor_Data_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Sensor_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Sensor_Frame_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Data_Cap")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Data_Cap_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Insert")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Insert_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Cache")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Cache_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Br_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Br_Frame_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Ip_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Ip_Frame_NET(IntPtr teldetra_handle, int id, UInt32[] aCntVal, int size, UInt32 aTimeOut);
		/// <summary>
		/// From here the counter reads go back to a single out UInt32 instead of an array.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_8p_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_8p_Frame_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Ir_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Ir_Frame_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Fake_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Fake_Frame_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ImgCntr_Iport_Frame")]
		public static extern TeldetraResult TeldetraCHVS_Get_ImgCntr_Iport_Frame_NET(IntPtr teldetra_handle, int id, out UInt32 aCntVal, UInt32 aTimeOut);
		/// <summary>
		/// Clears the counters in one call; it takes no id, unlike the counter reads above.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_Clear_ImageCounters")]
		public static extern TeldetraResult TeldetraCHVS_Cmd_Clear_ImageCounters_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		/// <summary>
		/// Both temperature reads take an int id and return a Single through out.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_FPGA_Temperature")]
		public static extern TeldetraResult TeldetraCHVS_Get_FPGA_Temperature_NET(IntPtr teldetra_handle, int id, out Single aDevTmpPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Device_Temperature")]
		public static extern TeldetraResult TeldetraCHVS_Get_Device_Temperature_NET(IntPtr teldetra_handle, int id, out Single aDevTmpPtr, UInt32 aTimeOut);
		/// <summary>
		/// The clock arrives as UInt64 through out, so the full 64-bit value is preserved.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Device_RTC")]
		public static extern TeldetraResult TeldetraCHVS_Get_Device_RTC_NET(IntPtr teldetra_handle, int id, out UInt64 aDevRTC, UInt32 aTimeOut);
		/// <summary>
		/// Text form of the clock: the StringBuilder capacity and the int size follow the same rule
		/// as the version call, with an id and timeout in addition.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Device_RTC_Str")]
		public static extern TeldetraResult TeldetraCHVS_Get_Device_RTC_Str_NET(IntPtr teldetra_handle, int id, [MarshalAs(UnmanagedType.LPStr)]StringBuilder aDevRTC_Str, int size, UInt32 aTimeOut);
		/// <summary>
		/// The trigger mode travels by value on set and through out on get, using the same type.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_LED_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_LED_TriggerMode_NET(IntPtr teldetra_handle, TeldetraCHVS_LED_TriggerMode a_trig_bitmask, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_LED_TriggerMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_LED_TriggerMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_LED_TriggerMode a_trig_bitmask_ptr, UInt32 aTimeOut);
		/// <summary>
		/// Both timing reads return a float through out; the parameter name on the first is kept as
		/// declared.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Timing_Cycle")]
		public static extern TeldetraResult TeldetraCHVS_Get_Timing_Cycle_NET(IntPtr teldetra_handle, out float aTimeLineMaxPtr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_TimeLine_Max")]
		public static extern TeldetraResult TeldetraCHVS_Get_TimeLine_Max_NET(IntPtr teldetra_handle, out float aTimeLineMaxPtr, UInt32 aTimeOut);
		/// <summary>
		/// Three setters for one, two or three exposure times, each argument a float; the count of
		/// float arguments matches the number in the entry name.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_LED_ExposureTime1")]
		public static extern TeldetraResult TeldetraCHVS_Set_LED_ExposureTime1_NET(IntPtr teldetra_handle, float a_led_time, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_LED_ExposureTime2")]
		public static extern TeldetraResult TeldetraCHVS_Set_LED_ExposureTime2_NET(IntPtr teldetra_handle, float a_led_time_1, float a_led_time_2, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_LED_ExposureTime3")]
		public static extern TeldetraResult TeldetraCHVS_Set_LED_ExposureTime3_NET(IntPtr teldetra_handle, float a_led_time_1, float a_led_time_2, float a_led_time_3, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_LED_ExposureTime1")]
		public static extern TeldetraResult TeldetraCHVS_Get_LED_ExposureTime1_NET(IntPtr teldetra_handle, out float a_led_time_ptr, UInt32 aTimeOut);
		/// <summary>
		/// The two- and three-value getters return each time through its own out float, so all must
		/// be declared at the call site.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_LED_ExposureTime2")]
		public static extern TeldetraResult TeldetraCHVS_Get_LED_ExposureTime2_NET(IntPtr teldetra_handle, out float a_led1_time_ptr, out float a_led2_time_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_LED_ExposureTime3")]
		public static extern TeldetraResult TeldetraCHVS_Get_LED_ExposureTime3_NET(IntPtr teldetra_handle, out float a_led1_time_ptr, out float a_led2_time_ptr, out float a_led3_time_ptr, UInt32 aTimeOut);
		/// <summary>
		/// DPI is received through out in its own type.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Img_DPI")]
		public static extern TeldetraResult TeldetraCHVS_Get_Img_DPI_NET(IntPtr teldetra_handle, out TeldetraCHVS_DPI a_img_dpi_ptr, UInt32 aTimeOut);
		/// <summary>
		/// Target values for correction are UInt32 in Set and Get pairs for dark, bright and pixel
		/// targets.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Correct_Dark_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Set_Correct_Dark_TarVal_NET(IntPtr teldetra_handle, UInt32 aDarkTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Correct_Dark_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Get_Correct_Dark_TarVal_NET(IntPtr teldetra_handle, out UInt32 aDarkTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Correct_Bright_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Set_Correct_Bright_TarVal_NET(IntPtr teldetra_handle, UInt32 aBrightTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Correct_Bright_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Get_Correct_Bright_TarVal_NET(IntPtr teldetra_handle, out UInt32 aBrightTarVal, UInt32 aTimeOut);
		/// <summary>
		/// The error array is optional: with the default null the native side receives a null
		/// pointer; when an array is passed, [Out] makes what the native side writes visible in it
		/// after the call. The bright variant behaves the same way.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Req_Dark_Correct")]
		public static extern TeldetraResult TeldetraCHVS_Req_Dark_Correct_NET(IntPtr teldetra_handle, UInt32 aTimeOut, [Out]UInt32[] a_error_bits_ptr = null);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Req_Bright_Correct")]
		public static extern TeldetraResult TeldetraCHVS_Req_Bright_Correct_NET(IntPtr teldetra_handle, UInt32 aTimeOut, [Out]UInt32[] a_error_bits_ptr = null);
		/// <summary>
		/// Gamma uses two UInt16 values on set and two out UInt16 on get, so each must fit in 0 to
		/// 65535.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Gamma_Config")]
		public static extern TeldetraResult TeldetraCHVS_Set_Gamma_Config_NET(IntPtr teldetra_handle, UInt16 aOrgVal, UInt16 aTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Gamma_Config")]
		public static extern TeldetraResult TeldetraCHVS_Get_Gamma_Config_NET(IntPtr teldetra_handle, out UInt16 aOrgVal, out UInt16 aTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Gamma_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_Gamma_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable aEnableBit, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Gamma_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_Gamma_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable aEnableBit_Ptr, UInt32 aTimeOut);
		/// <summary>
		/// The pixel target and its request call mirror the dark and bright pair, with a separate
		/// enable pair below.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Correct_Pix_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Set_Correct_Pix_TarVal_NET(IntPtr teldetra_handle, UInt32 aPixTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Correct_Pix_TarVal")]
		public static extern TeldetraResult TeldetraCHVS_Get_Correct_Pix_TarVal_NET(IntPtr teldetra_handle, out UInt32 aPixTarVal, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Req_Correct_Pix")]
		public static extern TeldetraResult TeldetraCHVS_Req_Correct_Pix_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Pix_Correct_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_Pix_Correct_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable aEnableBit, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Pix_Correct_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_Pix_Correct_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable aEnableBit_Ptr, UInt32 aTimeOut);
		/// <summary>
		/// Gain uses double, 64-bit, on both get and set, unlike the float values elsewhere.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Global_User_DGain")]
		public static extern TeldetraResult TeldetraCHVS_Get_Global_User_DGain_NET(IntPtr teldetra_handle, out double aDGainVal_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Global_User_DGain")]
		public static extern TeldetraResult TeldetraCHVS_Set_Global_User_DGain_NET(IntPtr teldetra_handle, double aDGainVal, UInt32 aTimeOut);
		/// <summary>
		/// The defaults 150, 4, 180, 180 and 210 are compile-time values that the C# compiler
		/// writes into each call site, so changing them here only affects callers after they are
		/// recompiled. This call takes no timeout argument.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Calibrate_Camera")]
		public static extern TeldetraResult TeldetraCHVS_Calibrate_Camera_NET(IntPtr teldetra_handle, UInt32 aBrightTarVal = 150, UInt32 aDarkTarVal = 4, UInt32 aPixTarVal = 180, UInt32 aBrightTarVal_Backlight = 180, UInt32 aPixTarVal_Backlight = 210);
		/// <summary>
		/// Save and delete come in pairs for dark, white, pixel and device-control parameters, each
		/// taking only the handle and a timeout.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_DarkCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Save_DarkCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Delete_DarkCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Delete_DarkCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_WhiteCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Save_WhiteCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Delete_WhiteCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Delete_WhiteCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_PixelCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Save_PixelCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Delete_PixelCorrect_Param")]
		public static extern TeldetraResult TeldetraCHVS_Delete_PixelCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_DeviceControl_Param")]
		public static extern TeldetraResult TeldetraCHVS_Save_DeviceControl_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Delete_DeviceControl_Param")]
		public static extern TeldetraResult TeldetraCHVS_Delete_DeviceControl_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		/// <summary>
		/// Bandwidth and acquisition rate are read through out Double.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_BandWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_BandWidth_NET(IntPtr teldetra_handle, out Double aBandWidth, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_AcquisitionRate")]
		public static extern TeldetraResult TeldetraCHVS_Get_AcquisitionRate_NET(IntPtr teldetra_handle, out Double aAcquisitionRate, UInt32 aTimeOut);
		/// <summary>
		/// The password is a plain String marshaled in the default narrow encoding; id defaults to
		/// 1 when a caller omits it, and that default is also baked into each call site.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Register_Read_Single")]
		public static extern TeldetraResult Advanced_Permissions_Register_Read_Single_NET(IntPtr teldetra_handle, string password, uint addr, out uint value, int id = 1);
		/// <summary>
		/// The uint array is pinned like the counter arrays, so reads land directly in it; size is
		/// passed alongside, not taken from Length.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Register_Read_Multiple")]
		public static extern TeldetraResult Advanced_Permissions_Register_Read_Multiple_NET(IntPtr teldetra_handle, string password, uint addr, uint[] value, int size);
		/// <summary>
		/// Write_ALL takes no id, while the single write that follows requires one.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Register_Write_ALL")]
		public static extern TeldetraResult Advanced_Permissions_Register_Write_ALL_NET(IntPtr teldetra_handle, string password, uint addr, uint value);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Register_Write_Single")]
		public static extern TeldetraResult Advanced_Permissions_Register_Write_Single_NET(IntPtr teldetra_handle, string password, uint addr, uint value, int id);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Register_Write_Multiple")]
		public static extern TeldetraResult Advanced_Permissions_Register_Write_Multiple_NET(IntPtr teldetra_handle, string password, uint addr, uint[] value, int size);
		/// <summary>
		/// The value comes back through out ulong, a 64-bit number regardless of process bitness,
		/// together with a length and id.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Block_Read")]
		public static extern TeldetraResult Advanced_Permissions_Block_Read_NET(IntPtr teldetra_handle, string password, uint addr, out ulong valueAddress, uint length, int id);
		/// <summary>
		/// Here the ulong goes in by value, so the native side receives the 64-bit number itself,
		/// not a reference to a managed variable.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Advanced_Permissions_Block_Write")]
		public static extern TeldetraResult Advanced_Permissions_Block_Write_NET(IntPtr teldetra_handle, string password, uint addr, ulong valueAddress, uint length, int id);
		/// <summary>
		/// The float array is passed as one flat block with the row and column counts as separate
		/// ints; a float[,] will not bind to this parameter, so two-dimensional data must be
		/// flattened first, and nothing here checks Length against those counts.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Sensor_Offset")]
		public static extern TeldetraResult TeldetraCHVS_Set_Sensor_Offset_NET(IntPtr teldetra_handle, float[]  _OffsetValue, int numRows, int numColumns);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Sensor_Dgain")]
		public static extern TeldetraResult TeldetraCHVS_Set_Sensor_Dgain_NET(IntPtr teldetra_handle, float[] _DgainValue, int numRows, int numColumns);
		/// <summary>
		/// Reads into a caller-supplied float array, pinned because float is blittable, so values
		/// written natively appear in it; size and id are plain ints.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Sensor_Offset")]
		public static extern TeldetraResult TeldetraCHVS_Get_Sensor_Offset_NET(IntPtr teldetra_handle, float[] _OffsetValue, int size, int id);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Sensor_Dgain")]
		public static extern TeldetraResult TeldetraCHVS_Get_Sensor_Dgain_NET(IntPtr teldetra_handle, float[] _DgainValue, int size, int id);
		/// <summary>
		/// The delegate is turned into a native function pointer that stays valid only while the
		/// delegate object is reachable, so the caller must hold a reference, such as a field,
		/// until the matching unregister call; pContext is an IntPtr handed over unchanged.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_RegisterCallback")]
		public static extern TeldetraResult TeldetraCHVS_RegisterCallback_NET(IntPtr teldetra_handle, uint uEventType, RunHookFnPtr fEventFunc, IntPtr pContext);
		/// <summary>
		/// Unregisters by event type alone, so the same uint event code used for registration must
		/// be passed here.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_UnRegisterCallback")]
		public static extern TeldetraResult TeldetraCHVS_UnRegisterCallback_NET(IntPtr teldetra_handle, uint uEventType);
		/// <summary>
		/// The removal callback follows the same lifetime rule as the event callback: keep the
		/// delegate referenced until its unregister call has returned.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_RegisterCallback_DeviceRemove")]
		public static extern TeldetraResult TeldetraCHVS_RegisterCallback_DeviceRemove_NET(IntPtr teldetra_handle, RemoveHookFnPtr callback, IntPtr pContext);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_UnRegisterCallback_DeviceRemove")]
		public static extern TeldetraResult TeldetraCHVS_UnRegisterCallback_DeviceRemove_NET(IntPtr teldetra_handle);
		/// <summary>
		/// ROI enable uses the shared enable type on set and get.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_ROI_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_ROI_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ROI_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_ROI_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);
		/// <summary>
		/// The range is a start and end given as int, with out ints on the get side; the timeout
		/// here is declared as uint, the same type as UInt32 elsewhere.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_ROI_Rangle")]
		public static extern TeldetraResult TeldetraCHVS_Set_ROI_Rangle_NET(IntPtr teldetra_handle, int startx, int endx, uint aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_ROI_Rangle")]
		public static extern TeldetraResult TeldetraCHVS_Get_ROI_Rangle_NET(IntPtr teldetra_handle, out int startx, out int endx, uint aTimeOut);

		/// <summary>
		/// Fusion is switched on and off separately from its parameters, which are set and read
		/// through the next pair.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_PMSFusion_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_PMSFusion_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_PMSFusion_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_PMSFusion_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);
		/// <summary>
		/// The parameter block is passed by value on set and received through out on get, so the
		/// caller's copy is not changed by the setter.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_PMSFusion_Param")]
		public static extern TeldetraResult TeldetraCHVS_Set_PMSFusion_Param_NET(IntPtr teldetra_handle, PMSFusionParam param, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_PMSFusion_Param")]
		public static extern TeldetraResult TeldetraCHVS_Get_PMSFusion_Param_NET(IntPtr teldetra_handle, out PMSFusionParam param, UInt32 aTimeOut);
		/// <summary>
		/// Blend enable for the first channel; the start and end trigger sources that follow use
		/// two different types, so a start source value cannot be passed to the end setter without
		/// a cast.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_Blend_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_Blend_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_Blend_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_Blend_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);

		/// <summary>
		/// Start and end trigger sources each have a Set and Get pair using their own type.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendStart_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendStart_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerStartSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendStart_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendStart_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerStartSource a_trigger_source_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerEndSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendEnd_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendEnd_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerEndSource a_trigger_source_ptr, UInt32 aTimeOut);

		/// <summary>
		/// The manual start and manual end calls carry only the handle and a timeout, with no value
		/// argument.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendStart_ManualStart")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendStart_ManualStart_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		/// <summary>
		/// Start and end IO modes share one type, so the same value can be given to either setter.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendStart_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendStart_IOMode_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerIOMode a_mode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendStart_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendStart_IOMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerIOMode a_mode_ptr, UInt32 aTimeOut);

		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_ManualEnd")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_ManualEnd_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_IOMode_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerIOMode a_mode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendEnd_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendEnd_IOMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerIOMode a_mode_ptr, UInt32 aTimeOut);
		/// <summary>
		/// Encoder width and trigger number are UInt32; the timer below is a Single.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_EncoderWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_EncoderWidth_NET(IntPtr teldetra_handle, UInt32 width, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendEnd_EncoderWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendEnd_EncoderWidth_NET(IntPtr teldetra_handle, out UInt32 width, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_TriggerNum")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_TriggerNum_NET(IntPtr teldetra_handle, UInt32 num, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendEnd_TriggerNum")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendEnd_TriggerNum_NET(IntPtr teldetra_handle, out UInt32 num, UInt32 aTimeOut);
		/// <summary>
		/// The time is a Single, so fractional values pass through without rounding to an integer.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq_BlendEnd_TimerMS")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq_BlendEnd_TimerMS_NET(IntPtr teldetra_handle, Single time, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq_BlendEnd_TimerMS")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq_BlendEnd_TimerMS_NET(IntPtr teldetra_handle, out Single time, UInt32 aTimeOut);

		/// <summary>
		/// The Acq2 blend group mirrors the Acq blend group one for one, with the same parameter
		/// types; only the export names carry Acq2.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_Blend_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_Blend_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_Blend_Enable")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_Blend_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);

		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendStart_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendStart_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerStartSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendStart_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendStart_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerStartSource a_trigger_source_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_TrigSource_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerEndSource a_trigger_source, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendEnd_TrigSource")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendEnd_TrigSource_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerEndSource a_trigger_source_ptr, UInt32 aTimeOut);

		/// <summary>
		/// Manual start for the second channel, shaped exactly like the first channel's.
		/// </summary>
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendStart_ManualStart")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendStart_ManualStart_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendStart_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendStart_IOMode_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerIOMode a_mode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendStart_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendStart_IOMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerIOMode a_mode_ptr, UInt32 aTimeOut);

		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_ManualEnd")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_ManualEnd_NET(IntPtr teldetra_handle, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_IOMode_NET(IntPtr teldetra_handle, TeldetraCHVS_BlendTriggerIOMode a_mode, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendEnd_IOMode")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendEnd_IOMode_NET(IntPtr teldetra_handle, out TeldetraCHVS_BlendTriggerIOMode a_mode_ptr, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_EncoderWidth")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_EncoderWidth_NET(IntPtr teldetra_handle, UInt32 width, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendEnd_EncoderWidth")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendEnd_EncoderWidth_NET(IntPtr teldetra_handle, out UInt32 width, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_TriggerNum")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_TriggerNum_NET(IntPtr teldetra_handle, UInt32 num, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendEnd_TriggerNum")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendEnd_TriggerNum_NET(IntPtr teldetra_handle, out UInt32 num, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_Acq2_BlendEnd_TimerMS")]
		public static extern TeldetraResult TeldetraCHVS_Set_Acq2_BlendEnd_TimerMS_NET(IntPtr teldetra_handle, Single time, UInt32 aTimeOut);
		[DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_Acq2_BlendEnd_TimerMS")]
		public static extern TeldetraResult TeldetraCHVS_Get_Acq2_BlendEnd_TimerMS_NET(IntPtr teldetra_handle, out Single time, UInt32 aTimeOut);

        /// <summary>
        /// Initialize and terminate for flat-field correction take only the handle, with no
        /// timeout. The calculation export that follows takes an image path as a narrow-encoded
        /// string, a nuint size that matches the native pointer width, and Int32 width and height.
        /// </summary>
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_FlatfieldCorrect_Initialize")]
        public static extern TeldetraResult TeldetraCHVS_Cmd_FlatfieldCorrect_Initialize_NET(IntPtr teldetra_handle);
        /// <summary>
        /// The calculation call sits between this terminate call and the initialize call above in
        /// declaration order only; nothing in this class enforces any order between them.
        /// </summary>
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_FlatfieldCorrect_Terminate")]
        public static extern TeldetraResult TeldetraCHVS_Cmd_FlatfieldCorrect_Terminate_NET(IntPtr teldetra_handle);

        //静态校准
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute")]
        public static extern TeldetraResult TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute_NET(IntPtr teldetra_handle, string imagePath, nuint size, Int32 width, Int32 height);

        //静态校准开关
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Set_FlatfieldCorrect_Enable")]
        public static extern TeldetraResult TeldetraCHVS_Set_FlatfieldCorrect_Enable_NET(IntPtr teldetra_handle, TeldetraCHVS_FuncEnable a_enable_status, UInt32 aTimeOut);
        /// <summary>
        /// The getter mirrors the enable setter above it; the save and delete calls that follow
        /// take only the handle and a timeout, like the other parameter save and delete pairs.
        /// </summary>
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Get_FlatfieldCorrect_Enable")]
        public static extern TeldetraResult TeldetraCHVS_Get_FlatfieldCorrect_Enable_NET(IntPtr teldetra_handle, out TeldetraCHVS_FuncEnable a_enable_status_ptr, UInt32 aTimeOut);

        //静态校准参数上传保存
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Save_FlatfieldCorrect_Param")]
        public static extern TeldetraResult TeldetraCHVS_Save_FlatfieldCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);

        //静态校准参数删除
        [DllImport(DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "TeldetraCHVS_Delete_FlatfieldCorrect_Param")]
        public static extern TeldetraResult TeldetraCHVS_Delete_FlatfieldCorrect_Param_NET(IntPtr teldetra_handle, UInt32 aTimeOut);

		#endregion
	}
}
