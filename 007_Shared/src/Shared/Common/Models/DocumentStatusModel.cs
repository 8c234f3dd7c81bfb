/*
 * Exposes a DocumentStatus entity's Code and Description as settable model properties, each write
 * passed to the inherited SetProperty with a lambda that stores the value on the entity, while Id
 * stays read-only.
 */
using PolyType;
using Shared.Common.Entities;
using Shared.Common.Services;
using System;

namespace Shared.Common.Models;

public class DocumentStatusModel : BaseEntityModel<DocumentStatus, DocumentStatusModel>
    , IFactory<DocumentStatus, DocumentStatusModel>
{
    public DocumentStatusModel() : this(new())
    { }

    public DocumentStatusModel(DocumentStatus documentStatus) : base(documentStatus)
    {
    }

    public static DocumentStatusModel New(DocumentStatus e) => new(e);

    /// <summary>
    /// Read-only; the model never assigns the entity's Id.
    /// </summary>
    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Description
    {
        get => _entity.Description;
        set => SetProperty(_entity.Description, value, _entity, (u, n) => u.Description = n);
    }
}
