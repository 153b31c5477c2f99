using System;
using System.Runtime.InteropServices;
namespace NSysSvcApi
{
    //////////////////////////////////////////////////////////////////
    //  Public Enum Define  //////////////////////////////////////////
    //////////////////////////////////////////////////////////////////
    /// <summary>
    /// 返回值定义
    /// </summary>
    public enum SYSSVC_RESULT
    {
        /// <summary>
        /// Values after SUCCESS count up from 0 in the order listed, so INVALID_ARGS is 1 and
        /// INVALID_DEVICE is 5. Reordering the members would change the codes the native side
        /// returns.
        /// </summary>
        SYSSVC_RESULT_SUCCESS		= 0x00000000,
        SYSSVC_RESULT_INVALID_ARGS,
        SYSSVC_RESULT_OUTOFMEMORY,
        SYSSVC_RESULT_UNSUPPORTED,
        SYSSVC_RESULT_FAILURE,
        SYSSVC_RESULT_INVALID_DEVICE,
    }

    /// <summary>
    /// 音频增益控制
    /// </summary>
    public enum AUDIOCODECVOLUME
    {
        CODEC_MIC_VOLUME, 
        CODEC_SPEAKER_VOLUME
    }
    public enum AUDIOCODECCTRL
    {
        AUDIOCODECCTRL_READ,
	    AUDIOCODECCTRL_WRITE,
	    AUDIOCODECCTRL_SET
    }
    /// <summary>
    /// CPU频率参数
    /// </summary>
   public enum IPM_PRODUCT_OP
    {
        /// <summary>
        /// The position of each member is its native value, with 104 MHz at 0 and AUTO at 5, so
        /// inserting or reordering members breaks SetCpuClock and GetCpuClock.
        /// </summary>
        IPM_OP_104MHZ,
        IPM_OP_208MHZ,
        IPM_OP_416MHZ,
        IPM_OP_624MHZ,
        IPM_OP_806MHZ,
        IPM_OP_AUTO
    }
    /// <summary>
    /// 小键盘状态
    /// </summary>
    public enum KBD_STATUS
    {
        /// <summary>
        /// The numbering starts at 0x9C41, so LOWER_CASE is 0x9C42 and NUMERIC is 0x9C43.
        /// </summary>
        KBD_STATUS_UPPER_CASE = 0x9C41,
        KBD_STATUS_LOWER_CASE,
        KBD_STATUS_NUMERIC
    }
    /// <summary>
    /// 模块类型
    /// </summary>
    public enum HW_TYPE_MODEM : byte
    {
        /// <summary>
        /// Each member is one byte and counts up from 0. MAX marks the end of the list.
        /// </summary>
        NONE,
        AM200,
        AME200,
        UC864,
        HC25,
        HC28,
        PH8,
        MC55I,
        HUAWEI,
        AME300,
        BPLM210,
        TM401,
        MAX
    }
    /// <summary>
    /// 条码类型
    /// </summary>
    public enum HW_TYPE_BARCODE : byte
    {
        NONE,
        _1D,				// OPTOELECTRONICS 
        _2D_HWD, 			// HUIWANGDA 
        _2D_SWD_H,			// SHENGWEIDA High sensitivity 
        _2D_SWD_M,			// SHENGWEIDA Middle sensitivity 
        _1D_HHP,			// HHP		EL-0000
        _2D_HHP_EX25,		// HHP		EL-0050
        _1D_SE965,			// SE-965
        MAX
    }
    /// <summary>
    /// 高频RF
    /// </summary>
    public enum HW_TYPE_HF : byte
    {
        NONE,
        ESB,
        MAX
    }
    public enum HW_TYPE_UHF : byte
    {
        /// <summary>
        /// This enum starts at 0x30 instead of 0, so NONE is 0x30 and H1000 is 0x31.
        /// </summary>
        NONE = 0x30,
        H1000,
        I2000,
        I900,
        MAX
    }
    public enum HW_TYPE_CAM : byte
    {
        NONE,
        OV3640,
        MT9T112,
        MAX
    }
    public enum HW_TYPE_WLAN : byte
    {
        NONE,
        MCF10G,
        MSD10G,
        MSD30AG,
        MSD45N,			// MAC SUPPORT 802.11n
        MAX
    }
    public enum HW_TYPE_BLUETOOTH : byte
    {
        NONE,
        HBM2X1M,
        MD6RF,
        F1C26,
        F1C81,
        MAX
    }
    public enum HW_TYPE_GPS : byte
    {
        NONE,
        UBLUX,
        SIRF3,			// SIFR Star III
        IT530M,
        UBLOX_MAX7,		// UBLOX MAX 7
        SIRF4,			// SIFR Star IV
        MAX
    }
    public enum HW_TYPE_SMARTCARD : byte
    {
        NONE,
        _73S12XXF,
		EICM1000,
        MAX
    }
    public enum HW_TYPE_PRINTER : byte
    {
        NONE,
        LTPD245,
        MAX
    }
    public enum HW_TYPE_MSR : byte
    {
        NONE	= 0x00,
        MCR_3006,
        MAX
    }
    public enum HW_TYPE_FINGERPRINT : byte
    {
        NONE	= 0x00,
        TFM_100AI,
        HFF_101,
        MAX
    }
    //////////////////////////////////////////////////////////////////
	//  Public Structures  ///////////////////////////////////////////
    //////////////////////////////////////////////////////////////////
    /// <summary>
    /// 音频增益值
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct AUDIOCODECVOLCTL
    {
        /// <summary>
        /// This struct is only passed to AudioCodecControl, which never reads it.
        /// </summary>
        public AUDIOCODECCTRL AudioCodecCtrl;
        public AUDIOCODECVOLUME AudioCodecVolume;
        public IntPtr pVolumeLevel;
    }

    /// <summary>
    /// 可选硬件型号
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct HW_OPTIONS
    {
        /// <summary>
        /// Twelve single-byte enums laid out in sequence, so the native side fills 12 consecutive
        /// bytes in exactly this field order.
        /// </summary>
        public HW_TYPE_MODEM Modem;
        public HW_TYPE_BARCODE Barcode;
        public HW_TYPE_HF HF;
        public HW_TYPE_UHF UHF;
        public HW_TYPE_CAM Camera;
        public HW_TYPE_WLAN WLAN;
        public HW_TYPE_BLUETOOTH Bluetooth;
        public HW_TYPE_GPS GPS;
        public HW_TYPE_SMARTCARD SmartCard;
        public HW_TYPE_PRINTER Printer;
        public HW_TYPE_MSR MSR;
        public HW_TYPE_FINGERPRINT FingerPrint;
    }

}
