/*
 * Enums for device kind and error cause; each kind enum has one member, which is also its default.
 */
namespace DeviceConnections
{
    public enum TimeTrackDevicesType
    {
        SUPREMA_USB
    }

    public enum DevicesType
    {
        Device_By_USB
    }

    public enum LastError
    {
        ERROR_CONNECTING,
        ERROR_INITSDK,
        ERROR_ENROLLING,
        ERROR_NOT_SUPPORTED
    }
}
