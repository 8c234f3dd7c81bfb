/*
 * Edits the packaging print settings by loading three editable lists and sending all three back in
 * one update request: active BOMs of active products that have BOMs, active packing-centre
 * locations, and active main production terminals. The constructor resolves the services and
 * starts the load without awaiting it. The three lists are fetched concurrently, and each is
 * refilled in place on the UI thread, so bound views keep the same collection instances. Save
 * turns the current list contents into a request and then reloads everything. On error it shows
 * the messages of the whole exception chain.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Extensions.Logging;

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class JalmeRelPackagingPrintSettingsVM : ObservableObject
    {

        private readonly IJalmeRelService _jalmeRelService;
        private readonly ILocationService _locationService;
        private readonly ILogger<JalmeRelPackagingPrintSettingsVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly ITerminalService _terminalService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        public Window? Window { get; set; }

        public event Action? RequestClose;

        /// <summary>
        /// These collections are created once and never replaced; refreshes clear and refill them,
        /// so loading raises collection events rather than PropertyChanged for these properties.
        /// </summary>
        [ObservableProperty]
        public partial ObservableCollection<BOMModel> Boms { get; set; } = new ObservableCollection<BOMModel>();

        [ObservableProperty]
        public partial ObservableCollection<Location> PackingCentres { get; set; } = new ObservableCollection<Location>();

        [ObservableProperty]
        public partial ObservableCollection<Terminal> ProductionTerminals { get; set; } = new ObservableCollection<Terminal>();

        public JalmeRelPackagingPrintSettingsVM()
        {

            _jalmeRelService = ServiceLocator.GetRequiredService<IJalmeRelService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<JalmeRelPackagingPrintSettingsVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // This call is not awaited, so the constructor returns while loading continues;
            // failures are caught in InitializeAsync, which also raises RequestClose.
            InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            try
            {
                await RefreshDataAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inicializar JalmeRelPackagingPrintSettingsVM", Array.Empty<object>());
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        protected async Task RefreshDataAsync()
        {
            // The three lookups are independent and run concurrently; awaiting WhenAll rethrows a
            // failure from any of them, which InitializeAsync or Save then reports.
            Task[] tasks = [RefreshBoms(), RefreshPackingCentres(), RefreshProductionTerminals()];
            await Task.WhenAll(tasks);
        }

        protected async Task RefreshBoms()
        {
            ProductFilter filter = new ProductFilter()
            {
                HasBOM = true,
                IsActive = true
            };
            // Each product's BOMs are included in the query so they can be flattened below without
            // further calls.
            string[] includes = ["BOMs"];
            List<Product> products = await _productService.GetAllAsync(null, filter, includes, false);

            // Each product is wrapped in a ProductModel, its active BOMs are flattened into one
            // list, and each BOM gets its owning ProductModel as Product. For example, product P1
            // with BOMs A (active) and B (inactive) plus P2 with C (active) yields [A, C]. A
            // product whose BOMs is null contributes nothing.
            var boms = products.Select(p => new ProductModel(p))
                .SelectMany(product => (product.BOMs ?? [])
                    .Where(bom => bom.IsActive)
                    .Select(bom => { bom.Product = product; return bom; }))
                .ToList();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Clearing and re-adding on the UI thread keeps the collection's change events on
                // the thread that owns the bound view.
                Boms.Clear();
                foreach (BOMModel bom in boms)
                {
                    Boms.Add(bom);
                }
            });
        }

        protected async Task RefreshPackingCentres()
        {
            LocationFilter filter = new LocationFilter()
            {
                IsActive = true,
                TypeId = LocationType.PackingCentreId
            };
            // Each location is loaded with its Parent, and each terminal below with its Location,
            // so that related data arrives together with the item.
            string[] includes = ["Parent"];
            List<Location> locations = await _locationService.GetAllAsync(null, filter, includes, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                PackingCentres.Clear();
                foreach (Location location in locations)
                {
                    PackingCentres.Add(location);
                }
            });
        }

        protected async Task RefreshProductionTerminals()
        {
            TerminalFilter filter = new TerminalFilter()
            {
                IsActive = true,
                IsMainProductionTerminal = true
            };
            string[] includes = ["Location"];
            List<Terminal> terminals = await _terminalService.GetAllAsync(null, filter, includes, false);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                ProductionTerminals.Clear();
                foreach (Terminal terminal in terminals)
                {
                    ProductionTerminals.Add(terminal);
                }
            });
        }

        [RelayCommand]
        private void Cancel()
        {
            // Cancel only raises RequestClose; whatever listens to that event decides how the
            // window closes.
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private async Task Save()
        {
            try
            {
                // The request is built from what the lists hold at this moment: each BOM model is
                // converted back to its entity, while locations and terminals are passed as they
                // are.
                JalmeRelPackagingPrintSettingsUpdateRequest request = JalmeRelPackagingPrintSettingsUpdateRequest.Make([.. Boms.Select(b => b.GetEntity())], [.. PackingCentres], [.. ProductionTerminals]);
                await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);
                // Reloading after the update makes the lists show the stored state instead of the
                // edited copies.
                await RefreshDataAsync();
                _toastManager.Show($"Dados atualizados com sucesso", "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                // The messages of the exception and of every inner exception are joined, outermost
                // first and one per line. For example, an outer "X" wrapping "Y" shows "Erro: X"
                // followed by "Y".
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }
                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
        }
    }
}
