/*
 * Wraps a production run box entity as a change-notifying model, reading every value straight from
 * the wrapped entity and writing through SetProperty. The batch link, code, GTIN and manual flag
 * have private setters, so callers outside can only change the labeled and confirmed timestamps.
 * Each timestamp setter also raises a change for its derived flag.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public partial class ProductionRunBoxModel : BaseEntityModel<ProductionRunBox>
{
    /// <summary>
    /// Assigned only by the constructor and may be null.
    /// </summary>
    public ProductionRunProductBatchModel? ProductionRunProductBatch { get; private set; }

    public ProductionRunBoxModel(ProductionRunBox productionRunBox, ProductionRunProductBatchModel? productionRunProductBatch) : base(productionRunBox)
    {
        ProductionRunProductBatch = productionRunProductBatch;
    }

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunProductBatchId
    {
        get => _entity.ProductionRunProductBatchId;
        private set => SetProperty(_entity.ProductionRunProductBatchId, value, _entity, (u, n) => u.ProductionRunProductBatchId = n);
    }

    public string? Gtin
    {
        get => _entity.Gtin;
        private set => SetProperty(_entity.Gtin, value, _entity, (u, n) => u.Gtin = n);
    }

    public string BoxCode
    {
        get => _entity.BoxCode!;
        private set => SetProperty(_entity.BoxCode, value, _entity, (u, n) => u.BoxCode = n);
    }

    /// <summary>
    /// Indica se a data em que a caixa foi marcada como enformada no equipamento.
    /// </summary>
    public DateTime? LabeledAt
    {
        get => _entity.LabeledAt;
        set
        {
            SetProperty(_entity.LabeledAt, value, _entity, (u, n) => u.LabeledAt = n);
            // IsLabeled has no setter of its own, so this call is what signals it after LabeledAt
            // changes.
            OnPropertyChanged(nameof(IsLabeled));
        }
    }

    /// <summary>
    /// Indica a data em que a caixa foi confirmada pelo operador.
    /// </summary>
    public DateTime? ConfirmedAt
    {
        get => _entity.ConfirmedAt;
        set
        {
            SetProperty(_entity.ConfirmedAt, value, _entity, (u, n) => u.ConfirmedAt = n);
            OnPropertyChanged(nameof(IsConfirmed));
        }
    }

    public bool IsManual
    {
        get => _entity.IsManual;
        private set => SetProperty(_entity.IsManual, value, _entity, (u, n) => u.IsManual = n);
    }

    /// <summary>
    /// Derived from the timestamp: any value marks the box labeled, and setting LabeledAt back to
    /// null makes it unlabeled again.
    /// </summary>
    public bool IsLabeled => LabeledAt != null;

    public bool IsConfirmed => ConfirmedAt != null;
}
