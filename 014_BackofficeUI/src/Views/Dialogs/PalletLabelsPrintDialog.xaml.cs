/*
 * Lets the user choose a printer, a pallet-label report and a subset of the handling units
 * allocated to one document's lines, then sends the print request for that document. The
 * constructor resolves services, wires change handlers and starts loading printers, reports and
 * units in parallel, after which every unit is selected. Each item's IsSelected change raises
 * HasAnySelectedItems, which re-evaluates ConfirmCommand, so Confirm is enabled only when a
 * printer, a report and at least one unit are chosen.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.Views.Dialogs
{
    [ObservableObject]
    public partial class PalletLabelsPrintDialog : BackofficeWindow
    {
        public string Result;

        private readonly IDocumentService _documentService;
        private readonly DocumentPrintingService _documentPrintingService;
        private readonly Reporting.Interfaces.IPrintingService _printingService;
        private readonly Reporting.Interfaces.IReportFileService _reportFileService;
        private readonly Shared.Ui.Interfaces.IUIThreadHelper _uiThreadHelper;

        [ObservableProperty]
        private ObservableCollection<string> printers = new();

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private string? selectedPrinter;

        [ObservableProperty]
        private ObservableCollection<ReportFile> reports = new();

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private ReportFile? selectedReport;

        [ObservableProperty]
        private ObservableCollection<SelectableItem<HandlingUnit>> handlingUnits = new();

        private readonly Guid _documentId;

        /// <summary>
        /// Computed on every read, so it raises no notification of its own;
        /// OnSelectableItemPropertyChanged raises it by name whenever an item's selection flips.
        /// </summary>
        public bool HasAnySelectedItems => HandlingUnits.Any(i => i.IsSelected);

        public PalletLabelsPrintDialog(Guid documentId)
        {
            InitializeComponent();

            DataContext = this;

            _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _printingService = ServiceLocator.GetRequiredService<Reporting.Interfaces.IPrintingService>();
            _reportFileService = ServiceLocator.GetRequiredService<Reporting.Interfaces.IReportFileService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<Shared.Ui.Interfaces.IUIThreadHelper>();
            _documentId = documentId;
            PropertyChanged += PalletLabelsPrintDialog_PropertyChanged;
            // Must be subscribed before loading starts, otherwise items added by
            // RefreshHandlingUnitsAsync would not get their IsSelected handlers and the Confirm
            // button would never react to checkbox changes.
            HandlingUnits.CollectionChanged += HandlingUnits_CollectionChanged;

            // Not awaited, so the constructor returns before the lists are filled and the window
            // can show while the data arrives.
            LoadDataAsync();
        }

        private void PalletLabelsPrintDialog_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Bridges the computed property to the command, since NotifyCanExecuteChangedFor only
            // covers the generated properties.
            if (e.PropertyName == nameof(HasAnySelectedItems))
            {
                ConfirmCommand.NotifyCanExecuteChanged();
            }
        }

        private void HandlingUnits_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Detaching from removed items and attaching to added ones keeps exactly the items
            // currently in the collection watched for selection changes.
            if (e.OldItems != null)
            {
                foreach (SelectableItem<HandlingUnit>? item in e.OldItems)
                {
                    item.PropertyChanged -= OnSelectableItemPropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (SelectableItem<HandlingUnit>? item in e.NewItems)
                {
                    item.PropertyChanged += OnSelectableItemPropertyChanged;
                }
            }
        }

        private void OnSelectableItemPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender == null)
                return;

            if (e.PropertyName == nameof(SelectableItem<HandlingUnit>.IsSelected))
                OnPropertyChanged(nameof(HasAnySelectedItems));
        }

        /// <summary>
        /// On first load no unit was selected before, so the refresh adds all units unselected;
        /// this loop then checks each one, and every assignment raises HasAnySelectedItems through
        /// the item handler.
        /// </summary>
        protected async Task LoadDataAsync()
        {
            await RefreshDataAsync();

            foreach (SelectableItem<HandlingUnit>? item in HandlingUnits)
                item.IsSelected = true;
        }

        protected async Task RefreshDataAsync()
        {
            // The three loads run concurrently; WhenAll completes when all finish and rethrows if
            // any of them fails, for example when the document is missing.
            Task[]? tasks = [
                RefreshPrintersAsync(),
                RefreshReportsAsync(),
                RefreshHandlingUnitsAsync()
                ];

            await Task.WhenAll(tasks);
        }

        protected async Task RefreshPrintersAsync()
        {
            // Printers are read on the calling thread; only the update of the bound collection is
            // moved to the UI thread.
            List<string>? data = _printingService.GetPrinters();
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Printers.Clear();
                foreach (string? d in data)
                    Printers.Add(d);
            });
        }

        protected async Task RefreshReportsAsync()
        {
            List<ReportFile> reports = await _reportFileService.GetByTypeIdAsync("palletlabels", false);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                Reports.Clear();
                foreach (ReportFile? report in reports)
                    Reports.Add(report);
            });
        }

        protected async Task RefreshHandlingUnitsAsync()
        {
            // These include paths populate the lines, their allocations and each allocation's
            // destination unit, which the query below walks; a wrong path string would leave those
            // navigations empty.
            string[]? documentIncludes = [nameof(Document.DocumentLines), "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit"];

            Document? document = await _documentService.FindByIdAsync(_documentId, documentIncludes);
            if (document == null)
                throw new InvalidOperationException("Document not found");

            // Example: allocations pointing to units A, A and B plus one without a destination
            // yield [A, B]; a null DocumentLines yields an empty list.
            List<HandlingUnit>? handlingUnits = document.DocumentLines?
                .SelectMany(dl => dl.DocumentLineAllocations ?? [])
                .Where(dla => dla.DestinationHandlingUnit != null)
                .Select(dla => dla.DestinationHandlingUnit!)
                .DistinctBy(hu => hu.Id)
                .ToList() ?? [];

            // Captured before clearing so a refresh keeps the user's choices; units not seen
            // before come back unselected.
            HashSet<Guid?> selectedHandlingUnitIds = HandlingUnits
                .Where(hi => hi.IsSelected)
                .Select(hi => hi.Item.Id)
                .ToHashSet();

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                HandlingUnits.Clear();
                foreach (HandlingUnit hu in handlingUnits)
                {
                    bool isSelected = selectedHandlingUnitIds.Contains(hu.Id);
                    HandlingUnits.Add(new SelectableItem<HandlingUnit>(hu, isSelected));
                }
            });
        }

        private List<HandlingUnit> GetSelectedItems() => HandlingUnits
            .Where(i => i.IsSelected)
            .Select(i => i.Item)
            .ToList();

        [RelayCommand]
        private void Cancel()
        {
            // Setting DialogResult closes a window opened with ShowDialog and reports the value to
            // the caller.
            DialogResult = false;
        }

        /// <summary>
        /// CanExecute is re-queried when SelectedPrinter or SelectedReport change and when
        /// HasAnySelectedItems is raised.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanConfirm))]
        private async Task Confirm()
        {
            // These guards repeat CanConfirm, so a call made while the state is incomplete returns
            // without printing or closing.
            if (string.IsNullOrWhiteSpace(SelectedPrinter))
                return;
            if (SelectedReport == null)
                return;

            List<HandlingUnit>? handlingUnits = GetSelectedItems();
            if (!handlingUnits.Any())
                return;

            // Units sharing an identifier are sent once, e.g. three selected units with
            // identifiers X, X and Y send [X, Y].
            List<string>? handlingUnitIdentifiers = handlingUnits
                .Select(i => i.HandlingUnitIdentifier)
                .Distinct()
                .ToList();

            await _documentPrintingService.PrintPalletLabels(_documentId, SelectedPrinter, SelectedReport.Id, 1, handlingUnitIdentifiers);
            // Set only after printing completes, so if PrintPalletLabels throws, the dialog stays
            // open.
            DialogResult = true;
        }

        private bool CanConfirm()
        {
            if (string.IsNullOrWhiteSpace(SelectedPrinter))
                return false;
            if (SelectedReport == null)
                return false;
            if (!HasAnySelectedItems)
                return false;
            return true;
        }
    }
}
