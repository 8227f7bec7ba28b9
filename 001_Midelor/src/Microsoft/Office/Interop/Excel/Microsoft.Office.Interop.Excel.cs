namespace Microsoft.Office.Interop.Excel {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The GUID is the interface identifier used when the runtime queries the COM object and when
    /// it decides type equivalence, so it must not be changed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook {
        
        /// <summary>
        /// Each argument is marshalled as a VARIANT and may be omitted. LCIDConversion(3) makes the
        /// runtime insert the current culture's locale id as a fourth unmanaged argument, after
        /// RouteWorkbook.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(277)))]
        [System.Runtime.InteropServices.LCIDConversionAttribute(((int)(3)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object SaveChanges, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object RouteWorkbook);
        
        /// <summary>
        /// Returns the workbook's defined-name collection as a COM interface pointer wrapped in the
        /// Names type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(442)))]
        Microsoft.Office.Interop.Excel.Names Names {
            // Accessor attributes repeat the property's dispatch id because the runtime reads them
            // from the get method itself.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(442)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Entry point from a workbook to its sheets; the returned collection is indexed to reach
        /// individual worksheets.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(485)))]
        Microsoft.Office.Interop.Excel.Sheets Sheets {
            // Returned as an interface pointer, not a VARIANT, so the caller receives a typed
            // Sheets wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(485)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Twelve parameters in Excel's order; LCIDConversion(12) appends the locale id after the
        /// last one. All parameters except AccessMode are VARIANTs; AccessMode is a plain enum
        /// whose default, xlNoChange, applies when the caller omits it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1925)))]
        [System.Runtime.InteropServices.LCIDConversionAttribute(((int)(12)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Filename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object FileFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Password, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object WriteResPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object ReadOnlyRecommended, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object CreateBackup, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange)] Microsoft.Office.Interop.Excel.XlSaveAsAccessMode AccessMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object ConflictResolution, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object AddToMru, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object TextCodepage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object TextVisualLayout, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Local);
    }

    /// <summary>
    /// Separate GUID from the workbook interface, so a worksheet is reached through its own
    /// type-equivalent definition.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet {
        
        /// <summary>
        /// Read-write sheet name, marshalled as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(110)))]
        string Name {
            // The getter returns the name as a BSTR, which the runtime converts to a managed
            // string.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(110)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the new name as a BSTR input, so renaming a sheet is a single
            // property assignment.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(110)))]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed as the XlSheetVisibility enum, so visibility is passed as an integer value rather
        /// than as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(558)))]
        Microsoft.Office.Interop.Excel.XlSheetVisibility Visible {
            // LCIDConversion(0) puts the locale id before any other argument of the unmanaged
            // getter.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(558)))]
            [System.Runtime.InteropServices.LCIDConversionAttribute(((int)(0)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter also takes the locale id first, followed by the new visibility value.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(558)))]
            [System.Runtime.InteropServices.LCIDConversionAttribute(((int)(0)))]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns a Range that covers every cell of the sheet; indexing it by row and column
        /// reaches a single cell.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(238)))]
        Microsoft.Office.Interop.Excel.Range Cells {
            // Interface marshalling yields a typed Range wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(238)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a Range covering all columns of the sheet, for operations applied per column.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(241)))]
        Microsoft.Office.Interop.Excel.Range Columns {
            // The getter uses the same dispatch id as the property.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(241)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Declared as the C# indexer, while IndexerName makes its metadata name Range, so the
        /// accessor is get_Range. Cell1 alone selects one address or range; passing Cell2 as well
        /// selects the block between the two corners.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(197)))]
        [System.Runtime.CompilerServices.IndexerNameAttribute("Range")]
        Microsoft.Office.Interop.Excel.Range this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Cell1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Cell2] {
            // Both arguments travel as VARIANTs, so a Cell1 or Cell2 argument may be an address
            // string or another Range.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(197)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the rectangle Excel considers used on the sheet, which may begin below or to the
        /// right of A1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(412)))]
        Microsoft.Office.Interop.Excel.Range UsedRange {
            // LCIDConversion(0) passes the locale id as the only unmanaged argument of this
            // getter.
            [System.Runtime.InteropServices.DispIdAttribute(((int)(412)))]
            [System.Runtime.InteropServices.LCIDConversionAttribute(((int)(0)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
