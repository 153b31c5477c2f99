/*
 * Exercises the settings calls of SysSvcApi from the application side. Most facts write a value
 * through one call, read it back through its paired call and compare; the rest only check the
 * SYSSVC_RESULT of one-way calls. xUnit builds a fresh SettingsTests for each fact, so m_Api is
 * opened at construction and closed in Dispose around every test, and every fact writes before it
 * reads. Some facts read /proc kernel entries and /etc/machine-id, which ties the expected output
 * to the Linux host running the tests. The last fact expects out-of-range arguments to come back
 * as result codes rather than as thrown exceptions.
 */
using System;
using System.IO;
using System.Text;
using NSysSvcApi;
using Xunit;

namespace NSysSvcApi.Tests
{
    /// <summary>
    /// The settings calls, each through a SysSvcApi over the stand-ins as an application makes it.
    /// The native state is one per process, so every test class shares one collection.
    /// </summary>
    [Collection("Native service")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Created once per fact, because xUnit makes a new class instance for each fact, and used
        /// by every fact except the first.
        /// </summary>
        private readonly SysSvcApi m_Api = new SysSvcApi();

        /// <summary>
        /// Runs after each fact and releases the instance made by the field initializer, so the
        /// next fact opens its own.
        /// </summary>
        public void Dispose()
        {
            m_Api.Dispose();
        }

        [Fact]
        public void OpensAndClosesTheService()
        {
            // Opens a second instance while m_Api is also open; the fact passes only if neither
            // construction nor Dispose throws.
            SysSvcApi Api = new SysSvcApi();
            Api.Dispose();
        }

        [Fact]
        public void BacklightTimeoutIsKeptPerPowerMode()
        {
            // Both start at 0, which differs from the written values, so a read that fills nothing
            // fails the final assertion.
            ushort nBat = 0, nAc = 0;
            // The two modes get different values; if they shared one slot, the second write would
            // make both reads return 120.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightWriteTimeoutValue(SysSvcApi.MODE_BAT, 30));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightWriteTimeoutValue(SysSvcApi.MODE_AC, 120));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightReadTimeoutValue(SysSvcApi.MODE_BAT, ref nBat));
            // The return is not checked, but a failed read leaves nAc at 0, which the tuple
            // assertion below catches.
            m_Api.BacklightReadTimeoutValue(SysSvcApi.MODE_AC, ref nAc);
            Assert.Equal((30, 120), (nBat, nAc));
        }

        [Fact]
        public void BrightnessInForceIsApartFromTheStoredOnePerMode()
        {
            ushort nNow = 0, nBat = 0, nAc = 0;
            // Three distinct values are used: 7 is set as the brightness in force, and 3 and 9 are
            // stored per mode. If Set wrote into a mode slot, or Write changed the level in force,
            // one element of (7, 3, 9) would differ.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightSetBrightness(7));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightWriteBrightness(SysSvcApi.MODE_BAT, 3));
            m_Api.BacklightWriteBrightness(SysSvcApi.MODE_AC, 9);
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightGetBrightness(ref nNow));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.BacklightReadBrightness(SysSvcApi.MODE_BAT, ref nBat));
            m_Api.BacklightReadBrightness(SysSvcApi.MODE_AC, ref nAc);
            Assert.Equal((7, 3, 9), (nNow, nBat, nAc));
        }

        [Fact]
        public void KeyLampTurnsOnAndOff()
        {
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampTurnOn());
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampTurnOff());
        }

        [Fact]
        public void KeyLampTimeoutReadsBack()
        {
            ushort nSeconds = 0;
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampWriteTimeoutValue(15));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampReadTimeoutValue(ref nSeconds));
            Assert.Equal(15, nSeconds);
        }

        [Fact]
        public void KeyLampOffTimeWindowAndItsEnableReadBack()
        {
            ushort nHoursFrom = 0, nMinutesFrom = 0, nHoursTo = 0, nMinutesTo = 0;
            bool bEnable = false;
            // The window runs from 22:30 to 06:45 across midnight, and the read must return the
            // four parts in the order they were written.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampWriteOffTimeValue(22, 30, 6, 45));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampReadOffTimeValue(ref nHoursFrom, ref nMinutesFrom, ref nHoursTo, ref nMinutesTo));
            Assert.Equal((22, 30, 6, 45), (nHoursFrom, nMinutesFrom, nHoursTo, nMinutesTo));

            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampWriteOffTimeEnable(true));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyLampReadOffTimeEnable(ref bEnable));
            Assert.True(bEnable);
            // bEnable is true at this point, so reading false afterwards shows that the read
            // overwrote it.
            m_Api.KeyLampWriteOffTimeEnable(false);
            m_Api.KeyLampReadOffTimeEnable(ref bEnable);
            Assert.False(bEnable);
        }

        [Fact]
        public void SuspendTimeoutIsKeptPerPowerMode()
        {
            ushort nBat = 0, nAc = 0;
            // This follows the same per-mode pattern as the backlight timeout, with 60 and 600
            // kept apart.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SuspendWriteTimeoutValue(SysSvcApi.MODE_BAT, 60));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SuspendWriteTimeoutValue(SysSvcApi.MODE_AC, 600));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SuspendReadTimeoutValue(SysSvcApi.MODE_BAT, ref nBat));
            m_Api.SuspendReadTimeoutValue(SysSvcApi.MODE_AC, ref nAc);
            Assert.Equal((60, 600), (nBat, nAc));
        }

        [Fact]
        public void SoftwareVersionCarriesTheOsVersion()
        {
            VERSION_INOFS VersionInfos = new VERSION_INOFS();
            // The expected text is ostype and osrelease, each trimmed of its trailing newline and
            // joined by one space, for example "Linux" plus a release string.
            string sOs = File.ReadAllText("/proc/sys/kernel/ostype").Trim() + " " + File.ReadAllText("/proc/sys/kernel/osrelease").Trim();
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetSoftwareVersion(ref VersionInfos));
            // CEOSVer is a fixed 48-byte buffer whatever the text length; the next line decodes it
            // as ASCII and strips the trailing NUL padding before comparing.
            Assert.Equal(48, VersionInfos.CEOSVer.Length);
            Assert.Equal(sOs, Encoding.ASCII.GetString(VersionInfos.CEOSVer).TrimEnd('\0'));
        }

        [Fact]
        public void WlanPowerReadsBack()
        {
            bool bEnable = false;
            // Setting true and then false means a read that leaves bEnable untouched fails one of
            // the two assertions.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetWlanPowerEnable(true));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetWlanPowerStatus(ref bEnable));
            Assert.True(bEnable);
            m_Api.SetWlanPowerEnable(false);
            m_Api.GetWlanPowerStatus(ref bEnable);
            Assert.False(bEnable);
        }

        [Fact]
        public void AudioGainIsKeptPerCodec()
        {
            ushort nMic = 0, nSpeaker = 0;
            // The mic gain is written with WriteAudioCodecGainLevel and the speaker gain with
            // SetAudioCodecGainLevel, yet both are read through ReadAudioCodecGainLevel, so the
            // fact expects both setters to be visible to it.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.WriteAudioCodecGainLevel(AUDIOCODECVOLUME.CODEC_MIC_VOLUME, 5));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetAudioCodecGainLevel(AUDIOCODECVOLUME.CODEC_SPEAKER_VOLUME, 12));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.ReadAudioCodecGainLevel(AUDIOCODECVOLUME.CODEC_MIC_VOLUME, ref nMic));
            m_Api.ReadAudioCodecGainLevel(AUDIOCODECVOLUME.CODEC_SPEAKER_VOLUME, ref nSpeaker);
            Assert.Equal((5, 12), (nMic, nSpeaker));
        }

        [Fact]
        public void VibratorTurnsOnAndOff()
        {
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetVibratorEnable(true));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetVibratorEnable(false));
        }

        [Fact]
        public void CpuClockReadsBack()
        {
            // Clock starts at AUTO, so it only equals 416MHz if GetCpuClock writes it.
            IPM_PRODUCT_OP Clock = IPM_PRODUCT_OP.IPM_OP_AUTO;
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetCpuClock(IPM_PRODUCT_OP.IPM_OP_416MHZ));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetCpuClock(ref Clock));
            Assert.Equal(IPM_PRODUCT_OP.IPM_OP_416MHZ, Clock);
        }

        [Fact]
        public void CpuClockOf104MHzIsRefusedAndTheClockStays()
        {
            IPM_PRODUCT_OP Clock = IPM_PRODUCT_OP.IPM_OP_AUTO;
            // The result is unchecked; this only puts the clock at a known 624MHz before the
            // refused 104MHz request, which must leave it unchanged.
            m_Api.SetCpuClock(IPM_PRODUCT_OP.IPM_OP_624MHZ);
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_UNSUPPORTED, m_Api.SetCpuClock(IPM_PRODUCT_OP.IPM_OP_104MHZ));
            m_Api.GetCpuClock(ref Clock);
            Assert.Equal(IPM_PRODUCT_OP.IPM_OP_624MHZ, Clock);
        }

        [Fact]
        public void ModemScreenOffTimeReadsBack()
        {
            ushort nSeconds = 0;
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetModemScreenOffTime(45));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetModemScreenOffTime(ref nSeconds));
            Assert.Equal(45, nSeconds);
        }

        [Fact]
        public void DeviceIdentityComesFromTheMachineId()
        {
            // The file holds 32 hex digits plus a newline; after Trim, FromHexString turns them
            // into 16 bytes.
            string sMachineId = File.ReadAllText("/etc/machine-id").Trim();
            byte[] Uuid = Convert.FromHexString(sMachineId);
            // DeviceID is expected to be the first 16 hex characters exactly as they appear in the
            // file.
            Assert.Equal(sMachineId.Substring(0, 16), m_Api.DeviceID);
            // UUID is expected to hold each of the 16 bytes as the char with the same code, for
            // example byte 0x41 as 'A', so it is 16 characters rather than hex text.
            Assert.Equal(new string(Array.ConvertAll(Uuid, b => (char)b)), m_Api.UUID);
        }

        [Fact]
        public void SuspendsAndRestarts()
        {
            // Only the result codes are checked; no state is read afterwards.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.EnterSuspendState());
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SoftReset());
        }

        [Fact]
        public void KeypadModeReadsBack()
        {
            // Status starts at UPPER_CASE, which differs from NUMERIC, so the read must replace
            // it.
            KBD_STATUS Status = KBD_STATUS.KBD_STATUS_UPPER_CASE;
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetKBDStatus(KBD_STATUS.KBD_STATUS_NUMERIC));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetKBDStatus(ref Status));
            Assert.Equal(KBD_STATUS.KBD_STATUS_NUMERIC, Status);
        }

        [Fact]
        public void FlashLightTurnsOn()
        {
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.EnableFlashLight(true));
        }

        [Fact]
        public void WirelessDevicePowerIsKeptPerDevice()
        {
            // Both start at -1, so each read must write its value to match the expected tuple.
            int nPhone = -1, nBluetooth = -1;
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetWirelessDevicesPowerState(SysSvcApi.WD_TYPE_PHONE, SysSvcApi.WD_PWR_STATE_ON));
            // The phone and Bluetooth get different states, so a shared slot would make both reads
            // return DISCOVERABLE.
            m_Api.SetWirelessDevicesPowerState(SysSvcApi.WD_TYPE_BLUETOOTH, SysSvcApi.WD_PWR_STATE_DISCOVERABLE);
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetWirelessDevicesPowerState(SysSvcApi.WD_TYPE_PHONE, ref nPhone));
            m_Api.GetWirelessDevicesPowerState(SysSvcApi.WD_TYPE_BLUETOOTH, ref nBluetooth);
            Assert.Equal((SysSvcApi.WD_PWR_STATE_ON, SysSvcApi.WD_PWR_STATE_DISCOVERABLE), (nPhone, nBluetooth));
        }

        [Fact]
        public void PowerRailsSwitch()
        {
            // Only the result codes of the three switches are checked.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetPWR_EN(true));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetFW_EN(true));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SetRF_5V(false));
        }

        [Fact]
        public void HardwareOptionsFillEveryField()
        {
            // Modem and FingerPrint are pre-filled with non-default values. The expected struct
            // has every field at its default except UHF, which is NONE, so the call must overwrite
            // both pre-filled fields and set UHF.
            HW_OPTIONS Options = new HW_OPTIONS { Modem = HW_TYPE_MODEM.AM200, FingerPrint = HW_TYPE_FINGERPRINT.HFF_101 };
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.GetHardwareOptions(ref Options));
            Assert.Equal(new HW_OPTIONS { UHF = HW_TYPE_UHF.NONE }, Options);
        }

        [Fact]
        public void RefusedArgumentsComeBackAsTheServiceResult()
        {
            ushort nValue = 0;
            // Mode 2 and codec 2 come back as INVALID_ARGS, while device type 3 comes back as
            // INVALID_DEVICE, so a bad device type is reported apart from other bad arguments.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_INVALID_ARGS, m_Api.BacklightWriteTimeoutValue(2, 10));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_INVALID_ARGS, m_Api.ReadAudioCodecGainLevel((AUDIOCODECVOLUME)2, ref nValue));
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_INVALID_DEVICE, m_Api.SetWirelessDevicesPowerState(3, SysSvcApi.WD_PWR_STATE_ON));
        }
    }
}
