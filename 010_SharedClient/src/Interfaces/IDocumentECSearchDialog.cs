/*
 * Declares a dialog whose ShowDialog returns a nullable flag and which exposes the chosen
 * Document.
 */
using Shared.Common.Entities;

namespace Shared.Client.Interfaces;

public interface IDocumentECSearchDialog
{
    Document? Result { get; }

    bool? ShowDialog();
}
