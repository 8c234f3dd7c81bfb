using System.Windows;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Back-office line detail: the terminal's document line view model with the owner window and the
/// check made when the origin cell of an allocation is left.
/// </summary>
public partial class DocumentLineDetailVM : DocumentLineDetailViewModel
{
    private readonly DocumentModel _documentModel;

    public Window? Window { get; set; }

    public DocumentLineDetailVM(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
        : base(isViewMode, documentModel, documentLine, handlingUnits)
    {
        _documentModel = documentModel;
    }

    /// <summary>
    /// Documents that move stock out of a location take each allocation from an origin; an
    /// allocation left without one takes the document's origin location. Focus moves on only when
    /// an allocation is selected.
    /// </summary>
    public Task<bool> OnOriginCellLostFocus()
    {
        if (SelectedDocumentLineAllocation == null)
            return Task.FromResult(false);

        var operationType = _documentModel.DocumentType.OperationType;
        if ((operationType == OperationType.Outgoing || operationType == OperationType.Internal || operationType == OperationType.Hatchery)
            && SelectedDocumentLineAllocation.OriginLocation == null)
        {
            SelectedDocumentLineAllocation.OriginLocation = _documentModel.OriginLocation;
        }

        return Task.FromResult(true);
    }
}
