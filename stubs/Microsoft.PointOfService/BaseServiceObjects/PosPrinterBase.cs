// Stand-in for PosPrinterBase of POS for .NET (Microsoft.PointOfService.BaseServiceObjects): the
// base class of a printer service object such as PosPrinterSO's FenviRio. It keeps the device
// state (open, claimed, enabled) and checks it, keeps the properties (PosPrinterBase.Properties.cs),
// hands the device configuration that PosExplorer found to the service object, collects print calls
// inside a transaction, a rotated print or a page, runs output on a worker in AsyncMode and delivers
// events to the host. The printing itself is the service object's, through the abstract *Impl
// methods. Written from the calls of MelraLin, PosPrinterSO and FendaVel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.PointOfService.BaseServiceObjects
{
    public abstract partial class PosPrinterBase : PosPrinter
    {
        // UnifiedPOS status that FlagWhenIdle asks for once all asynchronous output is done.
        private const int StatusIdle = 1001;

        // The instance that holds each device's claim (see ClaimKey).
        private static readonly Dictionary<string, PosPrinterBase> claims = new Dictionary<string, PosPrinterBase>();

        private readonly List<KeyValuePair<string, string>> statistics = new List<KeyValuePair<string, string>>();
        private readonly Queue<PendingEvent> events = new Queue<PendingEvent>();
        private readonly Queue<OutputRequest> outputs = new Queue<OutputRequest>();
        private DeviceInfo device;
        private Control eventControl;
        private bool opened;
        private bool claimed;
        private bool enabled;
        private bool freezeEvents;
        private bool deliveringEvents;
        private bool outputRunning;
        private bool outputError;
        private int outputId;
        private PrintOperationCollection transaction;
        private RotatePrintCollection rotation;
        private PageModePrintCollection pageMode;

        protected PosPrinterBase()
        {
            Properties = new PosPrinterProperties();
        }

        public override event StatusUpdateEventHandler StatusUpdateEvent;
        public override event DirectIOEventHandler DirectIOEvent;
        public override event DeviceErrorEventHandler ErrorEvent;
        public override event OutputCompleteEventHandler OutputCompleteEvent;

        protected PosPrinterProperties Properties { get; private set; }

        #region Printing, done by the service object

        protected abstract PrintResults PrintNormalImpl(PrinterStation station, PrintOperationState state, string data);
        protected abstract void PrintImmediateImpl(PrinterStation station, PrintOperationState state, string data);
        protected abstract PrintResults PrintTwoNormalImpl(PrinterStation stations, PrintOperationState state, string data1, string data2);
        protected abstract PrintResults PrintBarCodeImpl(PrinterStation station, PrintOperationState state, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition);
        protected abstract PrintResults PrintBitmapImpl(PrinterStation station, string fileName, int width, int alignment);
        protected abstract PrintResults CutPaperImpl(int percentage);
        protected abstract PrintResults MarkFeedImpl(PrinterMarkFeeds type);
        protected abstract PrintResults TransactionPrintImpl(PrintOperationCollection collection);
        protected abstract PrintResults RotatePrintImpl(RotatePrintCollection collection);
        protected abstract PrintResults PageModePrintImpl(PageModePrintCollection collection);

        #endregion

        #region Services for the service object

        /// <summary>
        /// Called by PosExplorer.CreateInstance: the device this instance serves and the control
        /// whose thread receives the events (null for none).
        /// </summary>
        internal void Attach(DeviceInfo deviceInfo, Control control)
        {
            device = deviceInfo;
            eventControl = control;
            Properties.DeviceName = deviceInfo.LogicalNames.Length > 0 ? deviceInfo.LogicalNames[0] : deviceInfo.ServiceObjectName;
            Properties.DeviceDescription = deviceInfo.Description;
            Properties.ServiceObjectDescription = deviceInfo.Description;
            Properties.ServiceObjectVersion = deviceInfo.ServiceObjectVersion;
        }

        /// <summary>
        /// The Value of the device's Property element of this exact Name in the configuration XML;
        /// null when there is none.
        /// </summary>
        protected string GetConfigurationProperty(string name)
        {
            string value;
            if (device != null && device.ConfigurationProperties.TryGetValue(name, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// The HardwarePath of the device in the configuration XML.
        /// </summary>
        protected string DevicePath
        {
            get { return device != null ? device.HardwarePath : string.Empty; }
        }

        protected void VerifyState(bool mustBeClaimed, bool mustBeEnabled)
        {
            if (!opened)
            {
                throw new PosControlException("The device is not open", ErrorCode.Closed);
            }
            if (mustBeClaimed && !claimed)
            {
                throw new PosControlException("The device is not claimed", ErrorCode.NotClaimed);
            }
            if (mustBeEnabled && !enabled)
            {
                throw new PosControlException("The device is not enabled", ErrorCode.Disabled);
            }
        }

        protected void SetStatisticValue(string name, string value)
        {
            statistics.RemoveAll(delegate(KeyValuePair<string, string> s) { return s.Key == name; });
            statistics.Add(new KeyValuePair<string, string>(name, value));
        }

        /// <summary>
        /// Delivers a StatusUpdateEventArgs, DeviceErrorEventArgs, OutputCompleteEventArgs or
        /// DirectIOEventArgs to the host's handlers, in order, on the thread of the control given to
        /// PosExplorer (else on a pool thread); held while FreezeEvents is true.
        /// </summary>
        protected void QueueEvent(EventArgs e)
        {
            Enqueue(new PendingEvent(e, null));
        }

        #endregion

        #region Open, claim, enable

        public override void Open()
        {
            if (opened)
            {
                throw new PosControlException("The device is already open", ErrorCode.Illegal);
            }
            opened = true;
        }

        public override void Close()
        {
            VerifyState(false, false);
            if (claimed)
            {
                Release();
            }
            ClearOutput();
            lock (events)
            {
                foreach (PendingEvent pending in events)
                {
                    if (pending.Delivered != null)
                    {
                        pending.Delivered.Set();
                    }
                }
                events.Clear();
            }
            opened = false;
        }

        /// <summary>
        /// Waits up to timeout milliseconds (-1: without end) while another instance holds the
        /// device.
        /// </summary>
        public override void Claim(int timeout)
        {
            VerifyState(false, false);
            if (claimed)
            {
                return;
            }
            string key = ClaimKey;
            DateTime deadline = DateTime.Now.AddMilliseconds(Math.Max(timeout, 0));
            lock (claims)
            {
                PosPrinterBase holder;
                while (claims.TryGetValue(key, out holder) && holder != this)
                {
                    int wait = timeout < 0 ? Timeout.Infinite : (int)Math.Max((deadline - DateTime.Now).TotalMilliseconds, 0);
                    if (wait == 0 || !Monitor.Wait(claims, wait))
                    {
                        throw new PosControlException("The device is claimed by another instance", ErrorCode.Timeout);
                    }
                }
                claims[key] = this;
            }
            claimed = true;
        }

        public override void Release()
        {
            VerifyState(true, false);
            if (enabled)
            {
                DeviceEnabled = false;
            }
            lock (claims)
            {
                claims.Remove(ClaimKey);
                Monitor.PulseAll(claims);
            }
            claimed = false;
        }

        /// <summary>
        /// The device's Device element in the configuration XML: service object, hardware path and
        /// logical names.
        /// </summary>
        private string ClaimKey
        {
            get { return device != null ? device.ServiceObjectName + "|" + device.HardwarePath + "|" + string.Join("|", device.LogicalNames) : GetType().FullName; }
        }

        public override bool Claimed
        {
            get { return claimed; }
        }

        public override bool DeviceEnabled
        {
            get { return enabled; }
            set
            {
                VerifyState(true, false);
                enabled = value;
            }
        }

        public override bool FreezeEvents
        {
            get { return freezeEvents; }
            set
            {
                freezeEvents = value;
                DeliverEvents();
            }
        }

        public override ControlState State
        {
            get
            {
                if (!opened)
                {
                    return ControlState.Closed;
                }
                if (outputError)
                {
                    return ControlState.Error;
                }
                return outputRunning ? ControlState.Busy : ControlState.Idle;
            }
        }

        public override DeviceCompatibilities Compatibility
        {
            get { return DeviceCompatibilities.CompatibilityLevel1; }
        }

        #endregion

        #region Printing

        public override void PrintNormal(PrinterStation station, string data)
        {
            VerifyStation(station);
            PrintOperationState state = CurrentState();
            if (!Collect(new PrintNormalOperation(station, data, state)))
            {
                Output(delegate { return PrintNormalImpl(station, state, data); });
            }
        }

        /// <summary>
        /// Printed at once, outside any transaction, rotation, page or asynchronous output.
        /// </summary>
        public override void PrintImmediate(PrinterStation station, string data)
        {
            VerifyStation(station);
            PrintImmediateImpl(station, CurrentState(), data);
        }

        /// <summary>
        /// There is no operation for it to be collected as, so it is refused inside a
        /// transaction, a rotated print or a page.
        /// </summary>
        public override void PrintTwoNormal(PrinterStation stations, string data1, string data2)
        {
            VerifyStation(stations);
            // Two stations print together only where the device says it can.
            Require(stations == PrinterStation.TwoReceiptJournal ? CapConcurrentJrnRec
                : stations == PrinterStation.TwoSlipJournal ? CapConcurrentJrnSlp
                : stations != PrinterStation.TwoSlipReceipt || CapConcurrentRecSlp, "printing on " + stations + " together");
            if (transaction != null || rotation != null || pageMode != null)
            {
                throw new PosControlException("PrintTwoNormal is not available in this print mode", ErrorCode.Illegal);
            }
            PrintOperationState state = CurrentState();
            Output(delegate { return PrintTwoNormalImpl(stations, state, data1, data2); });
        }

        public override void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition)
        {
            VerifyStation(station);
            Require(station == PrinterStation.Receipt ? CapRecBarCode : station == PrinterStation.Slip && CapSlpBarCode, "bar codes");
            PrintOperationState state = CurrentState();
            if (!Collect(new PrintBarCodeOperation(station, data, symbology, height, width, alignment, textPosition, state)))
            {
                Output(delegate { return PrintBarCodeImpl(station, state, data, symbology, height, width, alignment, textPosition); });
            }
        }

        public override void PrintBitmap(PrinterStation station, string fileName, int width, int alignment)
        {
            VerifyStation(station);
            Require(station == PrinterStation.Receipt ? CapRecBitmap : station == PrinterStation.Slip && CapSlpBitmap, "bitmaps");
            if (!Collect(new PrintBitmapOperation(station, fileName, width, alignment, CurrentState())))
            {
                Output(delegate { return PrintBitmapImpl(station, fileName, width, alignment); });
            }
        }

        public override void CutPaper(int percentage)
        {
            VerifyState(true, true);
            Require(CapRecPaperCut, "paper cutting");
            if (!Collect(new CutPaperOperation(percentage, CurrentState())))
            {
                Output(delegate { return CutPaperImpl(percentage); });
            }
        }

        public override void MarkFeed(PrinterMarkFeeds type)
        {
            VerifyState(true, true);
            Require((CapRecMarkFeed & type) != 0, "this mark feed");
            if (!Collect(new MarkFeedOperation(type, CurrentState())))
            {
                Output(delegate { return MarkFeedImpl(type); });
            }
        }

        /// <summary>
        /// Transaction starts collecting the print calls; Normal hands them to TransactionPrintImpl
        /// (and does nothing outside a transaction).
        /// </summary>
        public override void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            VerifyStation(station);
            Require(CapTransaction, "transactions");
            if (control == PrinterTransactionControl.Transaction)
            {
                if (transaction != null)
                {
                    throw new PosControlException("A transaction is already open", ErrorCode.Illegal);
                }
                transaction = new PrintOperationCollection();
            }
            else if (transaction != null)
            {
                PrintOperationCollection collection = transaction;
                transaction = null;
                Output(delegate { return TransactionPrintImpl(collection); });
            }
        }

        /// <summary>
        /// A rotation other than Normal starts collecting the print calls; Normal hands them to
        /// RotatePrintImpl, or to the open transaction as a RotatePrintOperation.
        /// </summary>
        public override void RotatePrint(PrinterStation station, PrintRotation rotation)
        {
            VerifyStation(station);
            if (this.rotation != null)
            {
                RotatePrintCollection collection = this.rotation;
                this.rotation = null;
                if (!Collect(new RotatePrintOperation(collection, CurrentState())))
                {
                    Output(delegate { return RotatePrintImpl(collection); });
                }
            }
            if (rotation == PrintRotation.Normal)
            {
                return;
            }
            if (pageMode != null)
            {
                throw new PosControlException("RotatePrint is not available in page mode", ErrorCode.Illegal);
            }
            bool receipt = station == PrinterStation.Receipt;
            bool slip = station == PrinterStation.Slip;
            switch (rotation)
            {
                case PrintRotation.Left90:
                    Require(receipt ? CapRecLeft90 : slip && CapSlpLeft90, "Left90 rotation");
                    break;
                case PrintRotation.Right90:
                    Require(receipt ? CapRecRight90 : slip && CapSlpRight90, "Right90 rotation");
                    break;
                case PrintRotation.Rotate180:
                    Require(receipt ? CapRecRotate180 : slip && CapSlpRotate180, "Rotate180 rotation");
                    break;
                default:
                    Require(false, "rotation " + rotation);
                    break;
            }
            this.rotation = new RotatePrintCollection(rotation);
        }

        /// <summary>
        /// PageMode starts collecting the print calls (in page mode it keeps the page going);
        /// PrintSave hands a copy to PageModePrintImpl (or to the open transaction) and keeps
        /// collecting, Normal hands them and leaves page mode, Cancel drops them. Outside page mode
        /// the last three do nothing.
        /// </summary>
        public override void PageModePrint(PageModePrintControl control)
        {
            VerifyState(true, true);
            if (control == PageModePrintControl.PageMode)
            {
                Require(PageModeStation == PrinterStation.Slip ? CapSlpPageMode : CapRecPageMode, "page mode");
                if (rotation != null)
                {
                    throw new PosControlException("Page mode cannot start in a rotated print", ErrorCode.Illegal);
                }
                if (pageMode == null)
                {
                    pageMode = new PageModePrintCollection();
                }
                return;
            }
            if (pageMode == null)
            {
                return;
            }
            if (control == PageModePrintControl.Cancel)
            {
                pageMode = null;
                return;
            }
            PageModePrintCollection collection = pageMode;
            if (control == PageModePrintControl.PrintSave)
            {
                collection = new PageModePrintCollection();
                pageMode.CopyTo(collection);
            }
            else
            {
                pageMode = null;
            }
            if (transaction != null)
            {
                transaction.Add(new PageModePrintOperation(collection, CurrentState()));
            }
            else
            {
                Output(delegate { return PageModePrintImpl(collection); });
            }
        }

        /// <summary>
        /// Drops what page mode collected for the current print area.
        /// </summary>
        public override void ClearPrintArea()
        {
            VerifyState(true, true);
            if (pageMode == null)
            {
                throw new PosControlException("The printer is not in page mode", ErrorCode.Illegal);
            }
            pageMode.RemoveAll(delegate(PrintOperation op) { return op.State.PageModePrintArea == PageModePrintArea; });
        }

        public override void SetLogo(PrinterLogoLocation location, string data)
        {
            VerifyState(true, true);
            if (location == PrinterLogoLocation.Top)
            {
                Properties.TopLogo = data;
            }
            else
            {
                Properties.BottomLogo = data;
            }
        }

        public override void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment)
        {
            VerifyStation(station);
            Require(station == PrinterStation.Receipt ? CapRecBitmap : station == PrinterStation.Slip && CapSlpBitmap, "bitmaps");
        }

        public override void ValidateData(PrinterStation station, string data)
        {
            VerifyStation(station);
        }

        public override void DrawRuledLine(PrinterStation station, string positionList, LineDirection lineDirection, int lineWidth, LineStyle lineStyle, int lineColor)
        {
            VerifyStation(station);
            Require(((station == PrinterStation.Slip ? CapSlpRuledLine : CapRecRuledLine) & lineDirection) != 0, "ruled lines");
        }

        public override void BeginInsertion(int timeout)
        {
            VerifySlip();
        }

        public override void EndInsertion()
        {
            VerifySlip();
        }

        public override void BeginRemoval(int timeout)
        {
            VerifySlip();
        }

        public override void EndRemoval()
        {
            VerifySlip();
        }

        public override void ChangePrintSide(PrinterSide side)
        {
            VerifyState(true, true);
            Require(CapSlpBothSidesPrint, "printing on both sides");
        }

        /// <summary>
        /// The collection of the innermost open mode, or null outside any.
        /// </summary>
        private bool Collect(PrintOperation operation)
        {
            PrintOperationCollection collection = (PrintOperationCollection)pageMode ?? (PrintOperationCollection)rotation ?? transaction;
            if (collection == null)
            {
                return false;
            }
            collection.Add(operation);
            return true;
        }

        private PrintOperationState CurrentState()
        {
            RotationType recRotation = rotation != null ? (RotationType)rotation.Rotation : RotationType.Normal;
            return new PrintOperationState(recRotation, PageModePrintDirection, PageModePrintArea, PageModeHorizontalPosition, PageModeVerticalPosition);
        }

        private void VerifyStation(PrinterStation station)
        {
            VerifyState(true, true);
            int stations = (int)station & 7;
            if (stations == 0 || ((stations & 1) != 0 && !CapJrnPresent) || ((stations & 2) != 0 && !CapRecPresent) || ((stations & 4) != 0 && !CapSlpPresent))
            {
                throw new PosControlException("The printer has no station " + station, ErrorCode.Illegal);
            }
        }

        /// <summary>
        /// Inserting and removing slips is the service object's; the base only refuses them for a
        /// printer without a slip station.
        /// </summary>
        private void VerifySlip()
        {
            VerifyState(true, true);
            Require(CapSlpPresent, "a slip station");
        }

        private static void Require(bool capability, string what)
        {
            if (!capability)
            {
                throw new PosControlException("The printer does not support " + what, ErrorCode.Illegal);
            }
        }

        #endregion

        #region Asynchronous output

        public override int OutputId
        {
            get { return outputId; }
        }

        public override bool FlagWhenIdle
        {
            get { return Properties.FlagWhenIdle; }
            set
            {
                Properties.FlagWhenIdle = value;
                SignalIdle();
            }
        }

        /// <summary>
        /// Drops the asynchronous output that has not started and what an open transaction,
        /// rotated print or page has collected, ending them.
        /// </summary>
        public override void ClearOutput()
        {
            VerifyState(false, false);
            lock (outputs)
            {
                outputs.Clear();
            }
            transaction = null;
            rotation = null;
            pageMode = null;
        }

        /// <summary>
        /// In AsyncMode the job is queued for the output worker and gets the next OutputId;
        /// otherwise it runs now and its error reaches the caller.
        /// </summary>
        private void Output(Func<PrintResults> job)
        {
            if (!AsyncMode)
            {
                job();
                return;
            }
            lock (outputs)
            {
                outputId++;
                outputs.Enqueue(new OutputRequest(outputId, job));
                if (!outputRunning)
                {
                    outputRunning = true;
                    ThreadPool.QueueUserWorkItem(RunOutputs);
                }
            }
        }

        /// <summary>
        /// Runs the queued jobs in order. A job done gives OutputCompleteEvent; a job that fails
        /// gives ErrorEvent, and the handler's ErrorResponse decides: Retry runs it again, anything
        /// else drops it with the rest of the queue.
        /// </summary>
        private void RunOutputs(object unused)
        {
            while (true)
            {
                OutputRequest request;
                lock (outputs)
                {
                    if (outputs.Count == 0)
                    {
                        outputRunning = false;
                        break;
                    }
                    request = outputs.Peek();
                }
                try
                {
                    request.Job();
                    lock (outputs)
                    {
                        if (outputs.Count > 0 && outputs.Peek() == request)
                        {
                            outputs.Dequeue();
                        }
                    }
                    QueueEvent(new OutputCompleteEventArgs(request.Id));
                }
                catch (Exception ex)
                {
                    PosControlException failure = ex as PosControlException;
                    DeviceErrorEventArgs error = new DeviceErrorEventArgs(failure != null ? failure.ErrorCode : ErrorCode.Failure,
                        failure != null ? failure.ErrorCodeExtended : 0, ErrorLocus.Output, ErrorResponse.Clear);
                    outputError = true;
                    PendingEvent pending = new PendingEvent(error, new ManualResetEvent(false));
                    Enqueue(pending);
                    pending.Delivered.WaitOne();
                    outputError = false;
                    if (error.ErrorResponse != ErrorResponse.Retry)
                    {
                        lock (outputs)
                        {
                            outputs.Clear();
                        }
                    }
                }
            }
            SignalIdle();
        }

        private void SignalIdle()
        {
            if (Properties.FlagWhenIdle && !outputRunning)
            {
                Properties.FlagWhenIdle = false;
                QueueEvent(new StatusUpdateEventArgs(StatusIdle));
            }
        }

        private class OutputRequest
        {
            public OutputRequest(int id, Func<PrintResults> job)
            {
                Id = id;
                Job = job;
            }

            public int Id { get; private set; }
            public Func<PrintResults> Job { get; private set; }
        }

        #endregion

        #region Events

        private void Enqueue(PendingEvent pending)
        {
            lock (events)
            {
                events.Enqueue(pending);
            }
            DeliverEvents();
        }

        /// <summary>
        /// Starts one delivery run unless one is under way or events are frozen.
        /// </summary>
        private void DeliverEvents()
        {
            lock (events)
            {
                if (deliveringEvents || freezeEvents || events.Count == 0)
                {
                    return;
                }
                deliveringEvents = true;
            }
            if (eventControl != null && eventControl.IsHandleCreated)
            {
                eventControl.BeginInvoke(new WaitCallback(RaiseEvents), new object[] { null });
            }
            else
            {
                ThreadPool.QueueUserWorkItem(RaiseEvents);
            }
        }

        private void RaiseEvents(object unused)
        {
            while (true)
            {
                PendingEvent pending;
                lock (events)
                {
                    if (freezeEvents || events.Count == 0)
                    {
                        deliveringEvents = false;
                        return;
                    }
                    pending = events.Dequeue();
                }
                try
                {
                    Raise(pending.Args);
                }
                catch (Exception)
                {
                    // A handler's failure is the host's; the events after it are still delivered.
                }
                finally
                {
                    if (pending.Delivered != null)
                    {
                        pending.Delivered.Set();
                    }
                }
            }
        }

        private void Raise(EventArgs e)
        {
            if (e is StatusUpdateEventArgs && StatusUpdateEvent != null)
            {
                StatusUpdateEvent(this, (StatusUpdateEventArgs)e);
            }
            else if (e is DeviceErrorEventArgs && ErrorEvent != null)
            {
                ErrorEvent(this, (DeviceErrorEventArgs)e);
            }
            else if (e is OutputCompleteEventArgs && OutputCompleteEvent != null)
            {
                OutputCompleteEvent(this, (OutputCompleteEventArgs)e);
            }
            else if (e is DirectIOEventArgs && DirectIOEvent != null)
            {
                DirectIOEvent(this, (DirectIOEventArgs)e);
            }
        }

        private class PendingEvent
        {
            public PendingEvent(EventArgs args, ManualResetEvent delivered)
            {
                Args = args;
                Delivered = delivered;
            }

            public EventArgs Args { get; private set; }
            public ManualResetEvent Delivered { get; private set; }
        }

        #endregion

        #region Not printing

        /// <summary>
        /// The base has no checks of its own; a service object that reports health overrides it.
        /// </summary>
        public override string CheckHealth(HealthCheckLevel level)
        {
            VerifyState(true, true);
            throw new PosControlException("The service object does not check health", ErrorCode.Illegal);
        }

        /// <summary>
        /// The base knows no commands; a service object that has some overrides it.
        /// </summary>
        public override DirectIOData DirectIO(int command, int data, object obj)
        {
            VerifyState(false, false);
            throw new PosControlException("The service object has no DirectIO command " + command, ErrorCode.Illegal);
        }

        /// <summary>
        /// The statistics set by SetStatisticValue, as UnifiedPOS statistics XML.
        /// </summary>
        public override string RetrieveStatistics()
        {
            VerifyState(true, true);
            Require(CapStatisticsReporting, "statistics");
            StringWriter text = new StringWriter();
            using (XmlWriter xml = XmlWriter.Create(text))
            {
                xml.WriteStartElement("UPOSStat");
                xml.WriteAttributeString("version", "1.14.0");
                foreach (KeyValuePair<string, string> statistic in statistics)
                {
                    xml.WriteStartElement("Parameter");
                    xml.WriteElementString("Name", statistic.Key);
                    xml.WriteElementString("Value", statistic.Value);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// The statistics kept here are the ones the service object sets (who made the device and
        /// how it is attached), which are never reset; so resetting and updating only check that
        /// the device allows them.
        /// </summary>
        public override void ResetStatistics()
        {
            VerifyState(true, true);
            Require(CapStatisticsReporting && CapUpdateStatistics, "updating statistics");
        }

        public override void UpdateStatistics(Statistic[] statistics)
        {
            ResetStatistics();
        }

        public override void UpdateStatistics(StatisticCategories statistics, object value)
        {
            ResetStatistics();
        }

        /// <summary>
        /// Firmware is the service object's; a service object that handles it overrides these.
        /// </summary>
        public override void UpdateFirmware(string firmwareFileName)
        {
            VerifyState(true, true);
            throw new PosControlException("The service object does not update firmware", ErrorCode.Illegal);
        }

        public override CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName)
        {
            VerifyState(true, true);
            throw new PosControlException("The service object does not compare firmware", ErrorCode.Illegal);
        }

        #endregion
    }
}
