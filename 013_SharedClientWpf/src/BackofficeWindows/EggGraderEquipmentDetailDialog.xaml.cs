/*
 * Edits one equipment entity through an EggGraderEquipmentModel wrapper. Consumables are added,
 * replaced or removed in the model's collection through EggGraderEquipmentConsumableDetailDialog,
 * which each time receives the product ids already taken by other rows. Save validates the name
 * and turns the model back into an entity in Result before closing with true. The caller reads
 * Result after ShowDialog returns true; after Cancel it stays null.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.BackofficeWindows
{
    /// <summary>
    /// Edits one piece of egg grader equipment: its name, the track it sits on and its consumables.
    /// </summary>
    [ObservableObject]
    public partial class EggGraderEquipmentDetailDialog : BackofficeWindow
    {
        /// <summary>
        /// Set only by a successful Save, so it is null whenever the dialog closes with false.
        /// </summary>
        public EggGraderEquipment? Result = null;
        private readonly IMessageDialogService _messageDialogService;

        public EggGraderEquipmentModel EggGraderEquipmentModel { get; }

        public List<int> TrackOptions { get; }

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditConsumableCommand), nameof(RemoveConsumableCommand))]
        private EggGraderEquipmentConsumableModel? selectedConsumable;

        public EggGraderEquipmentDetailDialog(int numTracks, EggGraderEquipment? eggGraderEquipment = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            // Track choices run from 1 to numTracks, and a zero or negative count still yields
            // track 1: numTracks 3 gives [1, 2, 3], numTracks 0 gives [1].
            TrackOptions = Enumerable.Range(1, Math.Max(numTracks, 1)).ToList();
            // New equipment starts on track 1, which is always the first entry of TrackOptions.
            EggGraderEquipmentModel = new EggGraderEquipmentModel(eggGraderEquipment ?? new EggGraderEquipment { EggGraderTrack = 1 });

            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Product ids of the listed consumables, skipping rows without a product id and the row
        /// passed as except, so an edited row may keep its own product while the others stay
        /// excluded.
        /// </summary>
        private List<Guid> GetUsedProductIds(EggGraderEquipmentConsumableModel? except = null) =>
            EggGraderEquipmentModel.EggGraderEquipmentConsumables
                .Where(c => c != except && c.Product?.Id != null)
                .Select(c => c.Product!.Id!.Value)
                .ToList();

        [RelayCommand]
        private void AddConsumable()
        {
            var dialog = new EggGraderEquipmentConsumableDetailDialog(GetUsedProductIds());
            if (dialog.ShowDialog() != true || dialog.Result == null)
                return;

            EggGraderEquipmentModel.EggGraderEquipmentConsumables.Add(new EggGraderEquipmentConsumableModel(dialog.Result));
        }

        [RelayCommand(CanExecute = nameof(HasSelectedConsumable))]
        private void EditConsumable()
        {
            if (SelectedConsumable == null)
                return;

            // The dialog edits a clone, so cancelling leaves the listed consumable unchanged.
            var dialog = new EggGraderEquipmentConsumableDetailDialog(GetUsedProductIds(SelectedConsumable), SelectedConsumable.GetEntity().GetClone());
            if (dialog.ShowDialog() != true || dialog.Result == null)
                return;

            // The row is replaced with a new model at the same index rather than changed in place,
            // so the list keeps its order and shows the edited values.
            var index = EggGraderEquipmentModel.EggGraderEquipmentConsumables.IndexOf(SelectedConsumable);
            EggGraderEquipmentModel.EggGraderEquipmentConsumables[index] = new EggGraderEquipmentConsumableModel(dialog.Result);
        }

        [RelayCommand(CanExecute = nameof(HasSelectedConsumable))]
        private void RemoveConsumable()
        {
            if (SelectedConsumable == null)
                return;

            EggGraderEquipmentModel.EggGraderEquipmentConsumables.Remove(SelectedConsumable);
        }

        private bool HasSelectedConsumable() => SelectedConsumable != null;

        [RelayCommand]
        private void Save()
        {
            // A blank or whitespace-only name shows an error and leaves the dialog open with
            // Result unset.
            if (string.IsNullOrWhiteSpace(EggGraderEquipmentModel.Name))
            {
                _messageDialogService.ShowError("Nome inválido ou vazio", "Erro Validação");
                return;
            }

            // The entity is built only after validation passes, just before DialogResult closes
            // the dialog.
            Result = EggGraderEquipmentModel.GetEntity();
            DialogResult = true;
        }

        [RelayCommand]
        private void Cancel() => DialogResult = false;
    }
}
