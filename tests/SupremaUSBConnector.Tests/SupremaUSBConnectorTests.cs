/*
 * Checks the connector against the stub reader. xUnit builds a new instance for each test, so
 * every test starts with a fresh connector, an empty static scan queue and an empty _events list,
 * and then compares that list in order. Every event is logged as a short string that starts with
 * its kind and the device id. Hamster.Scans is static, so the tests that share it stay in one
 * class, which xUnit runs one test at a time and not in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DeviceConnections;
using Kernel7x;
using Xunit;

namespace SupremaUSBConnector.Tests
{
    /**
     * Os testes que dividem a fila de leituras do leitor substituto ficam nesta classe
     * */
    public class SupremaUSBConnectorTests
    {
        /// <summary>
        /// The error handler below builds "error " + id + " " + name + ": ", which with id "7" and
        /// name "Leitor USB" gives exactly this prefix ahead of the message.
        /// </summary>
        private const string ERROR_PREFIX = "error 7 Leitor USB: ";

        private SupremaUSBConnector _connector;
        private List<string> _events = new List<string>();
        private byte[] _template;
        private DeviceConnErrorEventArgs _lastErrorArgs;

        public SupremaUSBConnectorTests()
        {
            // Without this, scans left over from an earlier test would be captured first.
            Hamster.Scans.Clear();
            _connector = CreateConnector();
            _connector.OnConnectedDevice += (sender, idDevice) => _events.Add("connected " + idDevice);
            _connector.OnDisconnectedDevice += (sender, idDevice) => _events.Add("disconnected " + idDevice);
            _connector.OnFingerOnDevice += (sender, e) => _events.Add("finger " + e.IdDevice);
            _connector.OnEnrollFingerUSB += (sender, e) =>
            {
                _events.Add("enroll " + e.IdDevice);
                _template = e.Template;
            };
            _connector.OnErrorConnectingDevice += (sender, e) =>
            {
                _events.Add("error " + e.IdDevice + " " + e.Name + ": " + e.Error);
                _lastErrorArgs = e;
            };
        }

        private static SupremaUSBConnector CreateConnector()
        {
            // Id "7" and name "Leitor USB" are what the expected event strings and ERROR_PREFIX
            // depend on.
            return new SupremaUSBConnector("7", "Leitor USB", "Portaria", true, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }

        [Fact]
        public void ConnectCOMRaisesConnectedWithDeviceId()
        {
            Assert.True(_connector.ConnectCOM());
            Assert.Equal(new[] { "connected 7" }, _events);
        }

        [Fact]
        public void DisconnectRaisesDisconnectedWithDeviceId()
        {
            _connector.ConnectCOM();
            Assert.True(_connector.Disconnect());
            Assert.Equal(new[] { "connected 7", "disconnected 7" }, _events);
        }

        [Fact]
        public void StartEnrollJoinsTwoScansIntoOneTemplate()
        {
            _connector.ConnectCOM();
            // Two scans of 400 characters each: the expected template is the first 384 characters
            // of each one, ASCII-encoded, which makes 768 bytes, and each scan raises one finger
            // event before the enroll event.
            Hamster.Scans.Enqueue(new string('A', 400));
            Hamster.Scans.Enqueue(new string('B', 400));

            Assert.True(_connector.StartEnroll(1, 0));
            Assert.Equal(new[] { "connected 7", "finger 7", "finger 7", "enroll 7" }, _events);
            Assert.Equal(Encoding.ASCII.GetBytes(new string('A', 384) + new string('B', 384)), _template);
        }

        [Theory]
        [InlineData(400, "finger 7")]
        [InlineData(383, ERROR_PREFIX + "Erro ao cadastrar a digital")]
        public void StartEnrollWithoutTwoGoodScansGivesNoTemplate(int scanLength, string lastEvent)
        {
            _connector.ConnectCOM();
            // With 400 characters the single scan passes, raising a finger event, and enrollment
            // then fails because the second capture finds the queue empty; with 383, one short of
            // 384, the scan itself gives the enrolling error, and in both cases no enroll event
            // fires.
            Hamster.Scans.Enqueue(new string('A', scanLength));

            Assert.False(_connector.StartEnroll(1, 0));
            Assert.Equal(new[] { "connected 7", lastEvent }, _events);
            Assert.Null(_template);
        }

        [Fact]
        public void CancelOperationAbortsCaptureOnlyOnceConnected()
        {
            // Before ConnectCOM, the cancel fails with the SDK error and leaves the queued scan in
            // place; after connecting it succeeds and the queue is expected to be empty.
            Hamster.Scans.Enqueue(new string('A', 400));
            Assert.False(_connector.CancelOperation());
            Assert.Equal(new[] { ERROR_PREFIX + "Erro ao inicializar o SDK do equipamento" }, _events);
            Assert.Single(Hamster.Scans);

            _connector.ConnectCOM();
            Assert.True(_connector.CancelOperation());
            Assert.Empty(Hamster.Scans);
        }

        [Fact]
        public void UnsupportedOperationsRaiseErrorAndReturnFallback()
        {
            DateTime before = DateTime.Now;

            // No ConnectCOM first: the four calls are expected to raise these five errors in the
            // order listed, and GetEnrollDataStr still returns the three-column finger table with
            // no rows.
            DataTable fingers = _connector.GetEnrollDataStr(1, 1, 0);
            DataTable records = _connector.GetNewRecords();
            Assert.Equal(string.Empty, _connector.ReadFingerPrint());
            Assert.False(_connector.SetAccessPeriodOfTime(before, before, before, before, before, before));

            Assert.Equal(3, fingers.Columns.Count);
            Assert.Empty(fingers.Rows);
            Assert.Empty(records.Rows);
            string initSDK = ERROR_PREFIX + "Erro ao inicializar o SDK do equipamento";
            Assert.Equal(new[] { initSDK, initSDK, initSDK, ERROR_PREFIX + "Erro ao conectar ao equipamento", ERROR_PREFIX + "Operação não suportada pelo equipamento" }, _events);
            Assert.InRange(_lastErrorArgs.Date, before, DateTime.Now);
        }

        [Fact]
        public void AcceptedOperationsAnswerWithoutEvent()
        {
            // These operations run without connecting, are expected to return true, and raise
            // nothing.
            Assert.True(_connector.CheckConnection());
            Assert.True(_connector.SwitchRelay("7", 1, true));
            Assert.True(_connector.StartRealTimeReads());
            Assert.True(_connector.SendTextLedPanel(1, "Bem-vindo", "green", 1));
            Assert.True(_connector.SupremaAddDoor("Portaria", 5, 0, 0, 0, "", false, false, 0, 0, false));
            Assert.True(_connector.SupremSystemConfig(0, true, false, false, false, false, 0, false));
            Assert.Empty(_events);
        }

        [Fact]
        public void EventsWithoutSubscriberAreSkipped()
        {
            // This connector has no handlers, so every raise must be skipped without throwing.
            SupremaUSBConnector connector = CreateConnector();

            Assert.True(connector.ConnectCOM());
            Assert.Empty(connector.GetNewRecords().Rows);
            Assert.True(connector.Disconnect());
        }
    }
}
