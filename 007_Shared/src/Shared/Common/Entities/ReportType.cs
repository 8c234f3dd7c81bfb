/*
 * Report type with string constants for each known type and plain Id and Name strings; it derives
 * from no base class.
 */
namespace Shared.Common.Entities;

public class ReportType
{
    public const string Documents = "documents";
    public const string PalletLabels = "palletlabels";
    public const string PackagingLabels = "packaginglabels";
    public const string ProductLabels = "productlabels";
    public const string ProductLabelList = "productlabellist";
    public const string StockListing = "stocklisting";

    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
