/*
 * Backs a dialog that confirms one supply batch of a production run by sending its cracked and
 * dirty egg quantities to the production run service. Initialization finds the egg production
 * system from the batch or its supply, loads that system's raw egg products with defects, and
 * selects the "dirty" and "cracked" products with their default units. A failed lookup shows an
 * error and raises RequestClose with false. Confirm raises it with true only after the service
 * call succeeds.
 */
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;
public partial class ProductionSupplyBatchConfirmationViewModel : ViewModelBase
{
    private readonly IMessageDialogService    _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IProductionRunService    _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    private readonly IProductService          _productService        = ServiceLocator.GetRequiredService<IProductService>();

    [ObservableProperty]
    private ProductionRunSupplyBatchModel productionRunSupplyBatch = null!;

    [ObservableProperty]
    private ProductModel? dirtyProduct;

    [ObservableProperty]
    private UOM? dirtyProductUom;

    [ObservableProperty]
    private ProductModel? crackedProduct;

    [ObservableProperty]
    private UOM? crackedProductUom;

    /// <summary>
    /// The argument is true after a successful confirmation, and false on cancel or a failed
    /// initialization.
    /// </summary>
    public event Action<bool>? RequestClose;
    public ProductionSupplyBatchConfirmationViewModel(
        ProductionRunSupplyBatchModel productionRunSupplyBatch
    )
    {
        this.ProductionRunSupplyBatch = productionRunSupplyBatch!;
    }

    protected override async Task InitializeAsync()
    {
        IsBusy = true;
        try
        {
             // The batch's production system takes precedence; the supply's is used only when the
             // batch or its system is null.
             var eggProductionSystem = ProductionRunSupplyBatch.ProductionBatch?.EggProductionSystem ?? ProductionRunSupplyBatch.ProductionRunSupply?.EggProductionSystem;

            if (eggProductionSystem is null)
            {
                this._messageDialogService.ShowError("Erro interno: Não foi possivel obter o Modo de Produção", "");
                RequestClose?.Invoke(false);
                return;
            }

            // If the system has no Id, the null-forgiving access throws here, and the catch below
            // reports the error and closes with false.
            var rawEggProducts = await _productService.GetRawEggProductsWithDefectAsync(eggProductionSystem.Id!.Value, ProductUtil.MinimalIncludes);

            // Takes the first product whose defect code is exactly "dirty"; any later match is
            // ignored.
            var dirtyProduct = rawEggProducts.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");

            if(dirtyProduct is null)
            {
                this._messageDialogService.ShowError("Erro interno: Não foi possivel identificar o produto de Ovos Sujos", "");
                RequestClose?.Invoke(false);
                return;
            }

            var crackedProduct = rawEggProducts.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");

            if (crackedProduct is null)
            {
                this._messageDialogService.ShowError("Erro interno: Não foi possivel identificar o produto de Ovos Fissurados", "");
                RequestClose?.Invoke(false);
                return;
            }

            DirtyProduct = new(dirtyProduct);
            CrackedProduct = new(crackedProduct);

            // Selects the available unit whose Id matches the product's own unit, leaving the
            // property null if none matches.
            DirtyProductUom = DirtyProduct.AvailableUoms.FirstOrDefault(pu => pu.Id == DirtyProduct.UOM.Id);
            CrackedProductUom = CrackedProduct.AvailableUoms.FirstOrDefault(pu => pu.Id == CrackedProduct.UOM.Id);
            // RefreshData awaits an empty task array, so it completes immediately.
            await this.RefreshData();
        }
        catch(Exception e)
        {
            this._messageDialogService.Show(e.Message, $"Erro interno ao iniciar: {e.Message}");
            RequestClose?.Invoke(false);
            return;
        }
        finally
        {
            IsBusy = false;
        }
    }


    protected async Task RefreshData()
    {
        var tasks = new Task[] { };

        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Always yields true, so Confirm never stops at validation.
    /// </summary>
    protected async Task<bool> Validate()
    {
        return await Task.FromResult(true);
    }


    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false);
    }

    [RelayCommand]
    public async Task Confirm()
    {
        if (!(await Validate())) return;
        IsBusy = true;
        try
        {
            // The arguments are the run id, the production batch id and this supply batch's id,
            // followed by the cracked quantity and then the dirty quantity.
            await this._productionRunService.ConfirmSupplyBatchAsync(
                this.ProductionRunSupplyBatch.ProductionRunSupply.ProductionRunId!.Value,
                this.ProductionRunSupplyBatch.ProductionBatch.Id!.Value,
                this.ProductionRunSupplyBatch.Id!.Value,
                ProductionRunSupplyBatch.CrackedQuantity,
                ProductionRunSupplyBatch.DirtyQuantity
            );
            RequestClose?.Invoke(true);
        }
        catch (Exception e)
        {
            var error = new StringBuilder();
            // Collects the messages from the outermost exception inward, one per line, stopping
            // when InnerException is null.
            while (e != null)
            {
                error.AppendLine(e.Message);
                e = e.InnerException!;
            }
            this._messageDialogService.ShowError($"Erro: {error}", $"Erro");
            // No RequestClose is raised on failure, so the dialog stays open and the user can
            // retry.
            return;
        }
        finally
        {
            IsBusy = false;
        }
    }
}
