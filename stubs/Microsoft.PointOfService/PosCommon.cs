// Stand-in for PosCommon and PosDevice of POS for .NET (Microsoft.PointOfService): the control
// surface that every device class shares, as MelraLin and FendaVel call it and
// PosPrinterSO overrides it. Every member is abstract; BaseServiceObjects.PosPrinterBase
// implements them and a service object may override them again.
using System;

namespace Microsoft.PointOfService
{
    public abstract class PosCommon
    {
        public abstract event StatusUpdateEventHandler StatusUpdateEvent;
        public abstract event DirectIOEventHandler DirectIOEvent;

        public abstract void Open();
        public abstract void Close();
        public abstract void Claim(int timeout);
        public abstract void Release();
        public abstract string CheckHealth(HealthCheckLevel level);
        public abstract DirectIOData DirectIO(int command, int data, object obj);
        public abstract string RetrieveStatistics();
        public abstract void ResetStatistics();
        public abstract void UpdateStatistics(Statistic[] statistics);
        public abstract void UpdateStatistics(StatisticCategories statistics, object value);
        public abstract void UpdateFirmware(string firmwareFileName);
        public abstract CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName);

        public abstract bool DeviceEnabled { get; set; }
        public abstract bool FreezeEvents { get; set; }
        public abstract PowerNotification PowerNotify { get; set; }
        public abstract bool Claimed { get; }
        public abstract ControlState State { get; }
        public abstract string CheckHealthText { get; }
        public abstract string DeviceDescription { get; }
        public abstract string DeviceName { get; }
        public abstract PowerState PowerState { get; }
        public abstract string ServiceObjectDescription { get; }
        public abstract Version ServiceObjectVersion { get; }
        public abstract bool CapCompareFirmwareVersion { get; }
        public abstract PowerReporting CapPowerReporting { get; }
        public abstract bool CapStatisticsReporting { get; }
        public abstract bool CapUpdateFirmware { get; }
        public abstract bool CapUpdateStatistics { get; }
    }

    public abstract class PosDevice : PosCommon
    {
        public abstract DeviceCompatibilities Compatibility { get; }
    }
}
