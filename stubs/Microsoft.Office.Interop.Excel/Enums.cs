// Stand-in for Excel's COM automation (Microsoft.Office.Interop.Excel): the Xl enums the batch code passes,
// with Excel's own values. Only the members the callers use (and xlNoChange, which the in-tree NoPIA fragment names).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlDVType { xlValidateList = 3 }

    public enum XlDVAlertStyle { xlValidAlertStop = 1, xlValidAlertWarning = 2, xlValidAlertInformation = 3 }

    public enum XlFormatConditionOperator { xlBetween = 1 }

    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152, xlHAlignGeneral = 1 }

    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }

    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public enum XlSaveConflictResolution { xlUserResolution = 1, xlLocalSessionChanges = 2, xlOtherSessionChanges = 3 }
}
