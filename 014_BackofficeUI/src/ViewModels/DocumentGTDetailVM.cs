namespace Backoffice.UI.ViewModels;

/// <summary>
/// Detail of a GT document: the internal movement screen for another document type.
/// </summary>
public partial class DocumentGTDetailVM : DocumentMSDetailVM
{
    public DocumentGTDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override string DocumentTypeCode => "GT";
}
