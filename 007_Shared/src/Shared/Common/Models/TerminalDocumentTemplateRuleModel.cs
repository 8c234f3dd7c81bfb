/*
 * Wraps a TerminalDocumentTemplateRule entity as a bindable model whose setters write into the
 * entity and raise change notifications. The DocumentTypeId and PrinterTerminalId setters are
 * private. Each is set by a navigation setter right after the navigation value, so the id follows
 * the chosen object. The selected TerminalPrinter lives only in this model and feeds both the
 * printer terminal and the printer name.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class TerminalDocumentTemplateRuleModel : BaseEntityModel<TerminalDocumentTemplateRule>
{
    public TerminalDocumentTemplateRuleModel() : this(new TerminalDocumentTemplateRule()) { }
    public TerminalDocumentTemplateRuleModel(TerminalDocumentTemplateRule entity)
        : base(entity)
    { }

    public Guid? Id => _entity.Id;
    public Guid? TerminalId // Fk
    {
        get => _entity.TerminalId;
        private set => SetProperty(_entity.TerminalId, value, _entity, (u, n) => u.TerminalId = n);
    }
    public Guid? DocumentTypeId // Fk
    {
        get => _entity.DocumentTypeId;
        private set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n);
    }
    public string Report
    {
        get => _entity.Report;
        set => SetProperty(_entity.Report, value, _entity, (u, n) => u.Report = n);
    }
    public string Printer
    {
        get => _entity.Printer;
        set => SetProperty(_entity.Printer, value, _entity, (u, n) => u.Printer = n);
    }
    public Guid? PrinterTerminalId // Fk
    {
        get => _entity.PrinterTerminalId;
        private set => SetProperty(_entity.PrinterTerminalId, value, _entity, (u, n) => u.PrinterTerminalId = n);
    }
    public int NumCopies
    {
        get => _entity.NumCopies;
        set => SetProperty(_entity.NumCopies, value, _entity, (u, n) => u.NumCopies = n);
    }
    public DocumentType? DocumentType
    {
        get => _entity.DocumentType;
        set
        {
            SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n);
            // Goes through the private setter so DocumentTypeId raises its own notification; a
            // null document type clears the id.
            DocumentTypeId = value?.Id;
        }
    }
    public Terminal? PrinterTerminal
    {
        get => _entity.PrinterTerminal;
        set
        {
            SetProperty(_entity.PrinterTerminal, value, _entity, (u, n) => u.PrinterTerminal = n);
            PrinterTerminalId = value?.Id;
        }
    }

    /// <summary>
    /// Holds the chosen printer only in the model, not on the entity, so a model built over a
    /// stored rule starts with this null.
    /// </summary>
    TerminalPrinter? ctp;
    public TerminalPrinter? TerminalPrinter
    {
        get => ctp;
        // Picking a printer also sets PrinterTerminal and the Printer name. A null choice clears
        // the terminal and sets Printer to an empty string. PrinterTerminalId follows the
        // terminal.
        set
        {
            SetProperty(ref ctp, value);
            SetProperty(_entity.PrinterTerminal, value?.Terminal, _entity, (u, n) => u.PrinterTerminal = n);
            PrinterTerminalId = value?.Terminal?.Id;
            // The ?? also gives an empty Printer when the chosen printer has a null Name.
            SetProperty(_entity.Printer, value?.Name ?? string.Empty, _entity, (u, n) => u.Printer = n);
        }
    }
}
