/*
 * Adapts a USB fingerprint reader to the DeviceConnection contract of the access-control program,
 * using the Kernel7x capture objects. ConnectCOM creates those objects and marks the connection
 * open. StartEnroll then takes two captures through the Hamster object, packs them into one
 * 768-byte buffer and publishes it with the EnrollFingerUSB event. CancelOperation aborts a
 * capture, and Disconnect only clears the flag. Most other overrides throw inside their own try
 * block, so every call takes the catch path: it stores a LastError code, turns it into text with
 * GetStringFromLastError, raises ErrorConnectingDevice and returns a fixed value. The remaining
 * overrides return true, an empty string or an empty table without touching the reader.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using DeviceConnections;
using Kernel7x;

namespace SupremaUSBConnector
{
    /// <summary>
    /// One instance per configured reader. Failures are never thrown to the caller: the cause is
    /// left in the base-class fields _lastError and _lastErrorString and announced through the
    /// ErrorConnectingDevice event.
    /// </summary>
    public class SupremaUSBConnector : DeviceConnection
    {
        /// <summary>
        /// Number of bytes taken from each capture result, and the stride between scans inside
        /// _templateFinal. A capture that yields fewer bytes makes StartEnroll fail.
        /// </summary>
        private const int TEMPLATE_SIZE = 384;
        /// <summary>
        /// Captures per enrollment. Together with TEMPLATE_SIZE this fixes the enrolled buffer at 2
        /// × 384 = 768 bytes, the size EnrollFingerUSB listeners receive.
        /// </summary>
        private const int NUMBER_OF_SCANS = 2;

        /// <summary>
        /// Created in ConnectCOM together with _gHamster, and replaced by a new object on every
        /// ConnectCOM call.
        /// </summary>
        private Kernel7x.Alternativo _gKernel;
        /// <summary>
        /// Capture object used by StartEnroll and CancelOperation. It stays null until ConnectCOM
        /// succeeds, so calling either method before connecting raises a NullReferenceException,
        /// which their catch blocks turn into a false result.
        /// </summary>
        private Kernel7x.Hamster _gHamster;

        /// <summary>
        /// Enrollment result: scan 0 occupies bytes 0–383 and scan 1 occupies bytes 384–767.
        /// StartEnroll assigns a new array on every call, so an array already handed to an
        /// EnrollFingerUSB listener is not written to by a later enrollment.
        /// </summary>
        private byte[] _templateFinal;

        /// <summary>
        /// Passes every setting unchanged to DeviceConnection, then sets the device-type tags and
        /// buffers for this reader. No SDK object is created here, so ConnectCOM must run before
        /// any capture.
        /// </summary>
        public SupremaUSBConnector(string idDevice, string name, string location, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport,
           bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings,
                   int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs) :
            base(idDevice, name, location, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings
                  , deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            // Marks this connection in the base class as the SUPREMA_USB kind, reached by USB.
            _timeTrackDeviceType = TimeTrackDevicesType.SUPREMA_USB;
            _deviceType = DevicesType.Device_By_USB;
            // Sized as TEMPLATE_SIZE × NUMBER_OF_SCANS (384 × 2 = 768), so the field is not null
            // even before the first StartEnroll.
            _templateFinal = new byte[768];
            // Gives the base-class relation table an empty instance, so the field is not null.
            _kspIdDevRelations = new Hashtable();

        }

        /// <summary>
        /// No port is opened. Connecting means creating fresh Alternativo and Hamster objects, so a
        /// second call discards the earlier ones. On success it sets _connected and raises
        /// ConnectedDevice with the device id.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                _gKernel = new Kernel7x.Alternativo();
                _gHamster = new Kernel7x.Hamster();
                // Set before ConnectedDevice is raised, so handlers already see the connection as
                // open.
                _connected = true;
                ConnectedDevice(this, _idDevice);
                return true;
            }
            catch
            {
                // Reached when creating the Kernel7x objects or a ConnectedDevice handler throws.
                // The error goes out through ErrorConnectingDevice and false is returned.
                _lastError = LastError.ERROR_CONNECTING;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                _connected = true;
                return false;
            }
        }

        /// <summary>
        /// Only clears _connected and raises DisconnectedDevice. The Kernel7x objects are kept, so
        /// CancelOperation can still reach _gHamster after a disconnect.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                _connected = false;
                DisconnectedDevice(this, _idDevice);
                return true;
            }
            catch
            {
                // Only a throwing DisconnectedDevice handler leads here. The flag is still cleared
                // and false is returned.
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                _connected = false;
                return false;
            }
        }

        /// <summary>
        /// Stops a capture through _gHamster.AbortCapturing. The loop in StartEnroll is the only
        /// code in this class that starts captures.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                _gHamster.AbortCapturing();
                return true;
            }
            catch
            {
                // A null _gHamster (ConnectCOM not yet called) or an exception from the SDK ends
                // here, with ERROR_INITSDK recorded and false returned.
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }


        /// <summary>
        /// Runs NUMBER_OF_SCANS captures one after another and builds a single buffer from them.
        /// Returns true only when both captures are valid and the EnrollFingerUSB event has been
        /// raised.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                bool bValid;
                string strResult = string.Empty;

                // A fresh buffer for each enrollment, so bytes from an earlier enrollment never
                // remain in the result.
                _templateFinal = new byte[TEMPLATE_SIZE * NUMBER_OF_SCANS];

                for (int i = 0; i < NUMBER_OF_SCANS; i++)
                {
                    strResult = string.Empty;

                    // Fills strResult with the capture data and bValid with whether the capture
                    // succeeded. The string is converted to bytes below.
                    _gHamster.CaptureImage(out strResult, out bValid);
                    if (bValid)
                    {
                        // Encoding.Default turns the string into bytes with the platform's default
                        // encoding, and exactly 384 bytes go to offset i × 384: i = 0 fills bytes
                        // 0–383 and i = 1 fills bytes 384–767. Bytes past 384 are dropped. Fewer
                        // than 384 makes BlockCopy throw ArgumentException, which the catch
                        // reports as ERROR_ENROLLING.
                        Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(strResult), 0, _templateFinal, i * TEMPLATE_SIZE, TEMPLATE_SIZE);
                        // Raised once per accepted scan, after that scan's bytes are stored, with
                        // "-1" and -1 as its last two arguments.
                        FingerOnDevice(this, new FingerEventArgs(_idDevice, _name, "-1", -1));

                    }
                    else
                    {
                        // An invalid capture ends the enrollment at once. No EnrollFingerUSB or
                        // error event is raised, _lastError is left unchanged, and _templateFinal
                        // keeps whatever the earlier scan copied.
                        return false;
                    }

                }
               
                // Publishes the full 768-byte buffer. The listeners receive the field's own array.
                EnrollFingerUSB(this, new EnrollFingerUSBEventArgs(_idDevice, _name, DateTime.Now, _templateFinal));
                return true;
            }
            catch
            {
                // Covers exceptions from the capture call, from the byte copy when a result is too
                // short, and from event handlers.
                _lastError = LastError.ERROR_ENROLLING;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
           
        }

        /// <summary>
        /// Returns an empty string after reporting ERROR_CONNECTING. The body never reaches the
        /// reader.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                // Thrown unconditionally, so control always moves to the catch block. The methods
                // below repeat the same try/throw/catch shape and differ only in the error code
                // and the value they return.
                throw new System.Exception(); 
            }
            catch
            {
                _lastError = LastError.ERROR_CONNECTING;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Same path as ReadFingerPrint, but it returns a new DataTable with no columns instead of
        /// null.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_CONNECTING;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return new DataTable();
            }
        }

        /**
         * Inicializar SDK
         * */
        public override bool InitSDK()
        {
            // InitSDK always reports ERROR_INITSDK and returns false. ConnectCOM does not call it,
            // so a connection opens without it.
            try
            {
                throw new System.Exception(); 
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Cadastro / Inclusão de colaborador na memória do equipamento
         * */
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            // Records ERROR_INITSDK and raises ErrorConnectingDevice, then returns true. The error
            // shows only through _lastError and the event, not through the result.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Overload with a schedule group. Same outcome as the one above: the error is recorded,
        /// the event is raised and the result is true.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true at once without recording an error or raising an event, unlike the other
        /// two SetCompleteUserInfo overloads.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {
            return true;
        }


        /// <summary>
        /// Reports ERROR_INITSDK and returns false for any input.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Byte-array variant with the same outcome: ERROR_INITSDK and false.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// No face data reaches the reader. The call reports ERROR_INITSDK and returns false.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }


        /**
         * Alterar informações do colaborador na memória do equipamento
         * */
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            // Reports ERROR_INITSDK and returns false whatever access window or group is passed.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Unlike the parameterless GetAllUserInfo, which returns an empty table, this overload
        /// returns null after reporting the error, so callers must check for null.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

              
        /**
         * Retirar colaborador da memória do equipamento
         * */
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            // Nothing is removed from the reader. The call reports ERROR_INITSDK and returns
            // false.
            try
            {
                throw new System.Exception(); 
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
      

        /**
  * Alterar informações do colaborador na memória do equipamento
  * */
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            // Shorter SetUserInfo overload with the same error path and a false result.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            // Created before the try so the catch can return it. It has no columns or rows.
            DataTable table = new DataTable();

            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return table;
            }
        }

        public override DataTable GetAllUserInfo()
        {
            // Returns an empty table after reporting the error, in contrast to the null returned
            // by the three-flag overload.
            DataTable table = new DataTable();

            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return table;
            }
        }

        /// <summary>
        /// Returns -1 as the failure value for every dwInfo after reporting ERROR_INITSDK.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /// <summary>
        /// Returns an empty string after reporting ERROR_INITSDK.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /**
         * Inicializar validação de movimentações
         * */
        public override bool StartIdentifyMode()
        {
            // Identify mode is never entered. The call reports ERROR_INITSDK and returns false.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Bloquear / Desbloquear o equipamento
         * */
        public override bool EnableDevice(bool enable)
        {
            // Returns false for both enable and disable requests after reporting the error.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Reiniciar o equipamento
         * */
        public override bool Restart()
        {
            // This Restart overload returns false. The overload that takes a device id returns
            // true on the same error path.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Remove administradores
         * */
        public override bool ClearAdministrators()
        {
            // No administrators are removed. The call reports ERROR_INITSDK and returns false.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

   
        /**
        * Remove registros
        * */
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            // Both the whole-log and the byPeriod forms end with ERROR_INITSDK and false. The
            // dates are not checked.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Remove todos colaboradores e templates do equipamento
         * */
        public override bool ClearAllData()
        {
            // No data is erased. The call reports ERROR_INITSDK and returns false.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /**
         * Sincroniza data/hora
         * */
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            // The clock is not set, and the result is false for any timeZoneGMT.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns false for any key and leaves _kspIdDevRelations as it is.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The Ethernet connect path always reports ERROR_INITSDK and returns false. ConnectCOM is
        /// the method that opens this connector.
        /// </summary>
        public override bool ConnectEthernet()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports a live connection without checking _connected or the reader.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Returns true for any door and any state without touching a relay.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {

                return true;
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /*
        * Armazenar número de cartão
        */
        public override void SetCardNumber(int index, uint cardNumber)
        {
            // The method is void, so the only signs of the error are _lastError and the
            // ErrorConnectingDevice event.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            }
        }

        /// <summary>
        /// Reports ERROR_INITSDK and returns false. No data is refreshed.
        /// </summary>
        public override bool RefreshData()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports ERROR_INITSDK and returns false. The movement buffer is not touched.
        /// </summary>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start and stop of real-time reading both return true at once, without any capture or
        /// event.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }

        public override bool StopRealTimeReads()
        {
            return true;
        }
        
        /// <summary>
        /// The door is not opened. The call reports ERROR_INITSDK and returns false, whereas the
        /// four-argument overload further down returns true on the same path.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Beep, PlaySound, ClearLCD and WriteToLCD share this outcome: the error is reported and
        /// false is returned.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }



        public override bool PlaySound(int index)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override bool ClearLCD()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns -1 for every status code after reporting the error.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }

        /**
   * Importar registros do equipamento
   * */
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            // Created before the try so that an empty table, not null, is returned. GetNewRecords
            // passes this table on to its own caller.
            DataTable dtLogData = new DataTable();
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return dtLogData;
            }
        }

        /// <summary>
        /// Returns an empty string after reporting ERROR_INITSDK.
        /// </summary>
        public override string ProductCode()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            // Starts from the table that AccessUtils.GenerateFingerStrTable builds, so the
            // returned table keeps that layout, unlike the bare tables of GetUserInfo.
            DataTable table = AccessUtils.AccessUtils.GenerateFingerStrTable();
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return table;
            }
        }

        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2,
           DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                // Uses ERROR_NOT_SUPPORTED instead of ERROR_INITSDK, so GetStringFromLastError
                // yields a different message for this call.
                _lastError = LastError.ERROR_NOT_SUPPORTED;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// SetUserTZ, EnableUser, SetUserGroup, SetGroupTZ and SetTZInfo all report ERROR_INITSDK
        /// and then return true.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
		/// Chama a função de buscar as novas movimentações no buffer
		/// </summary>
		/// <returns></returns>
		public override DataTable GetNewRecords()
        {
            // After reporting the error, it calls GetGeneralLogData, which reports ERROR_INITSDK
            // again and returns an empty table. One call therefore raises ErrorConnectingDevice
            // twice.
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }


        /**
         * Reiniciar o equipamento
         * */
        public override bool Restart(string idDevice)
        {
            // Overload keyed by device id. idDevice is not compared with _idDevice, and the result
            // is true after the error is reported.
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;

            }
        }

        /// <summary>
        /// Same shape as Restart(string): the error is reported, true is returned and no door is
        /// opened.
        /// </summary>
        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// ReadCard returns false and ReadCardWithReturn returns an empty string. Both report
        /// ERROR_INITSDK.
        /// </summary>
        public override bool ReadCard()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override string ReadCardWithReturn()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// The 30 slot values (three for each weekday and three for each of the three holiday sets)
        /// are not stored. The call reports the error and returns true.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1,
                    int Tue2,
                    int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1,
                    int Sat2,
                    int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3,
                    int Hol3Time1,
                    int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// No authorization is stored. The call reports ERROR_INITSDK and returns true.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new System.Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Uses ERROR_CONNECTING rather than ERROR_INITSDK, like ReadFingerPrint, and returns
        /// false.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_CONNECTING;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reading a tag returns an empty string and writing one returns false, each after
        /// reporting ERROR_INITSDK.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Unlike StartEnroll, this variant takes no capture and returns null. The template bytes
        /// are produced only by StartEnroll through its EnrollFingerUSB event.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// ReadSystemInfo and ReadConfig both return an empty string after reporting ERROR_INITSDK.
        /// </summary>
        public override string ReadSystemInfo()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        public override string ReadConfig()
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// The network settings are not applied. The call reports the error and returns true.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// setInbioMultiCard and deleteInbioMultiCard both report the error and return true.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// No palm template is sent. The call reports ERROR_INITSDK and returns false.
        /// </summary>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        public override bool InbioData(int type, String tableName, String data, String filter, String options, out String strResult)
        {
            // Assigned before the try because an out parameter must be set on every exit,
            // including the catch path.
            strResult = "";
            try
            {
                throw new System.Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_INITSDK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// The Inbio and LED panel senders return true, and ScreenShot returns an empty string,
        /// without recording any error.
        /// </summary>
        public override bool SendInbioInformation()
        {

            return true;
        }

        public override bool SendTextLedPanel(int window, String text, String color, int font)
        {

            return true;
        }
        public override bool SendStaticTextLedPanel(int window, String text, String color, int font, int width, int height)
        {
            return true;
        }
        public override bool SendPictureLedPanel(int window, int width, int height, String picture)
        {
            return true;
        }
        public override string ScreenShot(string path)
        {
            return "";
        }

        /// <summary>
        /// The Suprema door, authentication, system and RS485 settings are accepted with true and
        /// no reader call. SupremaFindSlave returns an empty string.
        /// </summary>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort,
            int doorSwitchType, string supremaSecureIO, bool supremaDoorRelayFromSecureIO, bool supremaExitButtonFromSecureIO,
            int supremaSensorRelay, int supremaSensorSwitchType, bool supremaSensorFromSecureIO)
        {
            return true;
        }
        

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }
        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }

        /// <summary>
        /// Returns true without touching any counter or raising an event.
        /// </summary>
        public override bool ClearCountPeople()
        {
            return true;
        }

        public override string SupremaFindSlave()
        {
            return string.Empty;
        }

        public override bool SupremaSetRS485(int mode)
        {
            return true;
        }


    }
}
