/*
 * Drives a dialog that edits one stock allocation of a document line, taken from the document's
 * origin location. The constructor wraps the passed allocation, or null, in a
 * DocumentLineAllocationModel, then starts loading without awaiting it. The load fetches every
 * stock level for the product at the origin location into AllStockLevels. Only then are the lot,
 * packaging and handling unit lists derived from those rows, and earlier selections are remapped
 * to the new instances. The stock search command fills the model from a picked stock level. Save
 * validates the entity against AllStockLevels and reports the outcome through RequestClose.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Extensions.Logging;

using Shared.Client.Services;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class DocumentLineAllocationSelectionViewModel : ObservableObject
    {
        /// <summary>
        /// Raised with true and the built entity after a successful Save. It is raised with false
        /// and null on Cancel or when initialization fails.
        /// </summary>
        public event Action<bool, DocumentLineAllocation?>? RequestClose;

        private readonly IInventoryService _inventoryService;

        private readonly ILogger<DocumentLineAllocationSelectionViewModel> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// These three are set once in the constructor. The search and refresh methods read the
        /// document's origin location and the line's ordered quantity from them.
        /// </summary>
        private Location _originLocation;
        private Document _document;
        private DocumentLine _documentLine;

        /// <summary>
        /// The property generated from this field is replaced in InitializeAsync, so bindings see a
        /// new instance once loading starts.
        /// </summary>
        [ObservableProperty]
        private DocumentLineAllocationModel documentLineAllocation = new();

        /// <summary>
        /// This holds the raw stock rows for the product at the origin location. It is the source
        /// for the three derived lists and for the availability check in Validate.
        /// </summary>
        public ObservableCollection<StockLevel> AllStockLevels { get; } = new();
        public ObservableCollection<Lot> Lots { get; } = new();
        public ObservableCollection<ProductPackaging> ProductPackagings { get; } = new();
        public ObservableCollection<HandlingUnit> OriginHandlingUnits { get; } = new();

        /// <summary>
        /// These getters have no backing notification of their own. The CollectionChanged handlers
        /// wired in the constructor raise PropertyChanged for them whenever a list changes.
        /// </summary>
        public bool HasAnyOriginHandlingUnit => OriginHandlingUnits.Any();

        public bool HasAnyLot => Lots.Any();

        public bool HasAnyProductPackaging => ProductPackagings.Any();

        [ObservableProperty]
        private bool isViewMode;

        [ObservableProperty]
        private bool isBusy = false;

        //-------------------------------

        public DocumentLineAllocationSelectionViewModel(bool isViewMode
                    , Document document
                    , DocumentLine documentLine
                    , DocumentLineAllocation? documentLineAllocation
                    , BarcodeProcessor? barcodeProcessor = null)
        {
            IsViewMode = isViewMode;

            _document = document;
            _documentLine = documentLine;
            
            // Construction fails here when the document has no origin location, before any service
            // is resolved.
            _originLocation = _document.OriginLocation ?? throw new ArgumentNullException("Erro Interno - Parametro em falta (_originLocation)");

            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();

            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentLineAllocationSelectionViewModel>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Each handler raises the change notification for its matching HasAny flag on every
            // add or clear.
            Lots.CollectionChanged += (s, e) => OnPropertyChanged(nameof(HasAnyLot));
            ProductPackagings.CollectionChanged += (s, e) => OnPropertyChanged(nameof(HasAnyProductPackaging));
            OriginHandlingUnits.CollectionChanged += (s, e) => OnPropertyChanged(nameof(HasAnyOriginHandlingUnit));

            // This call is deliberately not awaited, so the constructor returns before any data is
            // loaded. Failures are caught inside InitializeAsync rather than surfacing here.
            _ = InitializeAsync(documentLineAllocation);
        }

        private async Task InitializeAsync(DocumentLineAllocation? documentLineAllocation)
        {
            try
            {
                // The model is built before the refresh because RefreshAllStockLevels reads
                // ProductId from it.
                DocumentLineAllocation = new DocumentLineAllocationModel(documentLineAllocation);


                await RefreshDataAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inicializar DocumentLineAllocationSelectionViewModel");

                // The error is logged, then shown to the user, and then the dialog is asked to
                // close with no result.
                _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);

                RequestClose?.Invoke(false, null);
            }
        }


        private void DocumentLineModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {

        }

        //-------------------------------

        private async Task RefreshDataAsync()
        {
            // The three list refreshes only read AllStockLevels, so they must wait for this call
            // to finish. After that they can run together.
            await RefreshAllStockLevels();

            await Task.WhenAll(
                    RefreshLots()
                    , RefreshProductPackagings()
                    , RefreshOriginHandlingUnits()
                );
        }

        private async Task RefreshAllStockLevels()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // The list is cleared before the early return below. Without a product or origin
                // location, it and every derived list end up empty.
                AllStockLevels.Clear();
            });

            if (!DocumentLineAllocation.ProductId.HasValue || _document.OriginLocation == null)
            {
                return;
            }

            var filter = new InventoryFilter()
            {
                ProductIds = [DocumentLineAllocation.ProductId.Value]
                , LocationIds = [_document.OriginLocation.Id!.Value]
            };

            // The query runs off the UI thread. Only the additions to the bound collection are
            // marshalled back to it.
            var stockLevels = await _inventoryService.GetStockLevelsAsync(filter);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                foreach(var stockLevel in stockLevels)
                {
                    AllStockLevels.Add(stockLevel);
                }
            });
        }

        private async Task RefreshLots()
        {
            // Each lot appears once, matched by Id. For example, rows carrying lot A, lot A and
            // lot B give the list [A, B].
            var lots = AllStockLevels
                    .Where(x => x.Lot != null)
                    .Select(x => x.Lot!)
                    .DistinctBy(x => x.Id)
                    .ToList();

            // The selected Id is read before the list is cleared. Afterwards the selection is
            // pointed at the matching instance in the new list. If that Id is no longer stocked,
            // FirstOrDefault returns null and the selection is cleared.
            var selectedLotId = DocumentLineAllocation.Lot?.Id;

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Lots.Clear();
                foreach (var lot in lots)
                {
                    Lots.Add(lot);
                }

                if (selectedLotId == null)
                {
                    DocumentLineAllocation.Lot = null;
                }
                else
                {
                    DocumentLineAllocation.Lot = Lots.FirstOrDefault(x => x.Id == selectedLotId);
                }
            });
        }

        private async Task RefreshProductPackagings()
        {
            // This follows the same Id-based dedupe and reselection as RefreshLots, applied to
            // packagings.
            var productPackagings = AllStockLevels
                    .Where(x => x.ProductPackaging != null)
                    .Select(x => x.ProductPackaging!)
                    .DistinctBy(x => x.Id)
                    .ToList();

            var selectedProductPackagingId = DocumentLineAllocation.ProductPackaging?.Id;

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                ProductPackagings.Clear();
                foreach (var productPackaging in productPackagings)
                {
                    ProductPackagings.Add(productPackaging);
                }

                if (selectedProductPackagingId == null)
                {
                    DocumentLineAllocation.ProductPackaging = null;
                }
                else
                {
                    DocumentLineAllocation.ProductPackaging = ProductPackagings.FirstOrDefault(x => x.Id == selectedProductPackagingId);
                }
            });
        }

        private async Task RefreshOriginHandlingUnits()
        {
            // This follows the same Id-based dedupe and reselection as RefreshLots, applied to
            // handling units found in the stock rows.
            var originHandlingUnits = AllStockLevels
                    .Where(x => x.HandlingUnit != null)
                    .Select(x => x.HandlingUnit!)
                    .DistinctBy(x => x.Id)
                    .ToList();

            var selectedOriginHandlingUnitId = DocumentLineAllocation.OriginHandlingUnit?.Id;

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                OriginHandlingUnits.Clear();
                foreach (var originHandlingUnit in originHandlingUnits)
                {
                    OriginHandlingUnits.Add(originHandlingUnit);
                }

                if (selectedOriginHandlingUnitId == null)
                {
                    DocumentLineAllocation.OriginHandlingUnit = null;
                }
                else
                {
                    DocumentLineAllocation.OriginHandlingUnit = OriginHandlingUnits.FirstOrDefault(x => x.Id == selectedOriginHandlingUnitId);
                }
            });
        }

        //-------------------------------

        [RelayCommand]
        protected async Task StockLevelSearch()
        {
            // Each guard returns silently, without a message, when required data is absent.
            if (DocumentLineAllocation == null)
            {
                return;
            }

            if (_document == null)
            {
                return;
            }

            if (_document.OriginLocation == null)
            {
                return;
            }

            // The search is limited to this product at the document's origin location. It reads
            // Product.Id, where the refresh reads ProductId.
            var filter = new InventoryFilter()
            {
                ProductIds = [DocumentLineAllocation.Product.Id!.Value]
                , LocationIds = [_document.OriginLocation.Id!.Value]
            };

            var dlg = new StockLevelSearchDialog(filter);
            // The method stops here only when ShowDialog returns null. A dialog closed without a
            // pick is caught by the null check on Result below.
            if (!dlg.ShowDialog().HasValue)
            {
                return;
            }

            var stockLevelResult = dlg.Result;
            if (stockLevelResult == null)
            {
                return;
            }

            DocumentLineAllocation.OriginLocation = stockLevelResult.Location;
            // Lot and packaging are matched by Id to the instances already in the local lists, so
            // the selection matches an item the view shows. If no match is found they become null.
            // Location and handling unit are taken from the result as they are.
            DocumentLineAllocation.Lot = stockLevelResult.Lot == null ? null : Lots.FirstOrDefault(x => x.Id == stockLevelResult.Lot.Id);
            DocumentLineAllocation.ProductPackaging = stockLevelResult.ProductPackaging == null ? null : ProductPackagings.FirstOrDefault(x => x.Id == stockLevelResult.ProductPackaging.Id);
            DocumentLineAllocation.OriginHandlingUnit = stockLevelResult.HandlingUnit;

            // With no packaging, the stock level's own unit is used and the factor stays 1. With a
            // packaging, the unit is the product's UOM option whose UOMId equals the packaging's.
            // First throws if the product lists no such option.
            decimal factor = 1;
            if (DocumentLineAllocation.ProductPackaging == null)
            {
                DocumentLineAllocation.UOM = stockLevelResult.UOM;
            }
            else
            {
                var uomOption = DocumentLineAllocation.Product.ProductUoms.First(x => x.UOMId == DocumentLineAllocation.ProductPackaging.UOMId);
                DocumentLineAllocation.UOM = uomOption.UOM;
                factor = uomOption.ToBaseFactor;
            }

            var qty = stockLevelResult.Quantity;

            // When a handling unit was picked, its whole content is queried. If the unit holds
            // exactly one stock row, it is also set as the destination unit, and that row's
            // quantity replaces the picked quantity.
            if (stockLevelResult.HandlingUnit != null)
            {
                var handlingUnitFilter = new InventoryFilter()
                {
                    HandlingUnitId = stockLevelResult.HandlingUnit.Id
                };

                var handlingUnitContents = await _inventoryService.GetStockLevelsAsync(handlingUnitFilter);
                if (handlingUnitContents.Count == 1)
                {
                    Console.WriteLine($"handlingUnitContents[0].Quantity: {handlingUnitContents[0].Quantity}");
                    DocumentLineAllocation.DestinationHandlingUnit = stockLevelResult.HandlingUnit;
                    qty = handlingUnitContents[0].Quantity;
                }
            }

            // This converts base units to the chosen unit. For example, 24 base units with a
            // factor of 6 gives 4.
            var qty2 = qty / factor;
            // The quantity is clamped to the ordered quantity and to at least 1, e.g. 10 available
            // with 4 ordered gives 4, and 0.5 gives 1. With nothing ordered but a destination unit
            // set, only the minimum of 1 applies. In every other case the current quantity is
            // left unchanged.
            if (_documentLine.OrderedQuantity > 0 || DocumentLineAllocation.DestinationHandlingUnit != null)
            {
                if (_documentLine.OrderedQuantity > 0)
                {
                    qty2 = Math.Min(qty2, _documentLine.OrderedQuantity);
                }
                qty2 = Math.Max(qty2, 1);

                DocumentLineAllocation.Quantity = qty2;
            }

            return;
        }

        [RelayCommand]
        protected async Task StockLevelClear()
        {
            // Only the stock-related selections are cleared. UOM, Quantity and
            // DestinationHandlingUnit keep their values.
            DocumentLineAllocation.ProductPackaging = null;
            DocumentLineAllocation.Lot = null;
            DocumentLineAllocation.OriginLocation = null;
            DocumentLineAllocation.OriginHandlingUnit = null;
        }



        //-------------------------------

        protected bool Validate(DocumentLineAllocation documentLineAllocation)
        {
            // Checks run in order, and only the first failure is shown before returning false.
            // Quantity comes first, then unit, then lot data.
            if (documentLineAllocation.Quantity <= 0)
            {
                _messageDialogService.Show(messageBoxText: "Quantidade inválida ou vazia", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                return false;
            }

            if(documentLineAllocation.UOM == null)
            {
                _messageDialogService.Show(messageBoxText: "Unidade inválida ou vazia", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                return false;
            }

            // The lot and its required attributes are checked only for products whose stock
            // tracking type code is "lot". Each attribute is demanded only when its matching
            // Is...Required flag is set on the lot.
            if(documentLineAllocation.Product.StockTrackingType.Code == "lot")
            {
                if (documentLineAllocation.Lot == null)
                {
                    _messageDialogService.Show(messageBoxText: "Lote inválido ou vazio", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                    return false;
                }

                if (documentLineAllocation.Lot.IsEggProducerCodeRequired && string.IsNullOrEmpty(documentLineAllocation.Lot.EggProducerCode))
                {
                    _messageDialogService.Show(messageBoxText: "Código de Produtor inválido ou vazio", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                    return false;
                }

                if (documentLineAllocation.Lot.IsLayDateRequired && documentLineAllocation.Lot.LayDate == null)
                {
                    _messageDialogService.Show(messageBoxText: "Data de Postura inválida ou vazia", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                    return false;
                }

                if (documentLineAllocation.Lot.IsProductionDateRequired && documentLineAllocation.Lot.ProductionDate == null)
                {
                    _messageDialogService.Show(messageBoxText: "Data de Produção inválida ou vazia", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                    return false;
                }

                if (documentLineAllocation.Lot.IsBestBeforeDateRequired && documentLineAllocation.Lot.BestBeforeDate == null)
                {
                    _messageDialogService.Show(messageBoxText: "Data de Validade inválida ou vazia", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                    return false;
                }
            }

            // Verificar se existe a quantidade indicada nos stockLevels
            var qty = AllStockLevels
                    .Where(x =>
                    x.HandlingUnit?.Id == DocumentLineAllocation.OriginHandlingUnit?.Id
                    && x.Lot?.Id == DocumentLineAllocation.Lot?.Id
                    && x.ProductPackaging?.Id == DocumentLineAllocation.ProductPackaging?.Id
                    ).Sum(x => x.Available);



            // The availability check reads the selections from the DocumentLineAllocation model,
            // not from the parameter. It sums Available over rows whose handling unit, lot and
            // packaging Ids all match, where null matches null. That sum is in base units and is
            // divided by the selected option's ToBaseFactor. If no option is selected the result
            // is null.
            var qty2 = qty / DocumentLineAllocation.SelectedUomOption?.ToBaseFactor;



            // A null result counts as 0, so the check fails. For example, 30 available with a
            // factor of 6 gives 5, so a quantity of 6 fails and 5 passes.
            if ((qty2 ?? 0) < DocumentLineAllocation.Quantity)
            {
                _messageDialogService.Show(messageBoxText: $"Não existe quantidade suficiente em stock", caption: "Erro Validação", button: MessageDialogButton.OK, icon: MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }

        //-------------------------------

        [RelayCommand]
        private void Cancel()
        {
            // Closing with false and null tells the listener no allocation was chosen.
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand]
        private void Save()
        {
            // The entity is built first because Validate checks its quantity, unit and lot.
            // Validate shows its own message on failure, so Save just returns and the dialog stays
            // open.
            var entity = DocumentLineAllocation.GetEntity();

            if(!Validate(entity))
            {
                return;
            }


            RequestClose?.Invoke(true, entity);
        }
    }
}
