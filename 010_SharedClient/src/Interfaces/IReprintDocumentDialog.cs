/*
 * Declares a reprint-document dialog shown through ShowDialog with a nullable bool result.
 */
namespace Shared.Client.Interfaces;

public interface IReprintDocumentDialog
{
    bool? ShowDialog();
}
