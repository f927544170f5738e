/*
 * Stand-in for the Teldetra CHVS driver DallaLin.dll and the line-scan cameras behind it.
 * It is not the vendor's driver: the real one and its camera are a device these machines lack.
 * Written from the C# bindings in src/, it exports every entry point that they import, with the
 * same parameters and TeldetraResult codes, and simulates two cameras (index 0 on GigE, index 1 on
 * Camera Link, addresses on loopback). Each opened camera keeps its settings in one table; frames
 * are computed from those settings (the fake FPGA patterns) on a thread. No device, network or
 * vendor code is reached. Built by DallaLin.targets beside it as DallaLin.dll.so.
 */
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define VERSION "DallaLin stand-in 1.0.0"
#define INFO 64
#define CAMERAS 2
#define WIDTH 4096          /* pixels a line */
#define MAX_HEIGHT 8192     /* lines a frame */
#define SENSORS 4
#define BOARD_BUFFERS 8
#define PERIOD_DPI_MAX 10   /* shortest line period, µs */
#define DPI600 1

/* TeldetraResult, numbered as in src/DallaLin.cs */
enum {
    TELDETRA_OK = 0, TELDETRA_TIMEOUT = 2, TELDETRA_NO_LISENCE = 5, TELDETRA_FRAME_LOST = 8,
    TELDETRA_PARAM_ERR = 10, TELDETRA_RUNNING_FORBIDDEN, TELDETRA_NOT_RUNNING_FORBIDDEN,
    TELDETRA_FILE_OPEN_ERR, TELDETRA_FILE_SAVE_ERR, TELDETRA_FILE_DEVICE_TYPE_ERR, TELDETRA_FILE_INVALID,
    TELDETRA_DEVICE_CONNECTED = 20, TELDETRA_DEVICE_ID_ERR = 23, TELDETRA_SIZE_ERROR = 39,
    TELDETRA_CHAR_LENGTH_LESS = 46, TELDETRA_HEIGHT_TOO_SMALL, TELDETRA_HEIGHT_TOO_BIG,
    TELDETRA_IMAGE_SIZE_ERROR = 65
};
enum { EVENT_GRAB_START, EVENT_FRAME_READY, EVENT_GRAB_STOP, EVENT_FRAME_LOST, EVENT_TIMEOUT, EVENTS };

/* The structs of src/DallaLin.cs, field for field */
typedef struct {
    uint32_t BoardIndex, MasterPort;
    char MAC[INFO], Ip[INFO], GateWay[INFO], SubNetMask[INFO], DevType[INFO], SN[INFO],
        SoftVersion[INFO], SoftVersionDate[INFO], Vendor[INFO];
    uint32_t reserved[4];
} GigeInfo;
typedef struct {
    uint32_t HostInterface, BoardIndex;
    char FullName[INFO], FriendlyName[INFO], VendorName[INFO], ModelName[INFO], SerialNumber[INFO],
        DeviceClass[INFO], DeviceVersion[INFO], UserDefinedName[INFO], DevType[INFO], SN[INFO],
        SoftVersion[INFO], SoftVersionDate[INFO], COM[INFO], Reserved[4];
} CamLInfo;
typedef struct {
    int32_t TeldetraType;
    uint32_t TransLayerType, InfoArrayCount;
    union { GigeInfo GigeInfo[4]; CamLInfo CamLInfo[4]; } SpecialInfo;
} DeviceInfo;
typedef struct { DeviceInfo DeviceInfo[16]; int32_t DeviceCount; } DeviceInfoList;
typedef struct {
    int32_t RetVal;
    int64_t FrameCount;
    uint8_t MetaEnable;
    int32_t FrameRate;
    double AcquisitionRate, BandWidth;
    int32_t NetworkPorts;
    uint32_t ErrNum;
    char ErrStr[64];
} ProcessInfo;
typedef struct {
    uint8_t *p_data, *p_data2, *p_data3;
    uint32_t width, height, step;
    uint64_t frameIndex;
    int32_t image_type;
    uint8_t isFusion;
    uint32_t PMSFusionWidth, PMSFusionHeight;
    void *PMSFusionImagesData[8], *PMSFusionImages[8];
    int64_t PMSFusionMilliseconds;
} Buffer;
typedef struct {
    int32_t IfOutAlbedo, IfOutDerivate, IfOutDerivateAbs, IfOutNormalX, IfOutNormalY, IfOutNormalZ,
        IfOutNormalMix, IfOutHeightMap;
    double SamplingRate;
    int32_t SmoothKernalSize, MaxIteration;
    int32_t BaseGrayval_albedo; double EmphasizeCoeff_albedo;
    int32_t BaseGrayval_derivate; double EmphasizeCoeff_derivate;
    int32_t BaseGrayval_derivateabs; double EmphasizeCoeff_derivateabs;
    int32_t BaseGrayval_normalx; double EmphasizeCoeff_normalx;
    int32_t BaseGrayval_normaly; double EmphasizeCoeff_normaly;
    int32_t BaseGrayval_normalz; double EmphasizeCoeff_normalz;
    int32_t BaseGrayval_normalmix; double EmphasizeCoeff_normalmix;
    int32_t BaseGrayval_heightmap; double EmphasizeCoeff_heightmap;
    int32_t enableQuickMode, enablePartRows, partRows, enablePartCols, partCols, IfOpenIlluminationCorrector,
        enableCUDA;
} PMSFusionParam;
_Static_assert(sizeof(DeviceInfoList) == 54212 && sizeof(DeviceInfo) == 3388, "DeviceInfo layout");
_Static_assert(sizeof(ProcessInfo) == 112 && sizeof(Buffer) == 200 && sizeof(PMSFusionParam) == 208, "layout");

typedef void (*RunHook)(void *handle, ProcessInfo *info, Buffer *buffer, void *context);
typedef void (*RemoveHook)(void *context);

/* The settings table. Rows with a Set_/Get_ pair of their own: name, C type, default, and the
 * result of setting v (c is the camera). */
#define ANY TELDETRA_OK
#define ENUM(max) ((uint32_t)v <= (max) ? TELDETRA_OK : TELDETRA_PARAM_ERR)
#define SOURCE ((uint32_t)v <= 3 || v == 255 ? TELDETRA_OK : TELDETRA_PARAM_ERR)
#define LED (v == 1 || v == 3 || v == 4 || v == 7 ? TELDETRA_OK : TELDETRA_PARAM_ERR)
#define IDLE(ok) (c->grabbing ? TELDETRA_RUNNING_FORBIDDEN : (ok))
#define HEIGHT IDLE(v == 0 ? TELDETRA_HEIGHT_TOO_SMALL : v > MAX_HEIGHT ? TELDETRA_HEIGHT_TOO_BIG : TELDETRA_OK)
#define TARGET (v > max_value(c) ? TELDETRA_PARAM_ERR : TELDETRA_OK)
#define TRIGGERS(X, A) \
    X(A##_TrigSource, int32_t, 0, SOURCE) \
    X(A##_Intern_TrigPeriod, float, 50, ANY) \
    X(A##_Intern_TrigNums, uint32_t, 0, ANY) \
    X(A##_IO_TrigPeriod, float, 50, ANY) \
    X(A##_IO_Mode, int32_t, 0, ENUM(7)) \
    X(A##_IO_TrigNums, uint32_t, 0, ANY) \
    X(A##_IO_OutputDelay, float, 0, ANY) \
    X(A##_IO_FilterWidth, float, 0, ANY) \
    X(A##_IO_InputDiv, uint32_t, 1, ANY) \
    X(A##_Encoder_CountMode, int32_t, 0, ENUM(3)) \
    X(A##_Encoder_TriggerMode, int32_t, 0, ENUM(3)) \
    X(A##_Encoder_Ignore, uint32_t, 0, ANY) \
    X(A##_Encoder_FilterWidth, float, 0, ANY) \
    X(A##_Encoder_InputDiv, uint32_t, 1, ANY) \
    X(A##_Encoder_Enable_InputMultiple, int32_t, 0, ENUM(1)) \
    X(A##_Encoder_InputMultiple, uint32_t, 1, ANY)
#define BLEND(X, A) \
    X(A##_Blend_Enable, int32_t, 0, ENUM(1)) \
    X(A##_BlendStart_TrigSource, int32_t, 0, ENUM(1)) \
    X(A##_BlendEnd_TrigSource, int32_t, 0, ENUM(4)) \
    X(A##_BlendStart_IOMode, int32_t, 0, ENUM(3)) \
    X(A##_BlendEnd_IOMode, int32_t, 0, ENUM(3)) \
    X(A##_BlendEnd_EncoderWidth, uint32_t, 0, ANY) \
    X(A##_BlendEnd_TriggerNum, uint32_t, 0, ANY) \
    X(A##_BlendEnd_TimerMS, float, 0, ANY)
#define PAIRS(X) \
    TRIGGERS(X, Acq) TRIGGERS(X, Acq2) BLEND(X, Acq) BLEND(X, Acq2) \
    X(Acq_Fake_FPGA_Mode, int32_t, 3, ENUM(4)) \
    X(Acq_Fake_FPGA_Period, float, 50, ANY) \
    X(Acq2_Enable, int32_t, 0, ENUM(1)) \
    X(Img_TransHeight, uint32_t, 1024, HEIGHT) \
    X(Img_CombTimeout, uint32_t, 1000, ANY) \
    X(Img_PixFormat, int32_t, 0, IDLE(ENUM(1))) \
    X(Img_FrameBitsCycle, uint32_t, 8, ANY) \
    X(MetaData_State, int32_t, 0, ENUM(1)) \
    X(Dev_TestReg, uint32_t, 0, ANY) \
    X(LED_TriggerMode, int32_t, 1, LED) \
    X(Correct_Dark_TarVal, uint32_t, 4, TARGET) \
    X(Correct_Bright_TarVal, uint32_t, 150, TARGET) \
    X(Correct_Pix_TarVal, uint32_t, 180, TARGET) \
    X(Pix_Correct_Enable, int32_t, 0, ENUM(1)) \
    X(Gamma_Enable, int32_t, 0, ENUM(1)) \
    X(Global_User_DGain, double, 1, ANY) \
    X(FlatfieldCorrect_Enable, int32_t, 0, ENUM(1)) \
    X(ROI_Enable, int32_t, 0, ENUM(1)) \
    X(PMSFusion_Enable, int32_t, 0, ENUM(1))
/* Rows reached through device parameters or calls that set several values */
#define OTHERS(X) \
    X(Acq_Fake_FPGA_Rows, , 0, ) X(Acq_Fake_FPGA_Collums, , 0, ) \
    X(LED_ExposureTime_1, , 10, ) X(LED_ExposureTime_2, , 10, ) X(LED_ExposureTime_3, , 10, ) \
    X(Gamma_OrgVal, , 128, ) X(Gamma_TarVal, , 128, ) X(ROI_StartX, , 0, ) X(ROI_EndX, , WIDTH, ) \
    X(Correct_Bright_TarVal_Backlight, , 180, ) X(Correct_Pix_TarVal_Backlight, , 210, ) \
    X(Prm_Strobing, , 0, ) X(Prm_Buffer_Count, , 4, ) X(Prm_Flip, , 0, ) X(Prm_TDI_Dual, , 3, ) \
    X(Prm_TDI_Separate, , 3, ) X(Prm_TDI_Triple, , 7, ) X(Prm_TDI_Backlight, , 8, )

#define KEY(n, T, d, ok) K_##n,
enum { PAIRS(KEY) OTHERS(KEY) K_COUNT };
#define ROW(n, T, d, ok) { #n, d },
static const struct { const char *name; double def; } rows[] = { PAIRS(ROW) OTHERS(ROW) };

typedef struct Frame { struct Frame *next; Buffer buf; uint8_t data[]; } Frame;
typedef struct {
    pthread_mutex_t lock;
    pthread_cond_t cond;
    pthread_t thread;
    int open, grabbing, manual[2];
    unsigned wake;
    double val[K_COUNT];
    PMSFusionParam fusion;
    Frame *queue, *taken;
    int queued;
    RunHook hooks[EVENTS];
    void *contexts[EVENTS];
    RemoveHook removed;
    void *removed_context;
    uint64_t index, counted, lines, bytes;
    double start;
    uint32_t err;
    char errstr[64];
    float *tables[2];
    int table_rows[2], table_cols[2];
    float *flatfield;
} Camera;
static Camera cams[CAMERAS];

static const DeviceInfo devices[CAMERAS] = {
    { 0x00011121, 1, 1, .SpecialInfo.GigeInfo = { { 0, 0, "02:00:00:00:03:63", "127.0.0.1", "127.0.0.1",
        "255.0.0.0", "CHVS-363-10GM-BB", "TD2026080001", "1.0.0", "2026-08-01", "TELDETRA_China" } } },
    { 0x00012121, 2, 1, .SpecialInfo.CamLInfo = { { 0, 0, "CHVS-363-CLM-6M#TD2026080002", "CHVS-363-CLM-6M",
        "TELDETRA_China", "CHVS-363-CLM-6M", "TD2026080002", "CameraLink", "1.0.0", "", "CHVS-363-CLM-6M",
        "TD2026080002", "1.0.0", "2026-08-01", "COM1" } } },
};

/* The open camera behind a handle, or NULL */
static Camera *cam(void *h) {
    for (int i = 0; i < CAMERAS; i++)
        if (h == &cams[i] && cams[i].open) return &cams[i];
    return NULL;
}
#define CAMERA Camera *c = cam(h); if (!c) return TELDETRA_PARAM_ERR

static double now(void) {
    struct timespec t;
    clock_gettime(CLOCK_REALTIME, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}
/* The wall-clock time seconds from now, for pthread_cond_timedwait */
static struct timespec after(double seconds) {
    double due = now() + seconds;
    return (struct timespec){ (time_t)due, (long)((due - (time_t)due) * 1e9) };
}
static unsigned max_value(Camera *c) { return c->val[K_Img_PixFormat] ? 1023 : 255; }
static unsigned pixel_bytes(Camera *c) { return c->val[K_Img_PixFormat] ? 2 : 1; }
static unsigned width(Camera *c) {
    return c->val[K_ROI_Enable] ? c->val[K_ROI_EndX] - c->val[K_ROI_StartX] : WIDTH;
}
static unsigned lights(Camera *c) {
    int mode = c->val[K_LED_TriggerMode];
    return mode == 7 ? 3 : mode == 3 ? 2 : 1;
}
/* The line period in µs of channel 1's source, or 0 when it makes no lines here */
static double line_period(Camera *c) {
    int source = c->val[K_Acq_TrigSource];
    return source == 0 ? c->val[K_Acq_Intern_TrigPeriod] : source == 3 ? c->val[K_Acq_Fake_FPGA_Period] : 0;
}
static int lines_flow(Camera *c) {
    int gated = c->val[K_Acq_Blend_Enable] && c->val[K_Acq_BlendStart_TrigSource] == 0;
    return line_period(c) > 0 && (!gated || c->manual[0]);
}
static void defaults(Camera *c) {
    for (int k = 0; k < K_COUNT; k++) c->val[k] = rows[k].def;
    memset(&c->fusion, 0, sizeof c->fusion);
    c->manual[0] = c->manual[1] = 0;
}
static void error(Camera *c, uint32_t number, const char *text) {
    c->err = number;
    snprintf(c->errstr, sizeof c->errstr, "%s", text);
}
static double rate(Camera *c, double amount) {
    double seconds = c->start ? now() - c->start : 0;
    return seconds > 0 ? amount / seconds : 0;
}

/* Hands an event to its callback, outside the lock */
static void fire(Camera *c, int event, Buffer *buffer) {
    pthread_mutex_lock(&c->lock);
    RunHook hook = c->hooks[event];
    void *context = c->contexts[event];
    ProcessInfo info = { event == EVENT_TIMEOUT ? TELDETRA_TIMEOUT : TELDETRA_OK, c->index,
        c->val[K_MetaData_State] != 0, rate(c, c->index), rate(c, c->lines), rate(c, c->bytes) / 1e6,
        c - cams == 0, c->err };
    memcpy(info.ErrStr, c->errstr, sizeof info.ErrStr);
    pthread_mutex_unlock(&c->lock);
    if (hook) hook(c, &info, buffer, context);
}

/* Fake FPGA patterns; x and y are sensor pixel and line */
static unsigned pattern(int mode, unsigned x, unsigned y, unsigned max) {
    switch (mode) {
    case 0: return 0;                   /* AllBlack */
    case 1: return max;                 /* AllWhite */
    case 2: return y % 2 ? 0 : max;     /* Zebra rows */
    case 3: return x & max;             /* Increase */
    default: return (x / 8) & max;      /* Collum8Inc */
    }
}
static Frame *make_frame(Camera *c) {
    unsigned w = width(c), height = c->val[K_Img_TransHeight], bytes = pixel_bytes(c), n = lights(c);
    unsigned max = max_value(c), flip = c->val[K_Prm_Flip], mode = c->val[K_Acq_Fake_FPGA_Mode];
    unsigned x0 = c->val[K_ROI_Enable] ? c->val[K_ROI_StartX] : 0;
    size_t size = (size_t)w * height * bytes;
    Frame *f = malloc(sizeof *f + size * n);
    f->next = NULL;
    f->buf = (Buffer){ .width = w, .height = height, .step = w * bytes, .frameIndex = ++c->index,
        .image_type = bytes - 1 };
    for (unsigned y = 0; y < height; y++)
        for (unsigned x = 0; x < w; x++) {
            unsigned v = pattern(mode, x0 + (flip & 1 ? w - 1 - x : x), flip & 2 ? height - 1 - y : y, max);
            if (bytes == 2) ((uint16_t *)f->data)[(size_t)y * w + x] = v;
            else f->data[(size_t)y * w + x] = v;
        }
    uint8_t **images[3] = { &f->buf.p_data, &f->buf.p_data2, &f->buf.p_data3 };
    for (unsigned i = 0; i < n; i++) {
        if (i) memcpy(f->data + i * size, f->data, size);
        *images[i] = f->data + i * size;
    }
    if (c->val[K_PMSFusion_Enable]) {
        f->buf.isFusion = 1;
        f->buf.PMSFusionWidth = w;
        f->buf.PMSFusionHeight = height;
        for (unsigned i = 0; i < n; i++) f->buf.PMSFusionImagesData[i] = *images[i];
    }
    c->counted++;
    c->lines += height;
    c->bytes += size * n;
    return f;
}
static void drop_queue(Camera *c) {
    while (c->queue) {
        Frame *f = c->queue;
        c->queue = f->next;
        free(f);
    }
    c->queued = 0;
}

/* The grab thread: a frame every line period × frame height, or TimeOut when no lines come */
static void *grab(void *arg) {
    Camera *c = arg;
    pthread_mutex_lock(&c->lock);
    while (c->grabbing) {
        int flowing = lines_flow(c);
        double wait = flowing ? line_period(c) * c->val[K_Img_TransHeight] / 1e6 : c->val[K_Img_CombTimeout] / 1e3;
        struct timespec until = after(wait < 0.001 ? 0.001 : wait);
        unsigned wake = c->wake;
        while (c->grabbing && c->wake == wake && pthread_cond_timedwait(&c->cond, &c->lock, &until) != ETIMEDOUT)
            ;
        if (!c->grabbing || c->wake != wake) continue;
        if (!flowing) {
            error(c, TELDETRA_TIMEOUT, "TELDETRA_TIMEOUT");
            pthread_mutex_unlock(&c->lock);
            fire(c, EVENT_TIMEOUT, NULL);
            pthread_mutex_lock(&c->lock);
            continue;
        }
        Frame *f = make_frame(c);
        pthread_mutex_unlock(&c->lock);
        fire(c, EVENT_FRAME_READY, &f->buf);
        pthread_mutex_lock(&c->lock);
        Frame **end = &c->queue;
        while (*end) end = &(*end)->next;
        *end = f;
        int lost = ++c->queued > (c->val[K_Prm_Buffer_Count] < 1 ? 1 : c->val[K_Prm_Buffer_Count]);
        if (lost) {
            Frame *old = c->queue;
            c->queue = old->next;
            c->queued--;
            free(old);
            error(c, TELDETRA_FRAME_LOST, "TELDETRA_FRAME_LOST");
        }
        pthread_cond_broadcast(&c->cond);
        if (lost) {
            pthread_mutex_unlock(&c->lock);
            fire(c, EVENT_FRAME_LOST, NULL);
            pthread_mutex_lock(&c->lock);
        }
    }
    pthread_mutex_unlock(&c->lock);
    return NULL;
}

static int stop(Camera *c) {
    pthread_mutex_lock(&c->lock);
    int was = c->grabbing;
    c->grabbing = 0;
    pthread_cond_broadcast(&c->cond);
    pthread_mutex_unlock(&c->lock);
    if (!was) return TELDETRA_NOT_RUNNING_FORBIDDEN;
    pthread_join(c->thread, NULL);
    drop_queue(c);
    fire(c, EVENT_GRAB_STOP, NULL);
    return TELDETRA_OK;
}
static void close_camera(Camera *c) {
    stop(c);
    free(c->taken);
    free(c->tables[0]);
    free(c->tables[1]);
    free(c->flatfield);
    pthread_mutex_destroy(&c->lock);
    pthread_cond_destroy(&c->cond);
    memset(c, 0, sizeof *c);
}

/* Driver start and version */
int TeldetraCHVS_SoftWare_Version(char *version, int32_t size) {
    if (size < (int32_t)sizeof VERSION) return TELDETRA_CHAR_LENGTH_LESS;
    memcpy(version, VERSION, sizeof VERSION);
    return TELDETRA_OK;
}
int TeldetraCHVS_Initialize(void) { return TELDETRA_OK; }
int TeldetraCHVS_Terminate(void) {
    for (int i = 0; i < CAMERAS; i++)
        if (cams[i].open) close_camera(&cams[i]);
    return TELDETRA_OK;
}

/* Finding cameras */
int TeldetraCHVS_FindDevice(DeviceInfoList *list) {
    memset(list, 0, sizeof *list);
    memcpy(list->DeviceInfo, devices, sizeof devices);
    list->DeviceCount = CAMERAS;
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_DevInfo(void *h, DeviceInfo *info) {
    CAMERA;
    *info = devices[c - cams];
    return TELDETRA_OK;
}

/* Connecting */
int TeldetraCHVS_Cmd_Open(void **h, int32_t index) {
    *h = NULL;
    if (index < 0 || index >= CAMERAS) return TELDETRA_DEVICE_ID_ERR;
    Camera *c = &cams[index];
    if (c->open) return TELDETRA_DEVICE_CONNECTED;
    pthread_mutex_init(&c->lock, NULL);
    pthread_cond_init(&c->cond, NULL);
    defaults(c);
    c->open = 1;
    *h = c;
    return TELDETRA_OK;
}
int TeldetraCHVS_Cmd_Close(void *h) {
    CAMERA;
    close_camera(c);
    return TELDETRA_OK;
}
int TeldetraCHVS_RegisterCallback_DeviceRemove(void *h, RemoveHook hook, void *context) {
    CAMERA;
    c->removed = hook;
    c->removed_context = context;
    return TELDETRA_OK;
}
int TeldetraCHVS_UnRegisterCallback_DeviceRemove(void *h) {
    return TeldetraCHVS_RegisterCallback_DeviceRemove(h, NULL, NULL);
}

/* Grabbing */
int TeldetraCHVS_Cmd_Start(void *h) {
    CAMERA;
    if (c->grabbing) return TELDETRA_RUNNING_FORBIDDEN;
    c->index = c->lines = c->bytes = 0;
    c->start = now();
    c->grabbing = 1;
    fire(c, EVENT_GRAB_START, NULL);
    pthread_create(&c->thread, NULL, grab, c);
    return TELDETRA_OK;
}
int TeldetraCHVS_Cmd_Stop(void *h) {
    CAMERA;
    return stop(c);
}
int TeldetraCHVS_AcquireImage(void *h, Buffer *buffer) {
    CAMERA;
    pthread_mutex_lock(&c->lock);
    struct timespec until = after(c->val[K_Img_CombTimeout] / 1e3);
    int r = TELDETRA_OK;
    while (c->grabbing && !c->queue && r == TELDETRA_OK)
        if (pthread_cond_timedwait(&c->cond, &c->lock, &until) == ETIMEDOUT) r = TELDETRA_TIMEOUT;
    if (!c->grabbing) r = TELDETRA_NOT_RUNNING_FORBIDDEN;
    else if (!c->queue) error(c, r, "TELDETRA_TIMEOUT");
    else {
        free(c->taken);
        c->taken = c->queue;
        c->queue = c->taken->next;
        c->queued--;
        *buffer = c->taken->buf;
        r = TELDETRA_OK;
    }
    pthread_mutex_unlock(&c->lock);
    return r;
}
int TeldetraCHVS_AcquireError(void *h, uint32_t *number, char *text, int32_t size) {
    CAMERA;
    *number = c->err;
    if (size > 0) snprintf(text, size, "%s", c->errstr);
    return TELDETRA_OK;
}
int TeldetraCHVS_RegisterCallback(void *h, uint32_t event, RunHook hook, void *context) {
    CAMERA;
    if (event >= EVENTS) return TELDETRA_PARAM_ERR;
    pthread_mutex_lock(&c->lock);
    c->hooks[event] = hook;
    c->contexts[event] = context;
    pthread_mutex_unlock(&c->lock);
    return TELDETRA_OK;
}
int TeldetraCHVS_UnRegisterCallback(void *h, uint32_t event) {
    return TeldetraCHVS_RegisterCallback(h, event, NULL, NULL);
}

/* Device parameters, TELDETRA_PRM(n, 4) */
static int devprm_key(int32_t index) {
    switch (index) {
    case 6 << 16 | 4: return K_Prm_Strobing;
    case 8 << 16 | 4: return K_Prm_Buffer_Count;
    case 9 << 16 | 4: return K_Prm_Flip;
    case 10 << 16 | 4: return K_Prm_TDI_Dual;
    case 11 << 16 | 4: return K_Prm_TDI_Separate;
    case 12 << 16 | 4: return K_Prm_TDI_Triple;
    case 13 << 16 | 4: return K_Prm_TDI_Backlight;
    default: return -1;
    }
}
int TeldetraCHVS_Get_DevPrm(void *h, int32_t index, intptr_t *value) {
    CAMERA;
    switch (index) {
    case 0 << 16 | 4: *value = c->val[K_Img_TransHeight]; break;
    case 1 << 16 | 4: *value = width(c); break;
    case 2 << 16 | 4: *value = width(c) * pixel_bytes(c); break;
    case 3 << 16 | 4: *value = PERIOD_DPI_MAX; break;
    case 4 << 16 | 4: *value = c - cams == 0; break;
    case 5 << 16 | 4: *value = SENSORS; break;
    case 7 << 16 | 4: *value = BOARD_BUFFERS; break;
    default:
        if (devprm_key(index) < 0) return TELDETRA_PARAM_ERR;
        *value = c->val[devprm_key(index)];
    }
    return TELDETRA_OK;
}
int TeldetraCHVS_Set_DevPrm(void *h, int32_t index, int32_t value) {
    CAMERA;
    if (index == (16 << 16 | 4)) {
        pthread_mutex_lock(&c->lock);
        drop_queue(c);
        pthread_mutex_unlock(&c->lock);
        return TELDETRA_OK;
    }
    if (devprm_key(index) < 0) return TELDETRA_PARAM_ERR;
    c->val[devprm_key(index)] = value;
    return TELDETRA_OK;
}

/* Configuration files: the camera type, then the table a row a line */
int TeldetraCHVS_Save_ConfigFile(void *h, const char *name, uint32_t t) {
    CAMERA;
    FILE *f = fopen(name, "w");
    if (!f) return TELDETRA_FILE_SAVE_ERR;
    fprintf(f, "TeldetraType=%d\n", devices[c - cams].TeldetraType);
    for (int k = 0; k < K_COUNT; k++) fprintf(f, "%s=%.17g\n", rows[k].name, c->val[k]);
    fprintf(f, "PMSFusion_Param=");
    for (size_t i = 0; i < sizeof c->fusion; i++) fprintf(f, "%02x", ((uint8_t *)&c->fusion)[i]);
    fprintf(f, "\n");
    return fclose(f) ? TELDETRA_FILE_SAVE_ERR : TELDETRA_OK;
}
int TeldetraCHVS_Load_ConfigFile(void *h, const char *name, uint32_t t) {
    CAMERA;
    FILE *f = fopen(name, "r");
    if (!f) return TELDETRA_FILE_OPEN_ERR;
    int type, r = fscanf(f, "TeldetraType=%d\n", &type) != 1 ? TELDETRA_FILE_INVALID
        : type != devices[c - cams].TeldetraType ? TELDETRA_FILE_DEVICE_TYPE_ERR : TELDETRA_OK;
    char key[64], text[2 * sizeof c->fusion + 1];
    pthread_mutex_lock(&c->lock);
    while (r == TELDETRA_OK && fscanf(f, "%63[^=]=%416s\n", key, text) == 2) {
        for (int k = 0; k < K_COUNT; k++)
            if (!strcmp(key, rows[k].name)) c->val[k] = strtod(text, NULL);
        for (size_t i = 0; !strcmp(key, "PMSFusion_Param") && i < sizeof c->fusion; i++)
            sscanf(text + 2 * i, "%2hhx", (uint8_t *)&c->fusion + i);
    }
    pthread_mutex_unlock(&c->lock);
    fclose(f);
    return r;
}

/* The Set_/Get_ pairs of the settings table */
#define ACCESS(n, T, d, ok) \
    int TeldetraCHVS_Set_##n(void *h, T v, uint32_t t) { \
        CAMERA; \
        int r = ok; \
        if (r == TELDETRA_OK) c->val[K_##n] = v; \
        return r; \
    } \
    int TeldetraCHVS_Get_##n(void *h, T *v, uint32_t t) { \
        CAMERA; \
        *v = (T)c->val[K_##n]; \
        return TELDETRA_OK; \
    }
PAIRS(ACCESS)

/* Line trigger */
int TeldetraCHVS_Set_Acq_Fake_FPGA_Format(void *h, uint16_t rows, uint16_t collums, uint32_t t) {
    CAMERA;
    c->val[K_Acq_Fake_FPGA_Rows] = rows;
    c->val[K_Acq_Fake_FPGA_Collums] = collums;
    return TELDETRA_OK;
}

/* Image format */
int TeldetraCHVS_Get_Img_DPI(void *h, int32_t *dpi, uint32_t t) {
    CAMERA;
    *dpi = DPI600;
    return TELDETRA_OK;
}

/* Counters and health; sensors are numbered from 0 */
static int counters(void *h, int id, uint32_t *values, int size) {
    CAMERA;
    if (id < 0 || id >= SENSORS) return TELDETRA_PARAM_ERR;
    if (size < 0 || size > SENSORS) return TELDETRA_SIZE_ERROR;
    for (int i = 0; i < size; i++) values[i] = c->counted;
    return TELDETRA_OK;
}
#define COUNTER(n) \
    int TeldetraCHVS_Get_ImgCntr_##n(void *h, int id, uint32_t *v, uint32_t t) { return counters(h, id, v, 1); }
#define COUNTERS(n) \
    int TeldetraCHVS_Get_ImgCntr_##n(void *h, int id, uint32_t *v, int size, uint32_t t) { \
        return counters(h, id, v, size); \
    }
COUNTER(Trigger) COUNTER(Trigger_Limit) COUNTER(8p_Frame) COUNTER(Ir_Frame) COUNTER(Fake_Frame) COUNTER(Iport_Frame)
COUNTERS(Sensor_Data) COUNTERS(Sensor_Frame) COUNTERS(Data_Cap) COUNTERS(Insert) COUNTERS(Cache) COUNTERS(Br_Frame)
COUNTERS(Ip_Frame)
int TeldetraCHVS_Get_Camera_Counter(void *h, uint32_t index, intptr_t *value) {
    uint32_t count;
    int r = counters(h, index < SENSORS ? (int)index : SENSORS, &count, 1);
    if (r == TELDETRA_OK) *value = count;
    return r;
}
int TeldetraCHVS_Cmd_Clear_ImageCounters(void *h, uint32_t t) {
    CAMERA;
    c->counted = 0;
    return TELDETRA_OK;
}
static int sensor(void *h, int id) {
    CAMERA;
    return id < 0 || id >= SENSORS ? TELDETRA_PARAM_ERR : TELDETRA_OK;
}
int TeldetraCHVS_Get_FPGA_Temperature(void *h, int id, float *value, uint32_t t) {
    int r = sensor(h, id);
    if (r == TELDETRA_OK) *value = 45.5f;
    return r;
}
int TeldetraCHVS_Get_Device_Temperature(void *h, int id, float *value, uint32_t t) {
    int r = sensor(h, id);
    if (r == TELDETRA_OK) *value = 38.0f;
    return r;
}
int TeldetraCHVS_Get_Device_RTC(void *h, int id, uint64_t *ms, uint32_t t) {
    int r = sensor(h, id);
    if (r == TELDETRA_OK) *ms = (uint64_t)(now() * 1000);
    return r;
}
int TeldetraCHVS_Get_Device_RTC_Str(void *h, int id, char *text, int size, uint32_t t) {
    int r = sensor(h, id);
    time_t seconds = time(NULL);
    char line[32];
    strftime(line, sizeof line, "%Y-%m-%d %H:%M:%S", localtime(&seconds));
    if (r == TELDETRA_OK && size > 0) snprintf(text, size, "%s", line);
    return r;
}
int TeldetraCHVS_Get_BandWidth(void *h, double *value, uint32_t t) {
    CAMERA;
    *value = rate(c, c->bytes) / 1e6;
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_AcquisitionRate(void *h, double *value, uint32_t t) {
    CAMERA;
    *value = rate(c, c->lines);
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_Timing_Cycle(void *h, float *us, uint32_t t) {
    CAMERA;
    *us = line_period(c);
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_TimeLine_Max(void *h, float *us, uint32_t t) {
    CAMERA;
    *us = line_period(c) * c->val[K_Img_TransHeight];
    return TELDETRA_OK;
}

/* Lighting */
int TeldetraCHVS_Set_LED_ExposureTime1(void *h, float a, uint32_t t) {
    CAMERA;
    c->val[K_LED_ExposureTime_1] = a;
    return TELDETRA_OK;
}
int TeldetraCHVS_Set_LED_ExposureTime2(void *h, float a, float b, uint32_t t) {
    CAMERA;
    c->val[K_LED_ExposureTime_1] = a;
    c->val[K_LED_ExposureTime_2] = b;
    return TELDETRA_OK;
}
int TeldetraCHVS_Set_LED_ExposureTime3(void *h, float a, float b, float d, uint32_t t) {
    CAMERA;
    c->val[K_LED_ExposureTime_1] = a;
    c->val[K_LED_ExposureTime_2] = b;
    c->val[K_LED_ExposureTime_3] = d;
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_LED_ExposureTime1(void *h, float *a, uint32_t t) {
    CAMERA;
    *a = c->val[K_LED_ExposureTime_1];
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_LED_ExposureTime2(void *h, float *a, float *b, uint32_t t) {
    CAMERA;
    *a = c->val[K_LED_ExposureTime_1];
    *b = c->val[K_LED_ExposureTime_2];
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_LED_ExposureTime3(void *h, float *a, float *b, float *d, uint32_t t) {
    CAMERA;
    *a = c->val[K_LED_ExposureTime_1];
    *b = c->val[K_LED_ExposureTime_2];
    *d = c->val[K_LED_ExposureTime_3];
    return TELDETRA_OK;
}

/* Correction and calibration */
static int error_bits(void *h, uint32_t *bits) {
    CAMERA;
    if (bits) memset(bits, 0, SENSORS * sizeof *bits);
    return TELDETRA_OK;
}
int TeldetraCHVS_Req_Dark_Correct(void *h, uint32_t t, uint32_t *bits) { return error_bits(h, bits); }
int TeldetraCHVS_Req_Bright_Correct(void *h, uint32_t t, uint32_t *bits) { return error_bits(h, bits); }
int TeldetraCHVS_Req_Correct_Pix(void *h, uint32_t t) { return error_bits(h, NULL); }
int TeldetraCHVS_Set_Gamma_Config(void *h, uint16_t org, uint16_t target, uint32_t t) {
    CAMERA;
    c->val[K_Gamma_OrgVal] = org;
    c->val[K_Gamma_TarVal] = target;
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_Gamma_Config(void *h, uint16_t *org, uint16_t *target, uint32_t t) {
    CAMERA;
    *org = c->val[K_Gamma_OrgVal];
    *target = c->val[K_Gamma_TarVal];
    return TELDETRA_OK;
}
int TeldetraCHVS_Calibrate_Camera(void *h, uint32_t bright, uint32_t dark, uint32_t pix, uint32_t bright_backlight,
                                  uint32_t pix_backlight) {
    CAMERA;
    uint32_t targets[] = { bright, dark, pix, bright_backlight, pix_backlight };
    int keys[] = { K_Correct_Bright_TarVal, K_Correct_Dark_TarVal, K_Correct_Pix_TarVal,
        K_Correct_Bright_TarVal_Backlight, K_Correct_Pix_TarVal_Backlight };
    for (int i = 0; i < 5; i++)
        if (targets[i] > max_value(c)) return TELDETRA_PARAM_ERR;
    for (int i = 0; i < 5; i++) c->val[keys[i]] = targets[i];
    return TELDETRA_OK;
}
/* Parameters saved to or deleted from the camera's flash: the stand-in has none to keep */
#define FLASH(n) int TeldetraCHVS_##n(void *h, uint32_t t) { return cam(h) ? TELDETRA_OK : TELDETRA_PARAM_ERR; }
FLASH(Save_DarkCorrect_Param) FLASH(Delete_DarkCorrect_Param) FLASH(Save_WhiteCorrect_Param)
FLASH(Delete_WhiteCorrect_Param) FLASH(Save_PixelCorrect_Param) FLASH(Delete_PixelCorrect_Param)
FLASH(Save_DeviceControl_Param) FLASH(Delete_DeviceControl_Param)
FLASH(Save_FlatfieldCorrect_Param) FLASH(Delete_FlatfieldCorrect_Param)

/* Flat-field correction, a gain a column from a raw 8-bit image */
int TeldetraCHVS_Cmd_FlatfieldCorrect_Initialize(void *h) { return cam(h) ? TELDETRA_OK : TELDETRA_PARAM_ERR; }
int TeldetraCHVS_Cmd_FlatfieldCorrect_Terminate(void *h) {
    CAMERA;
    free(c->flatfield);
    c->flatfield = NULL;
    return TELDETRA_OK;
}
int TeldetraCHVS_Cmd_FlatfieldCorrect_Calcaute(void *h, const char *path, size_t size, int32_t w, int32_t height) {
    CAMERA;
    char name[4096];
    snprintf(name, sizeof name, "%.*s", (int)size, path);
    FILE *f = fopen(name, "rb");
    if (!f) return TELDETRA_FILE_OPEN_ERR;
    size_t pixels = w > 0 && height > 0 ? (size_t)w * height : 0;
    uint8_t *image = malloc(pixels + 1);
    size_t got = fread(image, 1, pixels, f);
    fclose(f);
    if (got < pixels || !pixels) {
        free(image);
        return TELDETRA_IMAGE_SIZE_ERROR;
    }
    double total = 0, *columns = calloc(w, sizeof *columns);
    for (size_t i = 0; i < pixels; i++) columns[i % w] += image[i], total += image[i];
    free(c->flatfield);
    c->flatfield = malloc(w * sizeof *c->flatfield);
    for (int x = 0; x < w; x++) c->flatfield[x] = columns[x] ? total / w / columns[x] : 1;
    free(columns);
    free(image);
    return TELDETRA_OK;
}

/* Sensor offset and gain tables */
static int set_table(void *h, int i, const float *values, int rows, int cols) {
    CAMERA;
    size_t n = rows > 0 && cols > 0 ? (size_t)rows * cols : 0;
    free(c->tables[i]);
    c->tables[i] = malloc(n * sizeof *values + 1);
    memcpy(c->tables[i], values, n * sizeof *values);
    c->table_rows[i] = n ? rows : 0;
    c->table_cols[i] = n ? cols : 0;
    return TELDETRA_OK;
}
static int get_table(void *h, int i, float *values, int size, int id) {
    CAMERA;
    if (id < 0 || id >= c->table_rows[i] || size < 0 || size > c->table_cols[i]) return TELDETRA_SIZE_ERROR;
    memcpy(values, c->tables[i] + (size_t)id * c->table_cols[i], size * sizeof *values);
    return TELDETRA_OK;
}
#define SENSOR_TABLE(n, i) \
    int TeldetraCHVS_Set_Sensor_##n(void *h, const float *v, int rows, int cols) { return set_table(h, i, v, rows, cols); } \
    int TeldetraCHVS_Get_Sensor_##n(void *h, float *v, int size, int id) { return get_table(h, i, v, size, id); }
SENSOR_TABLE(Offset, 0)
SENSOR_TABLE(Dgain, 1)

/* Factory register access needs the vendor's password, which the stand-in does not hold */
int Advanced_Permissions_Register_Read_Single(void *h, const char *pw, uint32_t addr, uint32_t *v, int id) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Register_Read_Multiple(void *h, const char *pw, uint32_t addr, uint32_t *v, int size) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Register_Write_ALL(void *h, const char *pw, uint32_t addr, uint32_t v) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Register_Write_Single(void *h, const char *pw, uint32_t addr, uint32_t v, int id) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Register_Write_Multiple(void *h, const char *pw, uint32_t addr, uint32_t *v, int size) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Block_Read(void *h, const char *pw, uint32_t addr, uint64_t *v, uint32_t length, int id) {
    return TELDETRA_NO_LISENCE;
}
int Advanced_Permissions_Block_Write(void *h, const char *pw, uint32_t addr, uint64_t v, uint32_t length, int id) {
    return TELDETRA_NO_LISENCE;
}

/* Resets restore the camera's defaults */
static int reset(void *h) {
    CAMERA;
    if (c->grabbing) return TELDETRA_RUNNING_FORBIDDEN;
    defaults(c);
    return TELDETRA_OK;
}
int TeldetraCHVS_Cmd_SensorReset(void *h, uint32_t t) { return reset(h); }
int TeldetraCHVS_Cmd_FPGAReset(void *h, uint32_t t) { return reset(h); }
int TeldetraCHVS_Cmd_DeviceReset(void *h, uint32_t t) {
    int r = reset(h);
    Camera *c = h;
    if (r == TELDETRA_OK && c->removed) c->removed(c->removed_context);
    return r;
}

/* Region of interest */
int TeldetraCHVS_Set_ROI_Rangle(void *h, int startx, int endx, uint32_t t) {
    CAMERA;
    if (startx < 0 || startx >= endx || endx > WIDTH) return TELDETRA_PARAM_ERR;
    pthread_mutex_lock(&c->lock);
    c->val[K_ROI_StartX] = startx;
    c->val[K_ROI_EndX] = endx;
    pthread_mutex_unlock(&c->lock);
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_ROI_Rangle(void *h, int *startx, int *endx, uint32_t t) {
    CAMERA;
    *startx = c->val[K_ROI_StartX];
    *endx = c->val[K_ROI_EndX];
    return TELDETRA_OK;
}

/* Photometric fusion; the fusion maths is the real driver's and is not rebuilt */
int TeldetraCHVS_Set_PMSFusion_Param(void *h, PMSFusionParam param, uint32_t t) {
    CAMERA;
    c->fusion = param;
    return TELDETRA_OK;
}
int TeldetraCHVS_Get_PMSFusion_Param(void *h, PMSFusionParam *param, uint32_t t) {
    CAMERA;
    *param = c->fusion;
    return TELDETRA_OK;
}

/* Blend acquisition; a ManualControl start lets channel 1's lines flow from ManualStart to ManualEnd */
static int manual(void *h, int channel, int open) {
    CAMERA;
    pthread_mutex_lock(&c->lock);
    c->manual[channel] = open;
    c->wake++;
    pthread_cond_broadcast(&c->cond);
    pthread_mutex_unlock(&c->lock);
    return TELDETRA_OK;
}
int TeldetraCHVS_Set_Acq_BlendStart_ManualStart(void *h, uint32_t t) { return manual(h, 0, 1); }
int TeldetraCHVS_Set_Acq_BlendEnd_ManualEnd(void *h, uint32_t t) { return manual(h, 0, 0); }
int TeldetraCHVS_Set_Acq2_BlendStart_ManualStart(void *h, uint32_t t) { return manual(h, 1, 1); }
int TeldetraCHVS_Set_Acq2_BlendEnd_ManualEnd(void *h, uint32_t t) { return manual(h, 1, 0); }
