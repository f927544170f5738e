/*
 * Declares the managed shapes that pass data to and from a native library through platform invoke:
 * two cdecl callback delegate types, integer enums for modes, limits and result codes, and structs
 * whose field order and MarshalAs sizes must match the native memory layout byte for byte. Structs
 * without a StructLayout attribute get C#'s default sequential layout, so reordering, adding or
 * retyping a field shifts every later offset. Sizes flow from TeldetraCHVS_Const into the nested
 * device records: a DeviceInfoList holds DeviceInfo entries, each holding a SpecialInfoUnion of
 * GigeInfo or CamLInfo arrays. There are no methods, so no call order is imposed here.
 */
using System;
using System.Runtime.InteropServices;

namespace DallaLin
{
    #region Delegates

    /// <summary>
    /// Native code calls this through a function pointer with the cdecl convention, so the managed
    /// delegate instance must stay referenced for as long as native code may call it. Otherwise the
    /// garbage collector can reclaim it and the next callback jumps into freed memory. All four
    /// arguments arrive as untyped IntPtr values, so the handler must read any structure behind
    /// them itself, for example with Marshal.PtrToStructure.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RunHookFnPtr(
       IntPtr handle,
       IntPtr pInfo,
       IntPtr pBuffer,
       IntPtr pUser
    );

    /// <summary>
    /// Uses the same cdecl and lifetime rule as RunHookFnPtr; it receives only the single pointer
    /// argument.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RemoveHookFnPtr(
        IntPtr pUser
        );

    #endregion

    #region Enums

    /// <summary>
    /// These values are used as SizeConst in the MarshalAs attributes below, so each one fixes an
    /// array length or inline text buffer size in the native layout. Changing a value moves every
    /// later field of the affected structs.
    /// </summary>
    public enum TeldetraCHVS_Const
    {
        /// <summary>
        /// Sets the fixed slot count of TeldetraCHVS_DeviceInfoList.DeviceInfo.
        /// </summary>
        MAX_NUM_DEVICE = 16,
        /// <summary>
        /// Sets the length of both overlapping arrays in SpecialInfoUnion.
        /// </summary>
        MAX_NUM_PORTS = 4,
        /// <summary>
        /// Every ByValTStr text field below is an inline 64-character buffer that includes its
        /// terminator. With the default Ansi charset each one takes 64 bytes, and at most 63
        /// characters survive marshalling.
        /// </summary>
        TELDETRA_INFO_MAX_LENGTH = 64,
        TELDETRA_ERROR_MAX_LENGTH = 64
    }

    /// <summary>
    /// The upper 16 bits of every TeldetraCHVS_DeviceType value equal the series value with the
    /// same model number. For example, 0x00031121 &gt;&gt; 16 = 0x0003 = TELDETRA_CHVS_934, and
    /// 0x03001153 &gt;&gt; 16 = 0x0300 = TELDETRA_LXM_340.
    /// </summary>
    public enum TeldetraCHVS_SERIES
    {
        TELDETRA_CHVS_363 = 0x01,
        TELDETRA_CHVS_550 = 0x02,
        TELDETRA_CHVS_934 = 0x03,
        TELDETRA_CHVS_1245 = 0x04,
        TELDETRA_CHVS_1350 = 0x05,
        TELDETRA_CHVS_1550 = 0x06,
        TELDETRA_CHVS_366 = 0x07,
        TELDETRA_CHVS_310 = 0x08,
        TELDETRA_CHVS_190 = 0x09,
        TELDETRA_CHVS_230 = 0x0A,
        TELDETRA_CHVS_1453 = 0x0B,
        TELDETRA_CHVS_620 = 0x0C,
        TELDETRA_CHVS_311 = 0x0D,
        TELDETRA_CHVS_69 = 0x0E,
        TELDETRA_CHVS_813 = 0x0F,
        TELDETRA_CHVS_1608 = 0x10,
        TELDETRA_LXM_114 = 0x0100,
        TELDETRA_LXM_228 = 0x0200,
        TELDETRA_LXM_340 = 0x0300
    }

    /// <summary>
    /// Values are not contiguous (1, 3, 7, 4), so casting any other integer to this enum produces
    /// an unnamed value rather than an error.
    /// </summary>
    public enum TeldetraCHVS_LED_TriggerMode
    {
        LED_SimultaneousDualBrightness = 1,         //双侧亮度可选(同时双点)
        LED_SeparateTimedFlashingBrightness = 3,    //双侧亮度可选(分别双点)
        LED_TripleIndependentBrightness = 7,        //三侧灯光可独立调节
        LED_BacklightOnly = 4                       //背景光-160K系列设备独有
    }

    /// <summary>
    /// Members without initializers continue from 0, so TwoWay_Scan is 3.
    /// </summary>
    public enum TeldetraCHVS_Encoder_TriggerMode
    {
        Forward_Scan = 0,           //正向扫描
        Reverse_Tracking,           //反向跟踪拉丝
        Reverse_Ignore,             //反向忽略
        TwoWay_Scan                 //双向扫描
    }

    /// <summary>
    /// Numbered 0 through 7 in declaration order, so Input1_Divide is 7.
    /// </summary>
    public enum TeldetraCHVS_IO_TriggerMode
    {
        Input0_Start_Input1_End = 0,    //Input0 Rising edge start and Input1 Falling edge end
        Input1_Start_Input0_End,        //Input1 Rising edge start and Input0 Falling edge end
        Input0_MultiFrames,             //Input1 Rising edge start, Input0 Rising edge trigger one frame
        Input1_MultiFrames,             //Input0 Rising edge start, Input1 Rising edge trigger one frame
        Input0_BothEdges,               //Input0 Rising and Falling edge trigger one frame
        Input1_BothEdges,               //Input1 Rising and Falling edge trigger one frame
        Input0_Divide,                  //Input0 Rising edge, Trigger frequency division
        Input1_Divide                   //Input1 Rising edge, Trigger frequency division
    }

    /// <summary>
    /// Line scan trigger source types.
    /// </summary>
    public enum TeldetraCHVS_LineTriggerSource
    {
        /// <summary>
        /// Use an internal clock for line timing pulses.
        /// The product of TeldetraCHVS_CAMERA_LINE_CLOCK_PERIOD_PARA(line speed) and number of lines per frame 
        /// must be greater than the frame time set by the user.
        /// </summary>
        Internal_Clock = 0,
        /// <summary>
        /// Implicitly numbered 1, 2 and 3 after Internal_Clock = 0.
        /// </summary>
        External_IO,                //Acquire one line per DIN port event.
        External_Encoder,           //Use the photomicrosensor to trigger line events.
        Fake_Pattern,               //FPGA generated pattern.
        /// <summary>
        /// Jumps to 255, which leaves 4 to 254 unnamed.
        /// </summary>
        No_active = 255             //No active
    }

    /// <summary>
    /// Pixel format of the camera.
    /// </summary>
    public enum TeldetraCHVS_PIXELFORMAT
    {
        /// <summary>
        /// Starts at 1, unlike TeldetraCHVS_PixelFormat below, which starts at 0. Mixing the two
        /// shifts the meaning by one: TELDETRA_COLOR is 2, while Mono10 is 1.
        /// </summary>
        TELDETRA_MONO = 0x01,
        TELDETRA_COLOR
    }

    /// <summary>
    /// Numbered 0 to 4, with DPI900 after DPI1200. The numeric order is therefore not resolution
    /// order.
    /// </summary>
    public enum TeldetraCHVS_DPI
    {
        DPI300 = 0,
        DPI600,
        DPI1200,
        DPI900,
        DPI1800
    }

    /// <summary>
    /// Same names as TeldetraCHVS_DPI but numbered from 1, so DPI1200 is 3 here and 2 there.
    /// Passing one enum's value where the other is expected selects a different resolution.
    /// </summary>
    public enum TeldetraCHVS_DPI_MODULE
    {
        DPI300 = 0x1,
        DPI600,
        DPI1200,
        DPI900,
        DPI1800
    }

    /// <summary>
    /// Line scan modes.
    /// </summary>
    public enum TeldetraCHVS_SPEED
    {
        /// <summary>
        /// Implicit members run 2 to 5 in declaration order, so LOW is 3 and MIDDLE is 4. The
        /// explicit 7 for MAX leaves 6 unnamed.
        /// </summary>
        TELDETRA_MEDIUM_SPEED = 0x01,
        TELDETRA_HIGH_SPEED,
        TELDETRA_LOW_SPEED,
        TELDETRA_MIDDLE_SPEED,
        TELDETRA_FULL_SPEED,
        TELDETRA_MAX_SPEED = 0x07
    }

    /// <summary>
    /// GIGE is 1 and CAMERALINK follows as 2.
    /// </summary>
    public enum TeldetraCHVS_INTERFACE
    {
        TELDETRA_GIGE = 0x01,
        TELDETRA_CAMERALINK
    }

    /// <summary>
    /// Each value pairs with a TeldetraCHVS_SERIES value in its upper 16 bits, as shown on that
    /// enum. As a field, this enum marshals as a 4-byte integer.
    /// </summary>
    public enum TeldetraCHVS_DeviceType
    {
        TELDETRA_CHVS_363_10GM_BB   = 0x00011121,
        TELDETRA_CHVS_363_10GM_AA   = 0x00011111,
        TELDETRA_CHVS_363_10GM_BA   = 0x00011122,
        TELDETRA_CHVS_363_10GM_AA1  = 0x00011112,
        TELDETRA_CHVS_550_10GM_BB   = 0x00021121,

        TELDETRA_CHVS_550_10GM_AA   = 0x00021111,
        TELDETRA_CHVS_550_10GM_BA   = 0x00021122,
        TELDETRA_CHVS_550_10GM_AA1  = 0x00021112,
        TELDETRA_CHVS_934_10GM_BB   = 0x00031121,

        TELDETRA_CHVS_934_10GM_AA   = 0x00031111,
        TELDETRA_CHVS_934_10GM_BA   = 0x00031122,
        TELDETRA_CHVS_934_10GM_AA1  = 0x00031112,

        TELDETRA_CHVS_620_10GM_BA   = 0x000C1122,
        TELDETRA_CHVS_620_10GM_AA1  = 0x000C1112,

        TELDETRA_CHVS_1245_10GM_BB  = 0x00041121,
        TELDETRA_CHVS_1245_10GM_AA  = 0x00041111,
        TELDETRA_CHVS_1350_10GM_BB  = 0x00051121,

        TELDETRA_CHVS_1350_10GM_AA  = 0x00051111,
        TELDETRA_CHVS_1350_10GM_BA  = 0x00051122,
        TELDETRA_CHVS_1350_10GM_AA1 = 0x00051112,
        TELDETRA_CHVS_1550_10GM_BB  = 0x00061121,

        TELDETRA_CHVS_1550_10GM_AA  = 0x00061111,
        TELDETRA_CHVS_1550_10GM_BA  = 0x00061122,
        TELDETRA_CHVS_1550_10GM_AA1 = 0x00061112,

        TELDETRA_CHVS_366_10GM_BC   = 0x00071121,
        TELDETRA_CHVS_366_10GM_AB   = 0x00071111,
        TELDETRA_CHVS_366_10GM_CC   = 0x00071131,
        TELDETRA_CHVS_310_10GM_BA   = 0x00081122,
        TELDETRA_CHVS_310_10GM_AA1  = 0x00081112,
        TELDETRA_CHVS_190_10GM_BB   = 0x00091121,
        TELDETRA_CHVS_190_10GM_AA   = 0x00091111,
        TELDETRA_CHVS_230_10GM_BB   = 0x000A1121,
        TELDETRA_CHVS_230_10GM_AA   = 0x000A1111,
        TELDETRA_CHVS_1453_10GM_BB  = 0x000B1121,

        TELDETRA_CHVS_1453_10GM_AA  = 0x000B1111,
        TELDETRA_CHVS_813_10GM_BB   = 0x000F1121,
        TELDETRA_CHVS_813_10GM_AA   = 0x000F1111,
        TELDETRA_CHVS_1608_10GM_BB  = 0x00101121,
        TELDETRA_CHVS_1608_10GM_AA  = 0x00101111,
        TELDETRA_CHVS_311_10GC_BB   = 0x000D1221,
        TELDETRA_CHVS_311_10GC_AA   = 0x000D1211,
        TELDETRA_CHVS_69_10GC_BB    = 0x000E1221,
        TELDETRA_CHVS_69_10GC_AA    = 0x000E1211,

        TELDETRA_LXM_114_10GM_18L   = 0x01001153,
        TELDETRA_LXM_114_10GM_9L    = 0x01001143,
        TELDETRA_LXM_228_10GM_18L   = 0x02001153,
        TELDETRA_LXM_228_10GM_9L    = 0x02001143,
        TELDETRA_LXM_340_10GM_18L   = 0x03001153,
        TELDETRA_LXM_340_10GM_9L    = 0x03001143,
        TELDETRA_LXM_340_10GC_18L   = 0x03001253,

        TELDETRA_LXM_340_10GC_9L    = 0x03001243,
        TELDETRA_CHVS_363_CLM_6M    = 0x00012121,
        TELDETRA_CHVS_363_CLM_3F    = 0x00012111,
        TELDETRA_CHVS_550_CLM_6M    = 0x00022121,
        TELDETRA_CHVS_550_CLM_3F    = 0x00022111,
        TELDETRA_CHVS_934_CLM_6M    = 0x00032121,
        TELDETRA_CHVS_934_CLM_3F    = 0x00032111,
        TELDETRA_CHVS_620_CLM_6M    = 0x000C2121,
        TELDETRA_CHVS_620_CLM_3F    = 0x000C2111,
        TELDETRA_CHVS_1245_CLM_6M   = 0x00042121,
        TELDETRA_CHVS_1245_CLM_3F   = 0x00042111,
        TELDETRA_CHVS_1350_CLM_6M   = 0x00052121,
        TELDETRA_CHVS_1350_CLM_3F   = 0x00052111,
        TELDETRA_CHVS_1550_CLM_6M   = 0x00062121,
        TELDETRA_CHVS_1550_CLM_3F   = 0x00062111
    }


    /// <summary>
    /// Explicit layout places both arrays at offset 0, so they are two views of the same bytes. The
    /// union itself records nothing about which view holds the data that was written.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct SpecialInfoUnion
    {
        /// <summary>
        /// Sized by MAX_NUM_PORTS, so 4 GigeInfo records are always reserved inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TeldetraCHVS_Const.MAX_NUM_PORTS)]
        [FieldOffset(0)]
        public TeldetraCHVS_GigeInfo[] GigeInfo;
        /// <summary>
        /// Sized by MAX_NUM_PORTS, so 4 CamLInfo records overlay the same storage as GigeInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TeldetraCHVS_Const.MAX_NUM_PORTS)]
        [FieldOffset(0)]
        public TeldetraCHVS_CamLInfo[] CamLInfo;
    }

    /// <summary>
    /// The sequential layout puts TeldetraType, TransLayerType and InfoArrayCount, 4 bytes each,
    /// ahead of the union, so the union starts 12 bytes in.
    /// </summary>
    public struct TeldetraCHVS_DeviceInfo
    {
        public TeldetraCHVS_DeviceType TeldetraType;
        public uint TransLayerType;
        public uint InfoArrayCount;
        public SpecialInfoUnion SpecialInfo;
    }

    public struct TeldetraCHVS_DeviceInfoList
    {
        /// <summary>
        /// Always marshals as exactly 16 inline DeviceInfo slots, whatever DeviceCount holds.
        /// Supplying an array of another length fails when marshalling back to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)TeldetraCHVS_Const.MAX_NUM_DEVICE)]
        public TeldetraCHVS_DeviceInfo[] DeviceInfo;
        /// <summary>
        /// Sits after the full 16-slot array in memory, not before it.
        /// </summary>
        public Int32 DeviceCount;
    }

    /// <summary>
    /// Holds two 4-byte integers, then nine 64-byte text buffers, then a 16-byte reserved block, in
    /// that order.
    /// </summary>
    public struct TeldetraCHVS_GigeInfo
    {
        public uint BoardIndex;
        public uint MasterPort;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string MAC;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string Ip;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string GateWay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SubNetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string DevType;  /* 拍摄设备机型 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SN;       /* 拍摄设备序列号 */
        /* 采集卡硬件版本 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SoftVersion;
        /* 采集卡硬件版本生产日期 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SoftVersionDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string Vendor; //相机品牌名称：TELDETRA_China（兼容老版本）
        /// <summary>
        /// Four uint values give 16 inline bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] reserved;
    }

    //用于记录相机信息
    public struct TeldetraCHVS_CamLInfo
    {
        /// <summary>
        /// Two 4-byte integers precede thirteen 64-byte text buffers in this record.
        /// </summary>
        public uint HostInterface;
        public uint BoardIndex;
        /// <summary>
        /// Like every ByValTStr field here, longer text is cut to 63 characters when written to
        /// native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string FullName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string FriendlyName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string VendorName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string ModelName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SerialNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string DeviceClass;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string DeviceVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string UserDefinedName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string DevType;  /* 拍摄设备机型 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SN;       /* 拍摄设备序列号 */
        /* 采集卡硬件版本 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SoftVersion;
        /* 采集卡硬件版本生产日期 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string SoftVersionDate;
        /* COM口名称 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_INFO_MAX_LENGTH)]
        public string COM;
        /* 保留 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string Reserved;
    }

    public struct TeldetraCHVS_ProcessInfo
    {
        /// <summary>
        /// TeldetraResult marshals as a 4-byte integer, and 0 means TELDETRA_OK.
        /// </summary>
        public TeldetraResult RetVal;
        public Int64 FrameCount;
        /// <summary>
        /// I1 marshals this as a single byte instead of the default 4-byte BOOL, which changes the
        /// offsets of every following field.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool MetaEnable;
        public Int32 FrameRate;
        public double AcquisitionRate;
        public double BandWidth;
        public Int32 NetworkPorts;
        public uint ErrNum;
        /// <summary>
        /// Sized by TELDETRA_ERROR_MAX_LENGTH, so at most 63 characters of error text are kept.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)TeldetraCHVS_Const.TELDETRA_ERROR_MAX_LENGTH)]
        public string ErrStr;
    }

    /// <summary>
    /// Codes are numbered consecutively from 0 in declaration order. For example, TELDETRA_TIMEOUT
    /// is 2 and TELDETRA_PARAM_ERR is 10. Inserting or removing a member renumbers every code after
    /// it and breaks agreement with the native return values.
    /// </summary>
    public enum TeldetraResult
    {
        TELDETRA_OK = 0,
        TELDETRA_GENERIC_FAILED,
        TELDETRA_TIMEOUT,
        TELDETRA_CANCEL,
        TELDETRA_ABORTED,
        TELDETRA_NO_LISENCE,
        TELDETRA_NO_DEVICE,
        TELDETRA_STREAM_ERR,
        TELDETRA_FRAME_LOST,
        TELDETRA_PARAM_IMPROPER,
        TELDETRA_PARAM_ERR,
        TELDETRA_RUNNING_FORBIDDEN,
        TELDETRA_NOT_RUNNING_FORBIDDEN,
        TELDETRA_FILE_OPEN_ERR,
        TELDETRA_FILE_SAVE_ERR,
        TELDETRA_FILE_DEVICE_TYPE_ERR,
        TELDETRA_FILE_INVALID,
        TELDETRA_ACQ_NO_SOURCE_ACTIVE,
        TELDETRA_ACQ_SOURCE_INVALID,
        TELDETRA_DEVICE_NOT_FOUND,
        TELDETRA_DEVICE_CONNECTED,
        TELDETRA_DEVICE_NO_MATCHING,
        TELDETRA_DEVICE_CONNECT_ERR,
        TELDETRA_DEVICE_ID_ERR,
        TELDETRA_SERIAL_TIMEOUT,
        TELDETRA_SERIAL_NOT_OPEN,
        TELDETRA_DISCONNECTED,
        TELDETRA_SERIAL_COMM_ERR,
        TELDETRA_SERIAL_VERIFY_ERR,
        TELDETRA_SERIAL_SENSOR_ERR,
        TELDETRA_IPORT_TIMEOUT,
        TELDETRA_IPORT_INVALID_PARAM,
        TELDETRA_CALIBRATE_DEFAULT_ERR,
        TELDETRA_CALIBRATE_WARNING,
        TELDETRA_LIGHT_ERR,
        TELDETRA_LIGHT_AUTOADJUST_ERR,
        TELDETRA_CALLBACK_ERROR,
        TELDETRA_NOT_DEVELOPED,
        TELDETRA_MEMORY_ERR,
        TELDETRA_SIZE_ERROR,
        TELDETRA_SET_INFO_ERROR,
        TELDETRA_BOARD_INIT_EER,
        TELDETRA_BOARD_FRAME_COUNT_EER,
        TELDETRA_INSUFFICIENT_RESOURCES,
        TELDETRA_BUFFER_HEIGHT_FORBIDDEN,
        TELDETRA_PIXEL_ERROR,
        TELDETRA_CHAR_LENGTH_LESS,
        TELDETRA_HEIGHT_TOO_SMALL,
        TELDETRA_HEIGHT_TOO_BIG,
        TELDETRA_LED_TRIGGERMODE_FORBIDDEN,
        TELDETRA_STROBING_MULTIPLE,
        TELDETRA_ROI_CONFLICT,
        TELDETRA_META_CONFLICT,
        TELDETRA_FUSION_CONFLICT,
        TELDETRA_FLIP_CONFLICT,
        TELDETRA_ENOCDER_SETTING_ILLEGAL,
        TELDETRA_FPGA_FIRMWARE_NOT_SUPPORTED,
        TELDETRA_CAMERALINK_NOT_SUPPORTED,
        TELDETRA_COMPUTER_FIRMWARE_NOT_SUPPORTED,
        TELDETRA_LED_TDI_ERROR,
        TELDETRA_RIGISTER_READ_TIMEOUT,
        TELDETRA_RIGISTER_WRITE_TIMEOUT,
        TELDETRA_RIGISTER_BLOCK_READ_TIMEOUT,
        TELDETRA_RIGISTER_BLOCK_WRITE_TIMEOUT,
        TELDETRA_GET_VALUE_ERROR,
        TELDETRA_IMAGE_SIZE_ERROR
    }

    /// <summary>
    /// Disable is 0 and Enable is 1, matching a plain false/true integer.
    /// </summary>
    public enum TeldetraCHVS_FuncEnable
    {
        Teldetra_Disable,
        Teldetra_Enable
    }

    /// <summary>
    /// Numbered 0 through 4 in declaration order.
    /// </summary>
    public enum TeldetraCHVS_FakePatternMode
    {
        FPGA_AllBlack = 0,
        FPGA_AllWhite,
        FPGA_Zebra,
        FPGA_Increase,
        FPGA_Collum8Inc
    }

    /// <summary>
    /// Running is 0, so a zeroed value reads as Teldetra_Running.
    /// </summary>
    public enum TeldetraCHVS_RunningStatus
    {
        Teldetra_Running = 0,
        Teldetra_Pause,
        Teldetra_Stop
    }

    /// <summary>
    /// Numbered 0 through 3 in declaration order.
    /// </summary>
    public enum TeldetraCHVS_Enocder_CountMode
    {
        PhA_RisingEdge_OneWay,      //PhA 单向计数
        PhA_RisingEdge_TwoWay,      //PhA AB正交
        PhA_BothEdges_TwoWay,       //PhA 双边沿计数
        PhA_PhB_BothEdges_TwoWay    //PhA PhB 双边沿计数
    }
    /// <summary>
    /// This is the type of TeldetraCHVS_Buffer.image_type. It is numbered from 0, unlike
    /// TeldetraCHVS_PIXELFORMAT.
    /// </summary>
    public enum TeldetraCHVS_PixelFormat
    {
        Mono8 = 0,
        Mono10
    }

    /// <summary>
    /// ManualControl is 0 and External_IO is 1.
    /// </summary>
    public enum TeldetraCHVS_BlendTriggerStartSource
    {
        ManualControl = 0,
        External_IO
    }
    /// <summary>
    /// Numbered 0 through 3, alternating rising and falling edges for Input0 and then Input1.
    /// </summary>
    public enum TeldetraCHVS_BlendTriggerIOMode
    {
        Input0_Rising = 0,
        Input0_Falling,
        Input1_Rising,
        Input1_Falling
    }

    /// <summary>
    /// Numbered 0 through 4, with Timer as 4.
    /// </summary>
    public enum TeldetraCHVS_BlendTriggerEndSource
    {
        ManualControl = 0,
        External_IO,
        External_EncoderWidth,
        External_TriggerNum,
        Timer
    }

    /// <summary>
    /// Image data stays in memory reached through the IntPtr fields. Marshalling this struct copies
    /// only the pointers, so reading pixels requires copying from those addresses.
    /// </summary>
    public struct TeldetraCHVS_Buffer
    {
        public IntPtr p_data;
        public IntPtr p_data2;
        public IntPtr p_data3;
        public uint width;
        public uint height;
        public uint step;
        public UInt64 frameIndex;
        /// <summary>
        /// Marshals as a 4-byte integer holding a TeldetraCHVS_PixelFormat value.
        /// </summary>
        public TeldetraCHVS_PixelFormat image_type;

        /// <summary>
        /// U1 makes this a single byte. Sequential layout then pads it to the next 4-byte boundary
        /// before PMSFusionWidth.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean isFusion;
        /// <summary>
        /// The two fusion arrays below each hold 8 inline IntPtr slots, which is 64 bytes on a
        /// 64-bit process and 32 bytes on a 32-bit one.
        /// </summary>
        public uint PMSFusionWidth;
        public uint PMSFusionHeight;

        #region IntPtr
        /// <summary>
		/// 各路采集到的源图数据指针
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public IntPtr[] PMSFusionImagesData;
        /// <summary>
		/// 各路源图数据指针
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public IntPtr[] PMSFusionImages;
        #endregion

        /// <summary>
        /// Comes after both pointer arrays, so its offset depends on pointer size.
        /// </summary>
        public Int64 PMSFusionMilliseconds;
    };

    /// <summary>
    /// The BaseGrayval and EmphasizeCoeff pairs follow the same order as the IfOut flags: albedo,
    /// derivate, derivateabs, normalx, normaly, normalz, normalmix and heightmap.
    /// </summary>
    public struct PMSFusionParam
    {
        /// <summary>
		/// 输出Albedo图标志
		/// </summary>
		public Int32 IfOutAlbedo;

        /// <summary>
        /// 输出Derivative图标志
        /// </summary>
        public Int32 IfOutDerivate;

        /// <summary>
        /// 输出Derivate ABS图标志
        /// </summary>
        public Int32 IfOutDerivateAbs;

        /// <summary>
        /// 输出Normal X图标志
        /// </summary>
        public Int32 IfOutNormalX;

        /// <summary>
        /// 输出Normal Y图标志
        /// </summary>
        public Int32 IfOutNormalY;

        /// <summary>
        /// 输出Normal Z图标志
        /// </summary>
        public Int32 IfOutNormalZ;

        /// <summary>
        /// 输出Normal Mix图标志
        /// </summary>
        public Int32 IfOutNormalMix;

        /// <summary>
		/// 输出HeightMap图标志
		/// </summary>
		public Int32 IfOutHeightMap;

        /// <summary>
		/// 采样率
		/// </summary>
		public double SamplingRate;

        /// <summary>
		/// 平滑核大小
		/// </summary>
		public Int32 SmoothKernalSize;

        /// <summary>
        /// 最大迭代次数
        /// </summary>
        public Int32 MaxIteration;

        /// <summary>
        /// With default packing, each double after an Int32 here is aligned to 8 bytes. The native
        /// struct must therefore leave the same 4-byte gaps.
        /// </summary>
        public Int32 BaseGrayval_albedo;

        public double EmphasizeCoeff_albedo;

        public Int32 BaseGrayval_derivate;

        public double EmphasizeCoeff_derivate;

        public Int32 BaseGrayval_derivateabs;

        public double EmphasizeCoeff_derivateabs;

        public Int32 BaseGrayval_normalx;

        public double EmphasizeCoeff_normalx;

        public Int32 BaseGrayval_normaly;

        public double EmphasizeCoeff_normaly;

        public Int32 BaseGrayval_normalz;

        public double EmphasizeCoeff_normalz;

        public Int32 BaseGrayval_normalmix;

        public double EmphasizeCoeff_normalmix;

        public Int32 BaseGrayval_heightmap;

        public double EmphasizeCoeff_heightmap;

        /// <summary>
        /// A bool without MarshalAs marshals as a 4-byte BOOL, so each of these bool fields takes 4
        /// bytes in the native layout.
        /// </summary>
        public bool enableQuickMode;

        public bool enablePartRows;

        public Int32 partRows;

        public bool enablePartCols;

        public Int32 partCols;

        public Int32 IfOpenIlluminationCorrector;

        /// <summary>
        /// Also a 4-byte BOOL by default; it is the final field, so the struct's total size ends
        /// with it.
        /// </summary>
        public bool enableCUDA;
    }

    #endregion
}
