/*
 * Reuses the internal movement index for GT documents by overriding only the document type code
 * and the detail window that is built.
 */
using System.Windows;
using Backoffice.UI.Views;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Index of the GT documents: the internal movement list for another document type.
/// </summary>
public partial class DocumentGTIndexVM : DocumentMSIndexVM
{
    public DocumentGTIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper
    ) : base(documentService, documentTypeService, entityEventStore, seriesService, uiThreadHelper)
    {
    }

    /// <summary>
    /// The base class reads this code to decide which document type it lists.
    /// </summary>
    protected override string DocumentTypeCode => "GT";

    protected override Window CreateDetailWindow(Guid? documentId) => new DocumentGTDetailWindow(documentId);
}
