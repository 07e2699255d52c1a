// Stand-in for the print operations of POS for .NET (Microsoft.PointOfService.BaseServiceObjects):
// what PosPrinterBase collects while a transaction, a rotated print or a page is open and hands to
// the service object's TransactionPrintImpl, RotatePrintImpl and PageModePrintImpl. Written from
// how PosPrinterSO reads them; it tells them apart by the class name that ToString gives, so no
// class here overrides ToString.
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.PointOfService.BaseServiceObjects
{
    /// <summary>
    /// Records print calls as objects whose properties only their own class can set: each operation
    /// type keeps the arguments of its call, and the base class keeps a snapshot of the receipt
    /// rotation and the page-mode settings taken when the operation was built. PrintNormalOperation
    /// takes its Rotation from that snapshot instead of storing one. PrintOperationCollection keeps
    /// operations in the order they were added. Only code in the same assembly can add to it,
    /// filter it with RemoveAll, or append all of its items to another collection with CopyTo;
    /// other code can only count and index it. A page or a rotated print is stored as a single
    /// operation that holds its own collection, and RotatePrintCollection fixes its rotation when
    /// it is created.
    /// </summary>
    public class PrintResults
    {
    }

    /// <summary>
    /// The printer settings in force when a print call was made.
    /// </summary>
    public class PrintOperationState
    {
        public PrintOperationState(RotationType recRotationMode, PageModePrintDirection pageModePrintDirection, Rectangle pageModePrintArea, int pageModeHorizontalPosition, int pageModeVerticalPosition)
        {
            RecRotationMode = recRotationMode;
            PageModePrintDirection = pageModePrintDirection;
            PageModePrintArea = pageModePrintArea;
            PageModeHorizontalPosition = pageModeHorizontalPosition;
            PageModeVerticalPosition = pageModeVerticalPosition;
        }

        public RotationType RecRotationMode { get; private set; }
        public PageModePrintDirection PageModePrintDirection { get; private set; }
        public Rectangle PageModePrintArea { get; private set; }
        public int PageModeHorizontalPosition { get; private set; }
        public int PageModeVerticalPosition { get; private set; }
    }

    public abstract class PrintOperation
    {
        protected PrintOperation(PrintOperationState state)
        {
            State = state;
        }

        public PrintOperationState State { get; private set; }
    }

    public class PrintNormalOperation : PrintOperation
    {
        public PrintNormalOperation(PrinterStation station, string data, PrintOperationState state)
            : base(state)
        {
            Station = station;
            Data = data;
        }

        public PrinterStation Station { get; private set; }
        public string Data { get; private set; }

        public RotationType Rotation
        {
            get { return State.RecRotationMode; }
        }
    }

    public class PrintBarCodeOperation : PrintOperation
    {
        public PrintBarCodeOperation(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition, PrintOperationState state)
            : base(state)
        {
            Station = station;
            Data = data;
            Symbology = symbology;
            Height = height;
            Width = width;
            Alignment = alignment;
            TextPosition = textPosition;
        }

        public PrinterStation Station { get; private set; }
        public string Data { get; private set; }
        public BarCodeSymbology Symbology { get; private set; }
        public int Height { get; private set; }
        public int Width { get; private set; }
        public int Alignment { get; private set; }
        public BarCodeTextPosition TextPosition { get; private set; }
    }

    public class PrintBitmapOperation : PrintOperation
    {
        public PrintBitmapOperation(PrinterStation station, string fileName, int width, int alignment, PrintOperationState state)
            : base(state)
        {
            Station = station;
            FileName = fileName;
            Width = width;
            Alignment = alignment;
        }

        public PrinterStation Station { get; private set; }
        public string FileName { get; private set; }
        public int Width { get; private set; }
        public int Alignment { get; private set; }
    }

    public class MarkFeedOperation : PrintOperation
    {
        public MarkFeedOperation(PrinterMarkFeeds type, PrintOperationState state)
            : base(state)
        {
            Type = type;
        }

        public PrinterMarkFeeds Type { get; private set; }
    }

    public class CutPaperOperation : PrintOperation
    {
        public CutPaperOperation(int percentage, PrintOperationState state)
            : base(state)
        {
            Percentage = percentage;
        }

        public int Percentage { get; private set; }
    }

    /// <summary>
    /// A page printed inside a transaction.
    /// </summary>
    public class PageModePrintOperation : PrintOperation
    {
        public PageModePrintOperation(PageModePrintCollection collection, PrintOperationState state)
            : base(state)
        {
            Collection = collection;
        }

        public PageModePrintCollection Collection { get; private set; }
    }

    /// <summary>
    /// A rotated print inside a transaction.
    /// </summary>
    public class RotatePrintOperation : PrintOperation
    {
        public RotatePrintOperation(RotatePrintCollection collection, PrintOperationState state)
            : base(state)
        {
            Collection = collection;
        }

        public RotatePrintCollection Collection { get; private set; }
    }

    /// <summary>
    /// The print calls collected in call order.
    /// </summary>
    public class PrintOperationCollection
    {
        private readonly List<PrintOperation> operations = new List<PrintOperation>();

        public int Count
        {
            get { return operations.Count; }
        }

        public PrintOperation this[int index]
        {
            get { return operations[index]; }
        }

        internal void Add(PrintOperation operation)
        {
            operations.Add(operation);
        }

        internal void RemoveAll(System.Predicate<PrintOperation> match)
        {
            operations.RemoveAll(match);
        }

        internal void CopyTo(PrintOperationCollection target)
        {
            target.operations.AddRange(operations);
        }
    }

    public class PageModePrintCollection : PrintOperationCollection
    {
    }

    public class RotatePrintCollection : PrintOperationCollection
    {
        public RotatePrintCollection(PrintRotation rotation)
        {
            Rotation = rotation;
        }

        public PrintRotation Rotation { get; private set; }
    }
}
