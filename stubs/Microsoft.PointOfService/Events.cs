// Stand-in for the event arguments and event handler delegates of POS for .NET
// (Microsoft.PointOfService), written from the handlers in MelraLin and FendaVel and the
// events raised by PosPrinterSO.
using System;

namespace Microsoft.PointOfService
{
    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs e);
    public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);
    public delegate void OutputCompleteEventHandler(object sender, OutputCompleteEventArgs e);
    public delegate void DirectIOEventHandler(object sender, DirectIOEventArgs e);
    public delegate void DeviceChangedEventHandler(object sender, DeviceChangedEventArgs e);

    public class StatusUpdateEventArgs : EventArgs
    {
        public StatusUpdateEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; private set; }
    }

    /// <summary>
    /// The handler answers through ErrorResponse: Retry runs the failed output again, any other
    /// answer clears it.
    /// </summary>
    public class DeviceErrorEventArgs : EventArgs
    {
        public DeviceErrorEventArgs(ErrorCode errorCode, int errorCodeExtended, ErrorLocus errorLocus, ErrorResponse errorResponse)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
            ErrorLocus = errorLocus;
            ErrorResponse = errorResponse;
        }

        public ErrorCode ErrorCode { get; private set; }
        public int ErrorCodeExtended { get; private set; }
        public ErrorLocus ErrorLocus { get; private set; }
        public ErrorResponse ErrorResponse { get; set; }
    }

    public class OutputCompleteEventArgs : EventArgs
    {
        public OutputCompleteEventArgs(int outputId)
        {
            OutputId = outputId;
        }

        public int OutputId { get; private set; }
    }

    public class DirectIOEventArgs : EventArgs
    {
        public DirectIOEventArgs(int eventNumber, int data, object obj)
        {
            EventNumber = eventNumber;
            Data = data;
            Object = obj;
        }

        public int EventNumber { get; private set; }
        public int Data { get; private set; }
        public object Object { get; private set; }
    }

    public class DeviceChangedEventArgs : EventArgs
    {
    }
}
