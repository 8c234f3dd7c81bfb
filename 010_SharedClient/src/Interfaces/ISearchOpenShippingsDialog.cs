/*
 * Declares a dialog that exposes a Document result and returns a nullable flag from ShowDialog;
 * unlike the EC search dialog, the result can also be set.
 */
using Shared.Common.Entities;

namespace Shared.Client.Interfaces;

public interface ISearchOpenShippingsDialog
{
    Document? Result { get; set; }

    bool? ShowDialog();
}
