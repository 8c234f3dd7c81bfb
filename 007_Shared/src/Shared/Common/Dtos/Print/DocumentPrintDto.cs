/*
 * Full printable document: the inherited header plus its lines and its document-level handling
 * units.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentPrintDto : DocumentHeaderPrintDto
{
    public required List<DocumentLinePrintDto> DocumentLines { get; set; }

    public required List<HandlingUnitPrintDto> HandlingUnits { get; set; }
}
