namespace Backoffice.UI.ViewModels;

/// <summary>
/// Detail of a SI document: the internal movement screen for another document type.
/// </summary>
public partial class DocumentSIDetailVM : DocumentMSDetailVM
{
    public DocumentSIDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override string DocumentTypeCode => "SI";
}
