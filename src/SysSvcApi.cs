/*
 * Wraps a native system-service library for a handheld device. Most public members forward their
 * arguments to the matching P/Invoke entry in ApiCall and return the native SYSSVC_RESULT
 * unchanged, while a few add a check, repack a struct or convert a buffer. The constructor creates
 * a hidden message window and allocates the native service, and Dispose releases both, so all
 * other calls belong between the two. Sleep/wake and key notices come back as messages to that
 * window, whose WndProc finds the delegate stored on the owning instance and invokes it.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;


namespace NSysSvcApi
{
    /// <summary>
    /// One instance owns one message window and one native allocation; call Dispose when done,
    /// since the finalizer body is empty and releases nothing.
    /// </summary>
    public class SysSvcApi
    {
        //////////////////////////////////////////////////////////////////
        //  Constant Definition  /////////////////////////////////////////
        //////////////////////////////////////////////////////////////////
        public const byte MODE_BAT = 0;
        /// <summary>
        /// MODE_BAT (0) and MODE_AC (1) are the byte values for the cMode arguments, such as those
        /// of SuspendReadTimeoutValue and SuspendWriteTimeoutValue, passed through unchanged.
        /// </summary>
        public const byte MODE_AC = 1;
        public const byte MODE_KEYLAMP_OFFTIME_START = 0;
        public const byte MODE_KEYLAMP_OFFTIME_END = 1;
        public const int LB_PAGE_SIZE = 2048;

        /// <summary>
        /// Device numbers for the Device argument of GetWirelessDevicesPowerState and
        /// SetWirelessDevicesPowerState; those wrappers do no range check, so any other int reaches
        /// native code as given.
        /// </summary>
        public const int WD_TYPE_WLAN = 0;
        public const int WD_TYPE_PHONE = 1;
        public const int WD_TYPE_BLUETOOTH = 2;
        /// <summary>
        /// State values exchanged through the State argument of the wireless power wrappers, by
        /// reference when reading and by value when writing.
        /// </summary>
        public const int WD_PWR_STATE_OFF = 0;
        public const int WD_PWR_STATE_ON = 1;
        public const int WD_PWR_STATE_DISCOVERABLE = 2;

        /// <summary>
        /// Invoked from the message window with true when the first byte of the sleep/wake notice's
        /// data buffer equals 1, and false for any other byte.
        /// </summary>
        public delegate void SleepWakeupNotifyCALLBACK(bool bEnterSleep);
        /// <summary>
        /// Receives the key notice's LParam as KeyValue and its WParam as KeyState, each cast to
        /// int.
        /// </summary>
        public delegate void KeyEventNotifyCALLBACK(int KeyValue, int KeyState);

        /// <summary>
        /// WM_COPYDATA carries the sleep/wake and battery notices, with the notice kind held in
        /// COPYDATA.dwData rather than in the message number.
        /// </summary>
        internal const int WM_COPYDATA = 0x004A;
        internal const int WM_USER = 0x0400;
        /// <summary>
        /// Offsets above WM_USER (0x0400) keep these private numbers clear of system messages; the
        /// sleep/wake and battery values are matched against dwData, not against Msg.
        /// </summary>
        internal const int WM_SLEEP_WAKEUP_NOTIFY = WM_USER + 0x70D;
        internal const int WM_BATT_DETECT_NOTIFY = WM_USER + 0x70F;
        /// <summary>
        /// Unlike the two values above, this one is compared with the message number itself, and
        /// its payload rides in WParam and LParam.
        /// </summary>
        internal const int WM_KEYEVENT_NOTIFY = WM_USER + 0x711;

        //////////////////////////////////////////////////////////////////
        //  Variables  ///////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////
        private IntPtr m_MsgWndHwnd = IntPtr.Zero;
        /// <summary>
        /// Stored only after the native registration succeeds and cleared only after the native
        /// reset succeeds; WndProc checks it for null before invoking it.
        /// </summary>
        private SleepWakeupNotifyCALLBACK AppSleepWakeupCallBack;
        /// <summary>
        /// Stored on a successful registration, and cleared both on a failed registration and on
        /// every reset, whatever the native result.
        /// </summary>
        private KeyEventNotifyCALLBACK AppKeyEventNotifyCallback;
        /// <summary>
        /// Kept for the life of the instance; its handle is what native code sends notices to.
        /// </summary>
        internal NotiMsgWindow notiMsgWnd;//新建CE的窗口

        /// <summary>
        /// Hidden window that turns native notices into delegate calls; it holds a reference back
        /// to its owner so it can reach the stored callbacks.
        /// </summary>
        internal class NotiMsgWindow : MessageWindow
        {
            /// <summary>
            /// Field order mirrors the block that a WM_COPYDATA LParam points to, so PtrToStructure
            /// can read it in place.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            private struct COPYDATA
            {
                /// <summary>
                /// Tag set by the sender; WndProc switches on it to tell the notice kinds apart.
                /// </summary>
                public uint dwData;
                public uint cbData;
                /// <summary>
                /// Only the first byte of this payload is read, as the sleep/wake flag.
                /// </summary>
                public IntPtr lpData;
            }
            private SysSvcApi SysSvc;
            public NotiMsgWindow(SysSvcApi Instance)
            {
                SysSvc = Instance;
            }

            /// <summary>
            /// Runs on the thread that created the window, so the application callbacks fire on
            /// that thread.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // The COPYDATA block is the sender's and is only guaranteed valid during this
                // call, so the flag byte is read here before the method returns.
                if (m.Msg == SysSvcApi.WM_COPYDATA)
                {
                    COPYDATA lParam = (COPYDATA)Marshal.PtrToStructure(m.LParam, typeof(COPYDATA));
                    // Example: with dwData equal to WM_USER + 0x70D (0x0B0D) and a payload byte of
                    // 1, the callback gets true; a byte of 0 or 2 gives false.
                    switch (lParam.dwData)
                    {
                        // Notices tagged one above the sleep/wake value, battery notices and any
                        // unlisted tag take no action here.
                        case (SysSvcApi.WM_SLEEP_WAKEUP_NOTIFY + 1): break;
                        case (SysSvcApi.WM_BATT_DETECT_NOTIFY): break;
                        case (SysSvcApi.WM_SLEEP_WAKEUP_NOTIFY):
                            {
                                // Without a stored delegate the notice is dropped, for example
                                // before SleepWakeupNotificationSet succeeds or after a successful
                                // reset.
                                if (SysSvc.AppSleepWakeupCallBack != null)
                                    SysSvc.AppSleepWakeupCallBack(Marshal.ReadByte(lParam.lpData) == 1);
                            } break;
                    }
                }
                else if (m.Msg == SysSvcApi.WM_KEYEVENT_NOTIFY)
                {
                    // Key notices are dropped while no delegate is stored, including after a
                    // failed KeyEventNotificationSet, which clears the field.
                    if (SysSvc.AppKeyEventNotifyCallback != null)
                        SysSvc.AppKeyEventNotifyCallback((int)m.LParam, (int)m.WParam);
                }
                // Every message, handled here or not, still passes on to the base window
                // procedure.
                base.WndProc(ref m);
            }
        }
        //////////////////////////////////////////////////////////////////
        //  constructor / destructor  ////////////////////////////////////
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// 构造
        /// </summary>
        public SysSvcApi()
        {
            // The window must exist before any notification registration, because the Set calls
            // hand its handle to native code.
            notiMsgWnd = new NotiMsgWindow(this);
            // Cached handle used by the sleep/wake Set and Reset calls; KeyEventNotificationSet
            // reads notiMsgWnd.Hwnd directly instead.
            m_MsgWndHwnd = notiMsgWnd.Hwnd;
            // Allocates the native service that every wrapper below calls into; its result code is
            // not kept, and later calls report their own results.
            ApiCall._AllocSysSvc();
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~SysSvcApi()
        {
        }

        /// <summary>
        /// 摧毁对象
        /// </summary>
        public void Dispose()
        {
            // This instance's notifications are reset and its message window destroyed before the
            // native service is released, so no notice reaches it afterwards.
            SleepWakeupNotificationReset();
            // The key reset runs only while a non-null delegate is stored, meaning after a
            // successful KeyEventNotificationSet with no reset since.
            if (AppKeyEventNotifyCallback != null)
                KeyEventNotificationReset();
            notiMsgWnd.Dispose();
            ApiCall._DeallocSysSvc();
        }

        //////////////////////////////////////////////////////////////////
        //  Public API Member Function  //////////////////////////////////
        //////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetBacklightTimeout (BackLight Timeout Set Fuction)
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightWriteTimeoutValue(byte cMode, ushort nSeconds)
        {
            // No range check is made here, so any ushort from 0 to 65535 reaches native code.
            return ApiCall._BacklightWriteTimeoutValue(cMode, nSeconds);
        }

        /// <summary>
        /// GetBacklightTimeout (BackLight Timeout Get Function) 
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightReadTimeoutValue(byte cMode, ref ushort nSeconds)
        {
            // nSeconds is passed by reference so that the native call can write the stored timeout
            // into the caller's variable.
            return ApiCall._BacklightReadTimeoutValue(cMode, ref nSeconds);
        }

        /// <summary>
        /// 设置LCD当前亮度
        /// </summary>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightSetBrightness(ushort nBrightness)
        {
            // Takes no mode argument, unlike BacklightWriteBrightness, which also passes cMode.
            return ApiCall._BacklightSetBrightness(nBrightness);
        }

        /// <summary>
        /// 获取LCD的当前亮度
        /// </summary>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightGetBrightness(ref ushort nBrightness)
        {
            return ApiCall._BacklightGetBrightness(ref nBrightness);
        }

        /// <summary>
        /// 获取LCD亮度值
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightReadBrightness(byte cMode, ref ushort nBrightness)
        {
            return ApiCall._BacklightReadBrightness(cMode, ref nBrightness);
        }

        /// <summary>
        /// 写LCD亮度值
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nBrightness"></param>
        /// <returns></returns>
        public SYSSVC_RESULT BacklightWriteBrightness(byte cMode, ushort nBrightness)
        {
            return ApiCall._BacklightWriteBrightness(cMode, nBrightness);
        }

        /// <summary>
        /// 开启键盘灯
        /// </summary>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampTurnOn()
        {
            return ApiCall._KeyLampTurnOn();
        }

        /// <summary>
        /// 关闭键盘灯
        /// </summary>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampTurnOff()
        {
            return ApiCall._KeyLampTurnOff();
        }

        /// <summary>
        /// 设置key backlight自动关闭时间
        /// </summary>
        /// <param name="nSeconds">自动关闭时间</param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampWriteTimeoutValue(ushort nSeconds)
        {
            return ApiCall._KeyLampWriteTimeoutValue(nSeconds);
        }

        /// <summary>
        /// 获取key backlight自动关闭时间值
        /// </summary>
        /// <param name="nSeconds">自动关闭时间</param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampReadTimeoutValue(ref ushort nSeconds)
        {
            return ApiCall._KeyLampReadTimeoutValue(ref nSeconds);
        }

        /// <summary>
        /// 设置backlight键盘灯具体时间
        /// </summary>
        /// <param name="nHoursFrom">时</param>
        /// <param name="nMinutesFrom">分</param>
        /// <param name="nHoursTo"></param>
        /// <param name="nMinutesTo"></param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampWriteOffTimeValue(ushort nHoursFrom, ushort nMinutesFrom, ushort nHoursTo, ushort nMinutesTo)
        {
            // The four values are forwarded in order: from-hours, from-minutes, to-hours,
            // to-minutes. None is checked here, so 25 hours or 70 minutes reach native code as
            // given.
            return ApiCall._KeyLampWriteOffTimeValue(nHoursFrom, nMinutesFrom, nHoursTo, nMinutesTo);
        }

        /// <summary>
        /// 获取backlight键盘灯具体时间
        /// </summary>
        /// <param name="nHoursFrom"></param>
        /// <param name="nMinutesFrom"></param>
        /// <param name="nHoursTo"></param>
        /// <param name="nMinutesTo"></param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampReadOffTimeValue(ref ushort nHoursFrom, ref ushort nMinutesFrom, ref ushort nHoursTo, ref ushort nMinutesTo)
        {
            return ApiCall._KeyLampReadOffTimeValue(ref nHoursFrom, ref nMinutesFrom, ref nHoursTo, ref nMinutesTo);
        }

        /// <summary>
        /// 设置backlight键盘灯关闭允许
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampWriteOffTimeEnable(bool bEnable)
        {
            // The bool crosses into native code by the default P/Invoke rule, as a 4-byte BOOL.
            return ApiCall._KeyLampWriteOffTimeEnable(bEnable);
        }

        /// <summary>
        /// 获取backlight键盘灯关闭使能
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyLampReadOffTimeEnable(ref bool bEnable)
        {
            return ApiCall._KeyLampReadOffTimeEnable(ref bEnable);
        }

        /// <summary>
        /// 获取LCD自动suspend时间
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SuspendReadTimeoutValue(byte cMode, ref ushort nSeconds)
        {
            // cMode is forwarded unchanged; MODE_BAT and MODE_AC are the defined choices.
            return ApiCall._SuspendReadTimeoutValue(cMode, ref nSeconds);
        }

        /// <summary>
        /// 设置LCD自动suspend时间
        /// </summary>
        /// <param name="cMode"></param>
        /// <param name="nSeconds"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SuspendWriteTimeoutValue(byte cMode, ushort nSeconds)
        {
            return ApiCall._SuspendWriteTimeoutValue(cMode, nSeconds);
        }

        /// <summary>
        /// 获取设备版本信息
        /// </summary>
        /// <param name="VersionInfos"></param>
        /// <returns></returns>
        public SYSSVC_RESULT GetSoftwareVersion(ref VERSION_INOFS VersionInfos)
        {
            // The native call fills a separate internal struct, which is repacked into the public
            // type only when the call succeeds.
            VERSION_INOFS_INTERNAL VersionInfosInternal = new VERSION_INOFS_INTERNAL();
            SYSSVC_RESULT Result = ApiCall._GetSoftwareVersion(ref VersionInfosInternal);

            // On failure VersionInfos is left exactly as the caller passed it, so callers must
            // check the result before reading it.
            if (Result == SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS)
            {
                // BSPVer and SDKVer stay as zero-filled 48-byte arrays; ATBTVer and CEOSVer hold
                // the internal 48-byte buffers.
                VersionInfos.BSPVer = new byte[48];
                VersionInfos.SDKVer = new byte[48];
                // BOOTVer maps to ATBTVer and OSVer maps to CEOSVer.
                VersionInfos.ATBTVer = VersionInfosInternal.BOOTVer;
                VersionInfos.CEOSVer = VersionInfosInternal.OSVer;
            }
            return Result;
        }

        /// <summary>
        /// 无线网卡电源开关
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetWlanPowerEnable(bool bEnable)
        {
            return ApiCall._SetWlanPowerEnable(bEnable);
        }

        /// <summary>
        /// 获取无线网卡电源状态
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT GetWlanPowerStatus(ref bool bEnable)
        {
            return ApiCall._GetWlanPowerStatus(ref bEnable);
        }

        /// <summary>
        /// 音频增益控制
        /// </summary>
        /// <param name="AudioCodecVolCtrl"></param>
        /// <returns></returns>
        public SYSSVC_RESULT AudioCodecControl(ref AUDIOCODECVOLCTL AudioCodecVolCtrl)
        {
            return SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS;
        }

        /// <summary>
        /// 读语音音量大小
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        public SYSSVC_RESULT ReadAudioCodecGainLevel(AUDIOCODECVOLUME Type, ref ushort GainLevel)
        {
            // Type picks which AUDIOCODECVOLUME entry is read, and GainLevel receives the native
            // reading by reference.
            return ApiCall._ReadAudioCodecGainLevel(Type, ref GainLevel);
        }

        /// <summary>
        /// 写语音值
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        public SYSSVC_RESULT WriteAudioCodecGainLevel(AUDIOCODECVOLUME Type, ushort GainLevel)
        {
            return ApiCall._WriteAudioCodecGainLevel(Type, GainLevel);
        }

        /// <summary>
        /// 设置语音音量大小
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="GainLevel"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetAudioCodecGainLevel(AUDIOCODECVOLUME Type, ushort GainLevle)
        {
            // Takes the same arguments as WriteAudioCodecGainLevel and differs only in the native
            // entry point it calls.
            return ApiCall._SetAudioCodecGainLevel(Type, GainLevle);
        }

        /// <summary>
        /// 睡眠唤醒中断回调（日志非0x00全部为进入中断唤醒状态,0x01表示正常关闭，0x02表示烧写状态关机，0xAA表示DDR中检测方式进入关机）
        /// </summary>
        /// <param name="CallbackProc"></param>
        /// <returns></returns>
       
        public SYSSVC_RESULT SleepWakeupNotificationSet(SleepWakeupNotifyCALLBACK CallbackProc)
        {
            // Native code is given the window handle, not the delegate. The delegate stays on the
            // managed side and is reached through WndProc, so no function pointer crosses into
            // native code.
            SYSSVC_RESULT Result = ApiCall._SleepWakeupNotificationSet(m_MsgWndHwnd);
            // A failed registration leaves any earlier delegate in place.
            if (Result == SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS)
            {
                AppSleepWakeupCallBack = CallbackProc;
            }
            return Result;
        }

        public SYSSVC_RESULT SleepWakeupNotificationReset()
        {
            SYSSVC_RESULT Result = ApiCall._SleepWakeupNotificationReset(m_MsgWndHwnd);
            // If the native reset fails, the delegate stays stored, so notices that still arrive
            // keep reaching it.
            if (Result == SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS)
            {
                AppSleepWakeupCallBack = null;
            }
            return Result;
        }

        /// <summary>
        /// 振动器开启与关闭
        /// </summary>
        /// <param name="bEnable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetVibratorEnable(bool bEnable)
        {
            return ApiCall._SetVibratorEnable(bEnable);
        }

        /// <summary>
        /// 设置CPU频率
        /// </summary>
        /// <param name="Clock">IPM_OP_104MHZ, IPM_OP_208MHZ, IPM_OP_416MHZ
        /// , IPM_OP_624MHZ, IPM_OP_806MHZ, IPM_OP_AUTO</param>
        /// <returns></returns>
        public SYSSVC_RESULT SetCpuClock(IPM_PRODUCT_OP Clock)
        {
            // IPM_OP_104MHZ is rejected here with UNSUPPORTED and never reaches native code; every
            // other value, IPM_OP_AUTO included, is forwarded.
            if (Clock == IPM_PRODUCT_OP.IPM_OP_104MHZ)
                return SYSSVC_RESULT.SYSSVC_RESULT_UNSUPPORTED;
            return ApiCall._SetCpuClock(Clock);
        }

        /// <summary>
        /// 获取CPU频率
        /// </summary>
        /// <param name="Clock">IPM_OP_104MHZ, IPM_OP_208MHZ, IPM_OP_416MHZ
        /// , IPM_OP_624MHZ, IPM_OP_806MHZ, IPM_OP_AUTO</param>
        /// <returns></returns>
        public SYSSVC_RESULT GetCpuClock(ref IPM_PRODUCT_OP Clock)
        {
            
            // Reading has no such filter: whatever value native code writes comes back,
            // IPM_OP_104MHZ included.
            return ApiCall._GetCpuClock(ref Clock);
        }

        /// <summary>
        /// 设置modem启动后背光，电源超时时间
        /// </summary>
        /// <param name="nSeconds">时间秒</param>
        /// <returns></returns>
        public SYSSVC_RESULT SetModemScreenOffTime(ushort nSeconds)
        {
            return ApiCall._SetModemScreenOffTime(nSeconds);
        }

        /// <summary>
        /// 获取modem启动后背光，电源超时时间
        /// </summary>
        /// <param name="nSeconds">时间秒</param>
        /// <returns></returns>
        public SYSSVC_RESULT GetModemScreenOffTime(ref ushort nSeconds)
        {
            return ApiCall._GetModemScreenOffTime(ref nSeconds);
        }

        /// <summary>
        /// 读取机器序列号
        /// </summary>
        public string DeviceID
        {
            get
            {
                // Fixed 16-byte buffer, so the native call is expected to write no more than 16
                // bytes.
                byte[] DeviceId = new byte[16];
                string Str = string.Empty;
                // The result code is not checked, so the property returns whatever the buffer
                // holds afterwards.
                ApiCall._ReadDeviceId(DeviceId);
                // All 16 bytes are kept, trailing zero bytes included. For example, bytes 0x41
                // 0x42 followed by zeros give "AB" followed by fourteen '\0' characters.
                for (int i = 0; i < 16; i++)
                {
                    // Convert.ToChar(byte) maps 0–255 to U+0000–U+00FF, so bytes above 0x7F become
                    // Latin-1 characters instead of being decoded as UTF-8.
                    Str += Convert.ToChar(DeviceId[i]);
                }
                return Str;
            }
        }

        /// <summary>
        /// Builds its string the same way as DeviceID: sixteen bytes, each mapped one-to-one to a
        /// char with no hex formatting, so the result is not dashed UUID text.
        /// </summary>
        public string UUID
        {
            get
            {
                byte[] uuid = new byte[16];
                string Str = string.Empty;
                // As in DeviceID, the native result is not checked before the buffer is converted.
                ApiCall._ReadUuid(uuid);
                for (int i = 0; i < 16; i++)
                {
                    Str += Convert.ToChar(uuid[i]);
                }
                return Str;
            }
        }

        /// <summary>
        /// 进入休眠
        /// </summary>
        /// <returns></returns>
        public SYSSVC_RESULT EnterSuspendState()
        {
            return ApiCall._EnterSuspendState();
        }

        /// <summary>
        /// 小键盘状态设置
        /// </summary>
        /// <param name="KbdStatus">KBD_STATUS_UPPER_CASE, KBD_STATUS_LOWER_CASE, KBD_STATUS_NUMERIC</param>
        /// <returns></returns>
        public SYSSVC_RESULT SetKBDStatus(KBD_STATUS KbdStatus)
        {
            return ApiCall._SetKBDStatus(KbdStatus);
        }

        /// <summary>
        /// 获取小键盘状态
        /// </summary>
        /// <param name="pKbdStatus">KBD_STATUS_UPPER_CASE, KBD_STATUS_LOWER_CASE, KBD_STATUS_NUMERIC</param>
        /// <returns></returns>
        public SYSSVC_RESULT GetKBDStatus(ref KBD_STATUS pKbdStatus)
        {
            return ApiCall._GetKBDStatus(ref pKbdStatus);
        }

        /// <summary>
        /// 重启
        /// </summary>
        /// <returns></returns>
        public SYSSVC_RESULT SoftReset()
        {
            return ApiCall._SoftReset();
        }

        /// <summary>
        /// 闪光灯使能
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT EnableFlashLight(bool Enable)
        {
            return ApiCall._EnableFlashLight(Enable);
        }

        /// <summary>
        /// 键盘事件回调设置
        /// </summary>
        /// <param name="CallbackProc"></param>
        /// <returns></returns>
        public SYSSVC_RESULT KeyEventNotificationSet(KeyEventNotifyCALLBACK CallbackProc)
        {
            // Only the window handle is registered, with the callback pointer passed as
            // IntPtr.Zero, so key notices return as WM_KEYEVENT_NOTIFY messages handled in
            // WndProc.
            SYSSVC_RESULT Result = ApiCall._KeyEventNotificationSet(IntPtr.Zero, notiMsgWnd.Hwnd);
            // Unlike the sleep/wake Set, a failure here clears any earlier delegate.
            if (Result == SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS)
            {
                AppKeyEventNotifyCallback = CallbackProc;
            }
            else
                AppKeyEventNotifyCallback = null;
            return Result;
        }

        /// <summary>
        /// 复位键盘中断回调设置
        /// </summary>
        /// <returns></returns>
        public SYSSVC_RESULT KeyEventNotificationReset()
        {
            // The native result is returned, but the delegate is cleared regardless, so WndProc
            // drops any later key notice even if this reset failed.
            SYSSVC_RESULT Result = ApiCall._KeyEventNotificationReset();
            AppKeyEventNotifyCallback = null;
            return Result;
        }

        /// <summary>
        /// 读取无线模块电源状态
        /// </summary>
        /// <param name="Device">WD_TYPE_WLAN, WD_TYPE_PHONE, WD_TYPE_BLUETOOTH</param>
        /// <param name="State"></param>
        /// <returns></returns>
        public SYSSVC_RESULT GetWirelessDevicesPowerState(int Device, ref int State)
        {
            return ApiCall._GetWirelessDevicesPowerState(Device, ref State);
        }

        /// <summary>
        /// 设置无线模块电源状态
        /// </summary>
        /// <param name="Device">WD_TYPE_WLAN, WD_TYPE_PHONE, WD_TYPE_BLUETOOTH</param>
        /// <param name="State"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetWirelessDevicesPowerState(int Device, int State)
        {
            // Device and State are forwarded unchecked; native code alone decides which pairs it
            // accepts.
            return ApiCall._SetWirelessDevicesPowerState(Device, State);
        }

        /// <summary>
        /// 打开（=true）或关闭PWR_EN电源
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetPWR_EN(bool Enable)
        {
            return ApiCall._SetPWR_EN(Enable);
        }

        /// <summary>
        /// 打开（=true）或关闭FW_EN电源，目前防闪退使用
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetFW_EN(bool Enable)
        {
            return ApiCall._SetFW_EN(Enable);
        }

        /// <summary>
        /// 打开（=true）或关闭RF 5V输出
        /// </summary>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public SYSSVC_RESULT SetRF_5V(bool Enable)
        {
            return ApiCall._SetRF_5V(Enable);
        }

        /// <summary>
        /// 读取可选硬件型号
        /// </summary>
        /// <param name="Options"></param>
        /// <returns></returns>
        public SYSSVC_RESULT GetHardwareOptions(ref HW_OPTIONS Options)
        {
            // Options is passed by reference so native code fills the caller's HW_OPTIONS, which
            // means its managed layout must match the native struct.
            return ApiCall._GetHardwareOptions(ref Options);
        }
    }
}
