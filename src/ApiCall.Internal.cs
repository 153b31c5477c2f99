using System;
using System.Runtime.InteropServices;

namespace NSysSvcApi
{
    /// <summary>
    /// P/Invoke entry points into the native service library. Signatures must match the native
    /// exports exactly, including enum widths and struct layouts, or arguments will be misread.
    /// </summary>
    internal class ApiCall
    {
        //////////////////////////////////////////////////////////////////
        //  Constant Definition  /////////////////////////////////////////
        //////////////////////////////////////////////////////////////////
        private const string sDllName = "CSysSvcApi.dll";

        //////////////////////////////////////////////////////////////////
        //  Dll import Member Function  //////////////////////////////////
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// 实例化API类
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "AllocSysSvc", SetLastError = true)]
        internal static extern SYSSVC_RESULT _AllocSysSvc();

        /// <summary>
        /// 释放API类
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "DeallocSysSvc", SetLastError = true)]
        internal static extern SYSSVC_RESULT _DeallocSysSvc();

        /// <summary>
        /// BackLight Timeout Set Fuction
        /// </summary>
        [DllImport(sDllName, EntryPoint = "BacklightWriteTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightWriteTimeoutValue(byte cMode, UInt16 nSeconds);

        /// <summary>
        /// BackLight Timeout Get Function
        /// </summary>
        [DllImport(sDllName, EntryPoint = "BacklightReadTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightReadTimeoutValue(byte cMode, ref UInt16 nSeconds);

        /// <summary>
        /// 设置LCD当前亮度
        /// </summary>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "BacklightSetBrightness", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightSetBrightness(UInt16 nBrightness);

        /// <summary>
        /// 获取LCD的当前亮度
        /// </summary>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "BacklightGetBrightness", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightGetBrightness(ref UInt16 nBrightness);

        /// <summary>
        /// 获取LCD亮度值
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "BacklightReadBrightness", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightReadBrightness(byte cMode, ref UInt16 nBrightness);

        /// <summary>
        /// 写LCD亮度值
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "BacklightWriteBrightness", SetLastError = true)]
        internal static extern SYSSVC_RESULT _BacklightWriteBrightness(byte cMode, UInt16 nBrightness);

        /// <summary>
        /// 开启键盘灯
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampTurnOn", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampTurnOn();

        /// <summary>
        /// 关闭键盘灯
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampTurnOff", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampTurnOff();

        /// <summary>
        /// 设置backlight关键盘灯时间
        /// </summary>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampWriteTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampWriteTimeoutValue(UInt16 nSeconds);

        /// <summary>
        /// 获取backlight关键盘灯时间
        /// </summary>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampReadTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampReadTimeoutValue(ref UInt16 nSeconds);

        /// <summary>
        /// 设置backlight键盘灯具体时间
        /// </summary>
        /// <param name="nHoursFrom">时</param>
        /// <param name="nMinutesFrom">分</param>
        /// <param name="nHoursTo"></param>
        /// <param name="nMinutesTo"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampWriteOffTimeValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampWriteOffTimeValue(UInt16 nHoursFrom, UInt16 nMinutesFrom, UInt16 nHoursTo, UInt16 nMinutesTo);

        /// <summary>
        /// 获取backlight键盘灯具体时间
        /// </summary>
        /// <param name="nHoursFrom"></param>
        /// <param name="nMinutesFrom"></param>
        /// <param name="nHoursTo"></param>
        /// <param name="nMinutesTo"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampReadOffTimeValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampReadOffTimeValue(ref UInt16 nHoursFrom, ref UInt16 nMinutesFrom, ref UInt16 nHoursTo, ref UInt16 nMinutesTo);

        /// <summary>
        /// 设置backlight键盘灯关闭允许
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampWriteOffTimeEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampWriteOffTimeEnable(bool bEnable);

        /// <summary>
        /// 获取backlight键盘灯关闭使能
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyLampReadOffTimeEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyLampReadOffTimeEnable(ref bool bEnable);

        /// <summary>
        /// 开启LCD背光
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdTurnOn", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdTurnOn();

        /// <summary>
        /// 关闭LCD背光
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdTurnOff", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdTurnOff();

        /// <summary>
        /// 设置LCD定时关闭背光是否允许
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdWriteTimeoutEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdWriteTimeoutEnable(bool bEnable);

        /// <summary>
        /// 获取LCD自动关闭背光是否允许
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdReadTimeoutEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdReadTimeoutEnable(ref bool bEnable);

        /// <summary>
        /// 设置LCD自动关闭背光的时间
        /// </summary>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdWriteTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdWriteTimeoutValue(UInt16 nSeconds);

        /// <summary>
        /// 获取LCD自动关闭背光的时间
        /// </summary>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "LcdReadTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _LcdReadTimeoutValue(ref UInt16 nSeconds);

        /// <summary>
        /// 读LCD自动suspend时间
        /// </summary>
        /// <param name="cMode">MODE_AC, MODE_BAT</param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SuspendReadTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SuspendReadTimeoutValue(byte cMode, ref UInt16 nSeconds);

        /// <summary>
        /// 写LCD自动suspend时间
        /// </summary>
        /// <param name="cMode">MODE_AC, MODE_BAT</param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SuspendWriteTimeoutValue", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SuspendWriteTimeoutValue(byte cMode, UInt16 nSeconds);

        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <param name="VersionInfos"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "GetSoftwareVersion", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetSoftwareVersion(ref VERSION_INOFS_INTERNAL VersionInfos);

        /// <summary>
        /// 无线网卡电源开关
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetWlanPowerEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetWlanPowerEnable(bool bEnable);

        /// <summary>
        /// 获取无线网卡电源状态
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "GetWlanPowerStatus", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetWlanPowerStatus(ref bool bEnable);

        /// <summary>
        /// 音频读增益
        /// </summary>
        /// <param name="Codec"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "ReadAudioCodecGainLevel", SetLastError = true)]
        internal static extern SYSSVC_RESULT _ReadAudioCodecGainLevel(AUDIOCODECVOLUME Codec, ref UInt16 GainLevel);

        /// <summary>
        /// 音频写增益
        /// </summary>
        /// <param name="Codec"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "WriteAudioCodecGainLevel", SetLastError = true)]
        internal static extern SYSSVC_RESULT _WriteAudioCodecGainLevel(AUDIOCODECVOLUME Codec, UInt16 GainLevel);

        /// <summary>
        /// 音频设置增益
        /// </summary>
        /// <param name="Codec"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetAudioCodecGainLevel", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetAudioCodecGainLevel(AUDIOCODECVOLUME Codec, UInt16 GainLevel);

        /// <summary>
        /// 睡眠唤醒中断回调（日志非0x00全部为进入中断唤醒状态,0x01表示正常关闭，0x02表示烧写状态关机，0xAA表示DDR中检测方式进入关机）
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SleepWakeupNotificationSet", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SleepWakeupNotificationSet(IntPtr hWnd);

        /// <summary>
        /// Takes the same window handle that was passed to SleepWakeupNotificationSet, so the
        /// service can match the registration.
        /// </summary>
        [DllImport(sDllName, EntryPoint = "SleepWakeupNotificationReset", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SleepWakeupNotificationReset(IntPtr hWnd);

        /// <summary>
        /// 振动器开启与关闭
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetVibratorEnable", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetVibratorEnable(bool bEnable);

        /// <summary>
        /// 设置CPU频率
        /// </summary>
        /// <param name="Clock">IPM_OP_104MHZ, IPM_OP_208MHZ, IPM_OP_416MHZ
        /// , IPM_OP_624MHZ, IPM_OP_806MHZ, IPM_OP_AUTO</param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetCpuClock", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetCpuClock(IPM_PRODUCT_OP Clock);

        /// <summary>
        /// 获取CPU频率
        /// </summary>
        /// <param name="Clock">IPM_OP_104MHZ, IPM_OP_208MHZ, IPM_OP_416MHZ
        /// , IPM_OP_624MHZ, IPM_OP_806MHZ, IPM_OP_AUTO</param>
        /// <returns></returns>
       
        [DllImport(sDllName, EntryPoint = "GetCpuClock", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetCpuClock(ref IPM_PRODUCT_OP Clock);

        /// <summary>
        /// 设置modem启动后背光，电源超时时间
        /// </summary>
        /// <param name="nSeconds">时间秒</param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetModemScreenOffTime", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetModemScreenOffTime(UInt16 nSeconds);

        /// <summary>
        /// 获取modem启动后背光，电源超时时间
        /// </summary>
        /// <param name="nSeconds">时间秒</param>
        /// <returns></returns>

        [DllImport(sDllName, EntryPoint = "GetModemScreenOffTime", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetModemScreenOffTime(ref UInt16 nSeconds);

        /// <summary>
        /// 读取机器序列号
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "ReadDeviceId", SetLastError = true)]
        internal static extern SYSSVC_RESULT _ReadDeviceId(byte[] pDeviceId);

        /// <summary>
        /// 读uuid
        /// </summary>
        /// <param name="pUuid"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "ReadUuid", SetLastError = true)]
        internal static extern SYSSVC_RESULT _ReadUuid(byte[] pUuid);

        /// <summary>
        /// 进入休眠
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "EnterSuspendState", SetLastError = true)]
        internal static extern SYSSVC_RESULT _EnterSuspendState();

        /// <summary>
        /// 小键盘状态设置
        /// </summary>
        /// <param name="KbdStatus">KBD_STATUS_UPPER_CASE, KBD_STATUS_LOWER_CASE, KBD_STATUS_NUMERIC</param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetKBDStatus", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetKBDStatus(KBD_STATUS KbdStatus);

        /// <summary>
        /// 获取小键盘状态
        /// </summary>
        /// <param name="pkbdStatus">KBD_STATUS_UPPER_CASE, KBD_STATUS_LOWER_CASE, KBD_STATUS_NUMERIC</param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "GetKBDStatus", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetKBDStatus(ref KBD_STATUS pkbdStatus);

        /// <summary>
        /// 重启
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SoftReset", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SoftReset();

        /// <summary>
        /// 闪光灯使能
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "EnableFlashLight", SetLastError = true)]
        internal static extern SYSSVC_RESULT _EnableFlashLight(bool Enable);

        /// <summary>
        /// 键盘事件回调设置
        /// </summary>
        /// <param name="pCallback"></param>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyEventNotificationSet", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyEventNotificationSet(IntPtr pCallback, IntPtr hWnd);

        /// <summary>
        /// 复位键盘中断回调设置
        /// </summary>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "KeyEventNotificationReset", SetLastError = true)]
        internal static extern SYSSVC_RESULT _KeyEventNotificationReset();

        /// <summary>
        /// 读取无线模块电源状态
        /// </summary>
        /// <param name="nDevice"></param>
        /// <param name="pnState"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "GetWirelessDevicesPowerState", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetWirelessDevicesPowerState(Int32 nDevice, ref  Int32 pnState);

        /// <summary>
        /// 设置无线模块电源状态
        /// </summary>
        /// <param name="nDevice"></param>
        /// <param name="nState"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetWirelessDevicesPowerState", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetWirelessDevicesPowerState(Int32 nDevice, Int32 nState);

        /// <summary>
        /// 打开（=TRUE）或关闭PWR_EN电源
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetPWR_EN", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetPWR_EN(bool Enable);

        /// <summary>
        /// 打开（=TRUE）或关闭FW_EN电源，目前防闪退使用
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetFW_EN", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetFW_EN(bool Enable);

        /// <summary>
        /// 打开（=TRUE）或关闭RF 5V输出
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "SetRF_5V", SetLastError = true)]
        internal static extern SYSSVC_RESULT _SetRF_5V(bool Enable);

        /// <summary>
        /// 读取可选硬件型号
        /// </summary>
        /// <param name="Options"></param>
        /// <returns></returns>
        [DllImport(sDllName, EntryPoint = "GetHardwareOptions", SetLastError = true)]
        internal static extern SYSSVC_RESULT _GetHardwareOptions(ref HW_OPTIONS Options);
    }
}
