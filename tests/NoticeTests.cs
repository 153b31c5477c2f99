using System;
using System.Collections.Generic;
using CSysSvcApiStandIn;
using NSysSvcApi;
using Xunit;

namespace NSysSvcApi.Tests
{
    /// <summary>
    /// Sleep/wake and key notices, sent by the device stand-in and delivered through the library's
    /// own message window to the application's callbacks.
    /// </summary>
    [Collection("Native service")]
    public class NoticeTests : IDisposable
    {
        private readonly SysSvcApi m_Api = new SysSvcApi();
        private readonly List<bool> m_SleepNotices = new List<bool>();
        /// <summary>
        /// Each entry is a key value paired with its key state, stored as they arrived.
        /// </summary>
        private readonly List<(int, int)> m_KeyEvents = new List<(int, int)>();

        public NoticeTests()
        {
            // Connecting again for each test hands the device the same static sender, so every
            // test starts with a working delivery route.
            DeviceHost.Connect();
        }

        public void Dispose()
        {
            m_Api.Dispose();
        }

        private void OnKeyEvent(int KeyValue, int KeyState)
        {
            m_KeyEvents.Add((KeyValue, KeyState));
        }

        [Fact]
        public void SuspendNotifiesEnteringSleepThenWaking()
        {
            // The list's Add method serves directly as the callback, recording each bool in order.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SleepWakeupNotificationSet(m_SleepNotices.Add));
            m_Api.EnterSuspendState();
            // A single suspend is expected to produce two notices: true on entering sleep, then
            // false on waking.
            Assert.Equal(new[] { true, false }, m_SleepNotices);
        }

        [Fact]
        public void PressedKeyReachesTheCallback()
        {
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyEventNotificationSet(OnKeyEvent));
            DeviceHost.PressKey(0x41, 1);
            Assert.Equal(new[] { (0x41, 1) }, m_KeyEvents);
        }

        [Fact]
        public void NoNoticeArrivesAfterReset()
        {
            m_Api.SleepWakeupNotificationSet(m_SleepNotices.Add);
            m_Api.KeyEventNotificationSet(OnKeyEvent);
            // The reset is expected to succeed when called on the same instance that registered
            // the callback.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.SleepWakeupNotificationReset());
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_SUCCESS, m_Api.KeyEventNotificationReset());
            // Both triggers still fire after the reset, so the empty lists show that the
            // registrations are gone.
            m_Api.EnterSuspendState();
            DeviceHost.PressKey(0x41, 1);
            Assert.Empty(m_SleepNotices);
            Assert.Empty(m_KeyEvents);
        }

        [Fact]
        public void ResetFromAnotherInstanceFailsAndTheFirstKeepsItsNotices()
        {
            SysSvcApi Other = new SysSvcApi();
            m_Api.SleepWakeupNotificationSet(m_SleepNotices.Add);
            // A reset from an instance that never registered returns SYSSVC_RESULT_FAILURE. It
            // also leaves the first instance's callback in place, as the suspend below shows.
            Assert.Equal(SYSSVC_RESULT.SYSSVC_RESULT_FAILURE, Other.SleepWakeupNotificationReset());
            m_Api.EnterSuspendState();
            Assert.Equal(new[] { true, false }, m_SleepNotices);
        }

        [Fact]
        public void NoNoticeArrivesAfterDispose()
        {
            SysSvcApi Other = new SysSvcApi();
            m_Api.SleepWakeupNotificationSet(m_SleepNotices.Add);
            m_Api.KeyEventNotificationSet(OnKeyEvent);
            m_Api.Dispose();
            // The second instance triggers the suspend because m_Api has already been disposed.
            Other.EnterSuspendState();
            DeviceHost.PressKey(0x41, 1);
            Other.Dispose();
            Assert.Empty(m_SleepNotices);
            Assert.Empty(m_KeyEvents);
        }
    }
}
