/*
 * Stand-in for the handheld terminal's native system service, CSysSvcApi.dll, which is a device
 * and cannot be had here. Built by gcc into CSysSvcApi.dll.so beside the assemblies that load it.
 * It exports the entry points that NSysSvcApi's ApiCall calls (not the Lcd* ones that nothing
 * calls), keeps in memory what is written and returns it on the matching read. The calls that
 * have nothing to read back print one line to stderr saying what the device did. Notices go to
 * the registered window handles through the function that the host hands DeviceSetMessageSender;
 * DevicePressKey presses a key on the device.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/utsname.h>

#define EXPORT __attribute__((visibility("default")))

typedef int BOOL;

/* SYSSVC_RESULT */
#define SYSSVC_RESULT_SUCCESS           0
#define SYSSVC_RESULT_INVALID_ARGS      1
#define SYSSVC_RESULT_OUTOFMEMORY       2
#define SYSSVC_RESULT_UNSUPPORTED       3
#define SYSSVC_RESULT_FAILURE           4
#define SYSSVC_RESULT_INVALID_DEVICE    5

#define MODE_BAT            0
#define MODE_AC             1
#define CODEC_MIC_VOLUME        0
#define CODEC_SPEAKER_VOLUME    1
#define WD_TYPE_WLAN        0
#define WD_TYPE_PHONE       1
#define WD_TYPE_BLUETOOTH   2
#define WD_PWR_STATE_OFF    0
#define WD_PWR_STATE_ON     1
#define HW_TYPE_UHF_NONE    0x30

#define WM_COPYDATA             0x004A
#define WM_USER                 0x0400
#define WM_SLEEP_WAKEUP_NOTIFY  (WM_USER + 0x70D)
#define WM_KEYEVENT_NOTIFY      (WM_USER + 0x711)

#define VERSION_LENGTH  48
#define ID_LENGTH       16

typedef struct
{
    char ProcessID[VERSION_LENGTH];
    char HWVer[VERSION_LENGTH];
    char BOOTVer[VERSION_LENGTH];
    char OSVer[VERSION_LENGTH];
    char BuildDate[VERSION_LENGTH];
    char BuildTime[VERSION_LENGTH];
    char AKUVer[VERSION_LENGTH];
} VERSION_INOFS_INTERNAL;

typedef struct
{
    uint8_t Modem;
    uint8_t Barcode;
    uint8_t HF;
    uint8_t UHF;
    uint8_t Camera;
    uint8_t WLAN;
    uint8_t Bluetooth;
    uint8_t GPS;
    uint8_t SmartCard;
    uint8_t Printer;
    uint8_t MSR;
    uint8_t FingerPrint;
} HW_OPTIONS;

/* The record a WM_COPYDATA notice's lParam points to. */
typedef struct
{
    uint32_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATA;

/* Delivers a window message; handed in by the host. */
typedef void (*SendMessageProc)(void *hWnd, int nMsg, intptr_t wParam, intptr_t lParam);

/* What the device keeps. */
static uint16_t m_nBacklightTimeout[MODE_AC + 1];
static uint16_t m_nBrightness;
static uint16_t m_nStoredBrightness[MODE_AC + 1];
static uint16_t m_nKeyLampTimeout;
static uint16_t m_nKeyLampOffTime[4];
static BOOL m_bKeyLampOffTimeEnable;
static uint16_t m_nSuspendTimeout[MODE_AC + 1];
static uint16_t m_nGainLevel[CODEC_SPEAKER_VOLUME + 1];
static int32_t m_nWirelessPowerState[WD_TYPE_BLUETOOTH + 1];
static int m_nCpuClock;
static uint16_t m_nModemScreenOffTime;
static int m_nKbdStatus;
static void *m_hSleepWakeupWnd;
static void *m_hKeyEventWnd;
static SendMessageProc m_pfnSendMessage;

static int IsMode(uint8_t cMode)
{
    return cMode == MODE_BAT || cMode == MODE_AC;
}

static int IsCodec(int nCodec)
{
    return nCodec == CODEC_MIC_VOLUME || nCodec == CODEC_SPEAKER_VOLUME;
}

static int IsWirelessDevice(int32_t nDevice)
{
    return nDevice >= WD_TYPE_WLAN && nDevice <= WD_TYPE_BLUETOOTH;
}

static int DeviceDid(const char *sWhat)
{
    fprintf(stderr, "CSysSvcApi stand-in: %s\n", sWhat);
    return SYSSVC_RESULT_SUCCESS;
}

static void SendNotice(void *hWnd, int nMsg, intptr_t wParam, intptr_t lParam)
{
    if (m_pfnSendMessage != NULL && hWnd != NULL)
        m_pfnSendMessage(hWnd, nMsg, wParam, lParam);
}

/* One payload byte: 1 for entering sleep, 0 for waking. */
static void SendSleepWakeupNotice(uint8_t cEnterSleep)
{
    COPYDATA Data = { WM_SLEEP_WAKEUP_NOTIFY, 1, &cEnterSleep };
    SendNotice(m_hSleepWakeupWnd, WM_COPYDATA, 0, (intptr_t)&Data);
}

/* Reads the 32 hex digits of this machine's /etc/machine-id into sId; 1 on success. */
static int ReadMachineId(char sId[33])
{
    FILE *pFile = fopen("/etc/machine-id", "r");
    int nRead, i;

    if (pFile == NULL)
        return 0;
    nRead = fscanf(pFile, "%32s", sId);
    fclose(pFile);
    if (nRead != 1 || strlen(sId) != 32)
        return 0;
    for (i = 0; i < 32; i++)
    {
        if (!((sId[i] >= '0' && sId[i] <= '9') || (sId[i] >= 'a' && sId[i] <= 'f')))
            return 0;
    }
    return 1;
}

EXPORT int AllocSysSvc(void)
{
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int DeallocSysSvc(void)
{
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightWriteTimeoutValue(uint8_t cMode, uint16_t nSeconds)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    m_nBacklightTimeout[cMode] = nSeconds;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightReadTimeoutValue(uint8_t cMode, uint16_t *pnSeconds)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    *pnSeconds = m_nBacklightTimeout[cMode];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightSetBrightness(uint16_t nBrightness)
{
    m_nBrightness = nBrightness;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightGetBrightness(uint16_t *pnBrightness)
{
    *pnBrightness = m_nBrightness;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightReadBrightness(uint8_t cMode, uint16_t *pnBrightness)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    *pnBrightness = m_nStoredBrightness[cMode];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int BacklightWriteBrightness(uint8_t cMode, uint16_t nBrightness)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    m_nStoredBrightness[cMode] = nBrightness;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampTurnOn(void)
{
    return DeviceDid("keypad lamp on");
}

EXPORT int KeyLampTurnOff(void)
{
    return DeviceDid("keypad lamp off");
}

EXPORT int KeyLampWriteTimeoutValue(uint16_t nSeconds)
{
    m_nKeyLampTimeout = nSeconds;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampReadTimeoutValue(uint16_t *pnSeconds)
{
    *pnSeconds = m_nKeyLampTimeout;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampWriteOffTimeValue(uint16_t nHoursFrom, uint16_t nMinutesFrom, uint16_t nHoursTo, uint16_t nMinutesTo)
{
    m_nKeyLampOffTime[0] = nHoursFrom;
    m_nKeyLampOffTime[1] = nMinutesFrom;
    m_nKeyLampOffTime[2] = nHoursTo;
    m_nKeyLampOffTime[3] = nMinutesTo;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampReadOffTimeValue(uint16_t *pnHoursFrom, uint16_t *pnMinutesFrom, uint16_t *pnHoursTo, uint16_t *pnMinutesTo)
{
    *pnHoursFrom = m_nKeyLampOffTime[0];
    *pnMinutesFrom = m_nKeyLampOffTime[1];
    *pnHoursTo = m_nKeyLampOffTime[2];
    *pnMinutesTo = m_nKeyLampOffTime[3];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampWriteOffTimeEnable(BOOL bEnable)
{
    m_bKeyLampOffTimeEnable = bEnable;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyLampReadOffTimeEnable(BOOL *pbEnable)
{
    *pbEnable = m_bKeyLampOffTimeEnable;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SuspendReadTimeoutValue(uint8_t cMode, uint16_t *pnSeconds)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    *pnSeconds = m_nSuspendTimeout[cMode];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SuspendWriteTimeoutValue(uint8_t cMode, uint16_t nSeconds)
{
    if (!IsMode(cMode))
        return SYSSVC_RESULT_INVALID_ARGS;
    m_nSuspendTimeout[cMode] = nSeconds;
    return SYSSVC_RESULT_SUCCESS;
}

/* This machine's uname and the stand-in's own build date and time; the rest stays empty. */
EXPORT int GetSoftwareVersion(VERSION_INOFS_INTERNAL *pVersionInfos)
{
    struct utsname Name;

    if (uname(&Name) != 0)
        return SYSSVC_RESULT_FAILURE;
    memset(pVersionInfos, 0, sizeof(*pVersionInfos));
    snprintf(pVersionInfos->ProcessID, VERSION_LENGTH, "%s", Name.machine);
    snprintf(pVersionInfos->OSVer, VERSION_LENGTH, "%s %s", Name.sysname, Name.release);
    snprintf(pVersionInfos->BuildDate, VERSION_LENGTH, "%s", __DATE__);
    snprintf(pVersionInfos->BuildTime, VERSION_LENGTH, "%s", __TIME__);
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetWlanPowerEnable(BOOL bEnable)
{
    m_nWirelessPowerState[WD_TYPE_WLAN] = bEnable ? WD_PWR_STATE_ON : WD_PWR_STATE_OFF;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int GetWlanPowerStatus(BOOL *pbEnable)
{
    *pbEnable = m_nWirelessPowerState[WD_TYPE_WLAN] != WD_PWR_STATE_OFF;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int ReadAudioCodecGainLevel(int nCodec, uint16_t *pnGainLevel)
{
    if (!IsCodec(nCodec))
        return SYSSVC_RESULT_INVALID_ARGS;
    *pnGainLevel = m_nGainLevel[nCodec];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int WriteAudioCodecGainLevel(int nCodec, uint16_t nGainLevel)
{
    if (!IsCodec(nCodec))
        return SYSSVC_RESULT_INVALID_ARGS;
    m_nGainLevel[nCodec] = nGainLevel;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetAudioCodecGainLevel(int nCodec, uint16_t nGainLevel)
{
    return WriteAudioCodecGainLevel(nCodec, nGainLevel);
}

EXPORT int SleepWakeupNotificationSet(void *hWnd)
{
    m_hSleepWakeupWnd = hWnd;
    return SYSSVC_RESULT_SUCCESS;
}

/* Forgets the handle only when it is the registered one. */
EXPORT int SleepWakeupNotificationReset(void *hWnd)
{
    if (hWnd != m_hSleepWakeupWnd)
        return SYSSVC_RESULT_FAILURE;
    m_hSleepWakeupWnd = NULL;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetVibratorEnable(BOOL bEnable)
{
    return DeviceDid(bEnable ? "vibrator on" : "vibrator off");
}

EXPORT int SetCpuClock(int nClock)
{
    m_nCpuClock = nClock;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int GetCpuClock(int *pnClock)
{
    *pnClock = m_nCpuClock;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetModemScreenOffTime(uint16_t nSeconds)
{
    m_nModemScreenOffTime = nSeconds;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int GetModemScreenOffTime(uint16_t *pnSeconds)
{
    *pnSeconds = m_nModemScreenOffTime;
    return SYSSVC_RESULT_SUCCESS;
}

/* The first 16 characters of /etc/machine-id. */
EXPORT int ReadDeviceId(uint8_t *pDeviceId)
{
    char sId[33];

    if (!ReadMachineId(sId))
        return SYSSVC_RESULT_FAILURE;
    memcpy(pDeviceId, sId, ID_LENGTH);
    return SYSSVC_RESULT_SUCCESS;
}

/* The 16 bytes that the 32 hex digits of /etc/machine-id spell. */
EXPORT int ReadUuid(uint8_t *pUuid)
{
    char sId[33];
    unsigned int nByte;
    int i;

    if (!ReadMachineId(sId))
        return SYSSVC_RESULT_FAILURE;
    for (i = 0; i < ID_LENGTH; i++)
    {
        sscanf(sId + 2 * i, "%2x", &nByte);
        pUuid[i] = (uint8_t)nByte;
    }
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int EnterSuspendState(void)
{
    DeviceDid("suspend");
    SendSleepWakeupNotice(1);
    SendSleepWakeupNotice(0);
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetKBDStatus(int nKbdStatus)
{
    m_nKbdStatus = nKbdStatus;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int GetKBDStatus(int *pnKbdStatus)
{
    *pnKbdStatus = m_nKbdStatus;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SoftReset(void)
{
    return DeviceDid("soft reset");
}

EXPORT int EnableFlashLight(BOOL bEnable)
{
    return DeviceDid(bEnable ? "flash light on" : "flash light off");
}

EXPORT int KeyEventNotificationSet(void *pCallback, void *hWnd)
{
    m_hKeyEventWnd = hWnd;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int KeyEventNotificationReset(void)
{
    m_hKeyEventWnd = NULL;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int GetWirelessDevicesPowerState(int32_t nDevice, int32_t *pnState)
{
    if (!IsWirelessDevice(nDevice))
        return SYSSVC_RESULT_INVALID_DEVICE;
    *pnState = m_nWirelessPowerState[nDevice];
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetWirelessDevicesPowerState(int32_t nDevice, int32_t nState)
{
    if (!IsWirelessDevice(nDevice))
        return SYSSVC_RESULT_INVALID_DEVICE;
    m_nWirelessPowerState[nDevice] = nState;
    return SYSSVC_RESULT_SUCCESS;
}

EXPORT int SetPWR_EN(BOOL bEnable)
{
    return DeviceDid(bEnable ? "PWR_EN on" : "PWR_EN off");
}

EXPORT int SetFW_EN(BOOL bEnable)
{
    return DeviceDid(bEnable ? "FW_EN on" : "FW_EN off");
}

EXPORT int SetRF_5V(BOOL bEnable)
{
    return DeviceDid(bEnable ? "RF 5V on" : "RF 5V off");
}

/* This machine has none of the optional modules. */
EXPORT int GetHardwareOptions(HW_OPTIONS *pOptions)
{
    memset(pOptions, 0, sizeof(*pOptions));
    pOptions->UHF = HW_TYPE_UHF_NONE;
    return SYSSVC_RESULT_SUCCESS;
}

/* Device side: the host hands the function that delivers a window message. */
EXPORT void DeviceSetMessageSender(SendMessageProc pfnSendMessage)
{
    m_pfnSendMessage = pfnSendMessage;
}

/* Device side: a key is pressed, and the registered window gets its event. */
EXPORT void DevicePressKey(int nKeyValue, int nKeyState)
{
    SendNotice(m_hKeyEventWnd, WM_KEYEVENT_NOTIFY, nKeyState, nKeyValue);
}
