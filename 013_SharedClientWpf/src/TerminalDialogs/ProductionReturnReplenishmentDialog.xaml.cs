/*
 * A WPF terminal dialog where the user picks a location and a quantity. The location list holds
 * locations under the destination location's parent that have stock, leaving out the stock level's
 * own location. The constructor binds the dialog to itself and starts an unawaited load. That load
 * sets the stock level, fills the list, then preselects the destination if the list contains it.
 * Confirm checks the selection and quantity, stores them in Result and closes with true; Cancel
 * closes with false and leaves Result null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System.Collections.ObjectModel;

namespace Shared.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class ProductionReturnReplenishmentDialog : TerminalDialog
{
    /// <summary>
    /// Stays null unless Confirm passes validation, so callers should read it only after the dialog
    /// closes with true.
    /// </summary>
    public (Location Location, decimal Quantity)? Result;

    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

    [ObservableProperty]
    ObservableCollection<Location> locations = [];

    private Guid _buildingId;

    [ObservableProperty]
    StockLevel stockLevel;

    [ObservableProperty]
    Location selectedLocation;

    [ObservableProperty]
    decimal quantity;

    public ProductionReturnReplenishmentDialog(StockLevel stockLevel, Location destinationLocation, decimal quantity)
    {
        InitializeComponent();
        DataContext = this;
        // destinationLocation must have a ParentId; that parent scopes the location query.
        _buildingId = destinationLocation.ParentId.Value;
        // Not awaited, so the dialog can appear before the list loads and the preselection is
        // applied.
        InitializeAsync(stockLevel, destinationLocation, quantity);
    }

    private async Task InitializeAsync(StockLevel stockLevel, Location destinationLocation, decimal quantity)
    {
        StockLevel = stockLevel;

        await RefreshDataAsync();

        // Runs after the refresh so the list is filled; stays null when the destination has no
        // stock or is the stock level's own location.
        SelectedLocation = Locations.FirstOrDefault(l => l.Id == destinationLocation.Id);
        Quantity = quantity;
    }

    protected async Task RefreshDataAsync()
    {
        await Task.WhenAll(RefreshLocations());
    }

    private async Task RefreshLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Reads StockLevel.Location.Id.Value, so StockLevel must be set before this runs, as
            // InitializeAsync does.
            LocationFilter filter = new()
            {
                ParentId = _buildingId,
                HasStock = true,
                ExcludedIds = [StockLevel.Location.Id.Value]
            };

            List<Location> locations = await _locationService.GetAllAsync(filter: filter);

            // The id is kept because the service returns new instances, so the earlier selection
            // is matched again by Id rather than by reference.
            var selectedLocationId = SelectedLocation?.Id;

            Locations.Clear();

            foreach (Location location in locations)
                Locations.Add(location);

            SelectedLocation = null;
            if (selectedLocationId != null)
                SelectedLocation = locations.FirstOrDefault(p => p.Id == selectedLocationId);
        });
    }

    private bool Validate()
    {
        if (SelectedLocation == null)
        {
            _messageDialogService.Show(caption: "Erro Validação", messageBoxText: "Armazem inválido ou vazio", button: MessageDialogButton.OK, icon: MessageDialogIcon.Error);
            return false;
        }

        // Zero and negative amounts are rejected, while 0.5 passes.
        if (Quantity <= 0)
        {
            _messageDialogService.Show(caption: "Erro Validação", messageBoxText: "Quantidade inválida ou vazia", button: MessageDialogButton.OK, icon: MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    #region Commands

    [RelayCommand]
    private void Confirm()
    {
        if (!Validate())
            return;

        Result = (SelectedLocation, Quantity);
        DialogResult = true;
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    #endregion Commands
}
