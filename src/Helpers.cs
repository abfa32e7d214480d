/*
 * Declares the enums that select input, output and payment modes, plus local COM interface
 * declarations for a small slice of Excel. That slice covers Workbooks.Open, sheet count,
 * enumeration and indexing, a range's Value2, and SpecialCells. PaymentType drives DataUtility's
 * validation, which treats BatchPayment, MultiPayment and PreMultiPayment as payments and the
 * three transfer members as transfers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ObleTix
{
    public enum InputType
    {
        MyOutAccounts,
        MyInAccounts,
        MyBanks,
        BatchPayment,
        MultiPayment,
        MultiTransfer,
        BatchTransfer,
        PreMultiPayment,
        PreMultiTransfer

    }
    public enum OutputType
    {
        BatchPayment,
        Salary,
        MultiPayment,
        MultiTransfer,
        BatchTransfer,
        MyAccount
    }
    /// <summary>
    /// BatchPayment gets special handling in DataUtility: an assumed bank "118" when the grid lacks
    /// a bank column, a 14-character payee account, and no name requirement.
    /// </summary>
    public enum PaymentType
    {
        BatchPayment,
        MultiPayment,
        MultiTransfer,
        BatchTransfer,
        PreMultiPayment,
        PreMultiTransfer
    }
}
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier with this Guid makes the interface type-equivalent to Excel's Range, so it
    /// can be used without the interop assembly. Only the declared members are callable, and each
    /// DispId must match Excel's dispatch id. Range is declared dispatch-only, so calls go through
    /// IDispatch.
    /// </summary>
    [ComImport]
    [DefaultMember("_Default")]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(410)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range SpecialCells([In] Microsoft.Office.Interop.Excel.XlCellType Type, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Value);
        object Value2
        {
            [DispId(1388)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            set;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(1388)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }

    [ComImport]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        int Count
        {
            [DispId(0x76)]
            get;
        }
        /// <summary>
        /// DispId -4 is the standard COM enumerator id, which lets foreach walk the sheets. The
        /// default indexer takes a 1-based position or a sheet name.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [IndexerName("_Default")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }


    [ComImport]
    [DefaultMember("_Default")]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// All of Excel's optional parameters are declared in order, so callers may omit them.
        /// LCIDConversion(0xf) passes the locale id as an extra argument after these fifteen.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x783)]
        [LCIDConversion(0xf)]
        Microsoft.Office.Interop.Excel.Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [Optional][In][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Format, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Password, [Optional][In][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional][In][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Origin, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Delimiter, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Editable, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Notify, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Converter, [Optional][In][MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Local, [Optional][In][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }

    /// <summary>
    /// The values must equal Excel's constants, because they are handed to SpecialCells unchanged;
    /// for example, xlCellTypeLastCell (11) selects the last used cell.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlCellType")]
    public enum XlCellType
    {
        xlCellTypeAllFormatConditions = -4172,
        xlCellTypeAllValidation = -4174,
        xlCellTypeBlanks = 4,
        xlCellTypeComments = -4144,
        xlCellTypeConstants = 2,
        xlCellTypeFormulas = -4123,
        xlCellTypeLastCell = 11,
        xlCellTypeSameFormatConditions = -4173,
        xlCellTypeSameValidation = -4175,
        xlCellTypeVisible = 12
    }
}
