/*
 * Drives a dialog for editing one packaging material of a pack-spec level, either a new blank
 * material or an existing one. The constructor resolves services and starts InitializeAsync
 * without awaiting it. That method builds a PackSpecMaterialModel around the material and its
 * level, then loads product types and units of measure in parallel. The search commands open a
 * product picker limited to the packing-material product type and copy the chosen product and its
 * unit into the model. Save and Cancel report back through RequestClose, and only Save passes the
 * built entity.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace Backoffice.UI.ViewModels;

public partial class PackSpecMaterialDetailVM : ObservableObject
{
    private readonly IUOMService _uomService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Used as the owner of the product search dialog; stays null unless assigned.
    /// </summary>
    public Window? Window { get; set; }
    /// <summary>
    /// Raised with true and the built entity on save, or with false and null on cancel.
    /// </summary>
    public event Action<bool, PackSpecMaterial?>? RequestClose;

    /// <summary>
    /// Filled by RefreshProductTypes; while it is still empty, ShowProductSearchWindow finds no
    /// packing-material type and returns null.
    /// </summary>
    private List<ProductType> _productTypes = [];

    [ObservableProperty]
    public PackSpecMaterialModel? packSpecMaterialModel;

    /// <summary>
    /// True only when a model exists and QuantityPerLayer is above zero: 0 gives false, 4 gives
    /// true. PackSpecMaterialModel_PropertyChanged re-announces it.
    /// </summary>
    public bool IsMultiLayer => PackSpecMaterialModel is not null && PackSpecMaterialModel.QuantityPerLayer > 0;
    /// <summary>
    /// A null model or LevelNumber makes the lifted comparison false, so level 1 and a missing
    /// level both give false.
    /// </summary>
    public bool IsNotFirst => PackSpecMaterialModel?.LevelNumber > 1;
    public ObservableCollection<UOM> UOMs { get; set; } = [];

    public PackSpecMaterialDetailVM(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial = null)
    {
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        // Not awaited, so the constructor returns before the data is loaded; errors are caught and
        // shown inside InitializeAsync.
        _ = InitializeAsync(packSpecLevel, packSpecMaterial);
    }

    private async Task InitializeAsync(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial)
    {
        try
        {
            if (packSpecMaterial is null)
                PrepareNewPackSpecMaterial(packSpecLevel);
            else
                LoadPackSpecMaterial(packSpecLevel, packSpecMaterial);

            // Runs after the model is created because RefreshUOMs returns early when there is no
            // model.
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            // Any error from building the model or loading the lists is shown in a message dialog
            // instead of propagating.
            _messageDialogService.Show(ex.Message, "",
                MessageDialogButton.OK, MessageDialogIcon.Information);
        }
    }

    private async Task RefreshDataAsync()
    {
        // Both loads run concurrently, and the method completes once both have finished.
        await Task.WhenAll(RefreshProductTypes(), RefreshUOMs());
    }

    protected async Task RefreshProductTypes()
    {
        _productTypes = await _productTypeService.GetAllAsync();
    }

    protected async Task RefreshUOMs()
    {
        // The bound collection is cleared on the UI thread before the null check, so it is empty
        // even when there is no model.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            UOMs.Clear();
            await Task.CompletedTask;
        });

        if (PackSpecMaterialModel is null)
            return;

        var uoms = await _uomService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The selected ids are captured before repopulating so that the selections can be
            // matched against the fresh instances.
            var selectedUomId = PackSpecMaterialModel.UOM?.Id;
            var selectedSeparatorUOMId = PackSpecMaterialModel.SeparatorUOM?.Id;

            foreach (var uom in uoms) 
                UOMs.Add(uom);

            // Reassigning to the instance taken from UOMs lets the selection match a list item; an
            // id that is missing from the new list becomes null.
            PackSpecMaterialModel.UOM = selectedUomId == null
                ? null
                : UOMs.FirstOrDefault(w => w.Id == selectedUomId);

            PackSpecMaterialModel.SeparatorUOM = selectedSeparatorUOMId == null
                ? null
                : UOMs.FirstOrDefault(w => w.Id == selectedSeparatorUOMId);

            await Task.CompletedTask;
        });
    }

    protected void PrepareNewPackSpecMaterial(PackSpecLevel packSpecLevel)
    {
        var levelModel = new PackSpecLevelModel(packSpecLevel); 
        PackSpecMaterialModel = new PackSpecMaterialModel(new PackSpecMaterial(), levelModel);
        // Listens for QuantityPerLayer changes so that IsMultiLayer stays current.
        PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;
    }

    protected void LoadPackSpecMaterial(PackSpecLevel packSpecLevel, PackSpecMaterial packSpecMaterial)
    {
        var levelModel = new PackSpecLevelModel(packSpecLevel);
        PackSpecMaterialModel = new PackSpecMaterialModel(packSpecMaterial, levelModel);
        PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;
        
        // The derived flags are announced explicitly because the generated setter only raises the
        // change for PackSpecMaterialModel itself.
        OnPropertyChanged(nameof(IsMultiLayer));
        OnPropertyChanged(nameof(IsNotFirst));
    }

    private void PackSpecMaterialModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(PackSpecMaterialModel.QuantityPerLayer))
            OnPropertyChanged(nameof(IsMultiLayer));
    }

    private async Task<Product?> ShowProductSearchWindow()
    {
        // Busca o código da embalagem na lista pré-carregada — sem IO adicional
        var packingMaterialType = _productTypes
            .FirstOrDefault(pt => pt.Code == "packingmaterial");

        // Without the packing-material type, no search window is shown and the result is null.
        if (packingMaterialType is null) return null;

        var filter = new ProductFilter { ProductTypeIds = [packingMaterialType.Id!.Value] };
        var searchWindow = new ProductSearchWindow(filter) { Owner = Window };
 
        // A dialog result of false, or no row picked, cancels the search. Otherwise the picked row
        // is reloaded by id with ProductUtil.MinimalIncludes.
        if (searchWindow.ShowDialog() == false || searchWindow.Result is null)
            return null;

        return await _productService.FindByIdAsync(searchWindow.Result.Id!.Value, ProductUtil.MinimalIncludes);
    }

    [RelayCommand]
    private async Task ProductSearch()
    {
        if (PackSpecMaterialModel is null)
            return;

        var product = await ShowProductSearchWindow();

        if (product is null) 
            return;

        PackSpecMaterialModel.Product = product;
        // The unit defaults to the product's own UOMId looked up in UOMs, and it is null when that
        // unit is not in the loaded list.
        PackSpecMaterialModel.UOM = UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.Product.UOMId);
    }

    [RelayCommand]
    private void ProductClear()
    {
        if (PackSpecMaterialModel is null)
            return;

        PackSpecMaterialModel.Product = null;
    }

    [RelayCommand]
    private async Task SeparatorProductSearch()
    {
        if (PackSpecMaterialModel is null)
            return;

        // Uses the same picker as the main product, so separators are also restricted to packing
        // material.
        var product = await ShowProductSearchWindow();

        if (product is null)
            return;

        PackSpecMaterialModel.SeparatorProduct = product;
        // The separator unit is resolved from the separator product's UOMId in the same way as the
        // main unit.
        PackSpecMaterialModel.SeparatorUOM =
            UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.SeparatorProduct.UOMId);
    }

    [RelayCommand]
    private void SeparatorProductClear()
    {
        if (PackSpecMaterialModel is null)
            return;

        PackSpecMaterialModel.SeparatorProduct = null;
    }

    protected bool Validate()
    {
        return true;
    }

    protected async Task<bool> ValidateDatabase()
    {
        await Task.CompletedTask;
        return true;
    }

    // Save and Cancel
    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand]
    public async Task Save()
    {
        if (PackSpecMaterialModel is null)
            return;

        if (!Validate())
            return;

        if (!await ValidateDatabase())
            return;

        // Reached only after both validation steps pass; the listener receives the entity built
        // from the model.
        RequestClose?.Invoke(true, PackSpecMaterialModel.GetEntity());
    }
}
