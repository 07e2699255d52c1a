using System;
using Microsoft.PointOfService;
using ZXing.OneD;

namespace CPCLBarcodeLib
{
    /// <summary>
    /// The printed size of a barcode, in dots.
    /// </summary>
    public interface IBarCodeItem
    {
        /// <summary>Width of the narrow bar (one module), the unit width of the CPCL BARCODE command.</summary>
        int getNarrowWidth();

        /// <summary>Width of the whole barcode; 0 when the symbology is not measured here.</summary>
        int getActualBarCodeWidth();

        /// <summary>Height of the bars; 0 when the symbology is not measured here.</summary>
        int getActualBarCodeHeight();
    }

    /// <summary>
    /// Measures barcodes for the layout of FenviRio.
    /// </summary>
    public static class BarCodeFactory
    {
        /// <summary>
        /// Measures data printed as type within moduleWidth dots (the width the caller asks for)
        /// with bars moduleHeight dots high. The widest narrow bar whose barcode still fits is
        /// taken, and one dot when none fits. A symbology that is not encoded here, or data that it
        /// cannot encode, is reported with size 0, so the caller keeps the size it asked for.
        /// regressionType, previousData, fillBarcodeData and barLengthAdjustment belong to the
        /// call's form; no layout here depends on them.
        /// </summary>
        public static IBarCodeItem createBarCode(BarCodeSymbology type, int moduleWidth, int moduleHeight, string data,
            int regressionType, string previousData, bool fillBarcodeData, bool barLengthAdjustment)
        {
            int modules = DotNet.Printing.Comutility.Barcode.BarcodeModules.Count(type, data);
            return new BarCodeDetails.BarCodeItem(modules, moduleWidth, moduleHeight);
        }
    }
}

namespace BarCodeDetails
{
    /// <summary>
    /// The size of a 1D barcode of a known number of modules: narrow bar = requested width /
    /// modules (at least 1 dot), width = narrow bar × modules.
    /// </summary>
    public class BarCodeItem : CPCLBarcodeLib.IBarCodeItem
    {
        private readonly int narrowWidth;
        private readonly int actualWidth;
        private readonly int actualHeight;

        public BarCodeItem(int modules, int requestedWidth, int requestedHeight)
        {
            if (modules > 0)
            {
                narrowWidth = Math.Max(1, requestedWidth / modules);
                actualWidth = narrowWidth * modules;
                actualHeight = requestedHeight;
            }
        }

        public int getNarrowWidth()
        {
            return narrowWidth;
        }

        public int getActualBarCodeWidth()
        {
            return actualWidth;
        }

        public int getActualBarCodeHeight()
        {
            return actualHeight;
        }
    }
}

namespace DotNet.Printing.Comutility.Barcode
{
    /// <summary>
    /// Counts the modules (narrow bar widths) of a 1D barcode by encoding it with ZXing.Net.
    /// </summary>
    public static class BarcodeModules
    {
        /// <summary>
        /// The number of modules of data encoded as symbology, without quiet zones; 0 for a
        /// symbology that ZXing.Net does not encode (2D codes, GS1 DataBar, UPC-D, OCR) and for data
        /// that the symbology cannot hold.
        /// </summary>
        public static int Count(BarCodeSymbology symbology, string data)
        {
            OneDimensionalCodeWriter writer = null;
            switch (symbology)
            {
                case BarCodeSymbology.Codabar: writer = new CodaBarWriter(); break;
                case BarCodeSymbology.Code39: writer = new Code39Writer(); break;
                case BarCodeSymbology.Code93: writer = new Code93Writer(); break;
                case BarCodeSymbology.Code128:
                case BarCodeSymbology.Code128Parsed:
                case BarCodeSymbology.Ean128: writer = new Code128Writer(); break;
                case BarCodeSymbology.Itf:
                case BarCodeSymbology.TF: writer = new ITFWriter(); break;
                case BarCodeSymbology.EanJan8:
                case BarCodeSymbology.Ean8S: writer = new EAN8Writer(); break;
                case BarCodeSymbology.EanJan13:
                case BarCodeSymbology.Ean13S: writer = new EAN13Writer(); break;
                case BarCodeSymbology.Upce:
                case BarCodeSymbology.Upces: writer = new UPCEWriter(); break;
                case BarCodeSymbology.Upca:
                case BarCodeSymbology.Upcas:
                    // UPC-A is EAN-13 with a leading 0.
                    writer = new EAN13Writer();
                    data = "0" + data;
                    break;
            }
            if (writer == null || string.IsNullOrEmpty(data))
            {
                return 0;
            }
            try
            {
                return writer.encode(data).Length;
            }
            catch (ArgumentException)
            {
                return 0;
            }
        }
    }
}
