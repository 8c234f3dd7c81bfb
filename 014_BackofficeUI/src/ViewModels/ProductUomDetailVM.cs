/*
 * Backs a window for editing product-type UOM records. The constructor resolves its services,
 * reloads the base list whenever categories change, groups that list by category, and starts
 * loading without waiting for it. Loading fills BaseUoms with active general UOMs before it loads
 * the requested record or prepares a new one, so that the record's BaseUom can be matched against
 * the list. Saving and navigating both reload through LoadUomAsync, and RequestClose reports how
 * the window ends.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductUomDetailVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        /// <summary>
        /// When true, a successful save closes the window with the saved Id instead of reloading
        /// the record and showing a message.
        /// </summary>
        private readonly bool _fast;

        public Window? Window { get; set; }
        /// <summary>
        /// Raised with false and no Id on Cancel, and with true and the saved Id after a save in
        /// fast mode.
        /// </summary>
        public event Action<bool, Guid?>? RequestClose;

        public ICollectionView BaseUomsView => CollectionViewSource.GetDefaultView(BaseUoms);

        [ObservableProperty] private ObservableCollection<UOM> baseUoms = new();
        /// <summary>
        /// Duplicate and Delete both depend on the model's Id, so replacing the whole model
        /// re-evaluates whether they are available.
        /// </summary>
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DuplicateCommand), nameof(DeleteCommand))]
        private UOMModel uomModel = new();

        private readonly UomValidator _uomValidator = new();

        public ProductUomDetailVM(UOM? uom = null, bool fast = false)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _fast = fast;

            // Reloads the base list, whose items are grouped by Category, whenever categories
            // change; the task is not awaited.
            _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOMCategory, Guid>>(evt => { _ = RefreshBaseUoms(); });
            BaseUomsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(u => u.Category));
            // Not awaited, so the constructor returns before any data is loaded.
            _ = InitializeAsync(uom?.Id);
        }

        private async Task InitializeAsync(Guid? uomId)
        {
            // The base list must be filled first, because LoadUomAsync and PrepareNewUom both look
            // up their BaseUom in BaseUoms and would get null from an empty list.
            await RefreshBaseUoms();
            if (uomId.HasValue)
                await LoadUomAsync(uomId.Value);
            else
                PrepareNewUom();
        }

        protected async Task RefreshData()
        {
            await Task.WhenAll(RefreshBaseUoms());
        }

        protected async Task RefreshBaseUoms()
        {
            var filter = new UomFilter
            {
                UomType = UomType.General,
                IsActive = true
            };

            // Passes Category by name, which is the property the view groups on.
            var globalUoms = await _uomService.GetAllAsync(null, filter, new[] { nameof(UOM.Category) });

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The selection is kept by Id because Clear drops the old instances. After the
                // reload, the model points to the new instance with the same Id, or to null if
                // that UOM is no longer returned.
                var selectedBaseUomId = UomModel.BaseUom?.Id;

                BaseUoms.Clear();
                foreach (var u in globalUoms)
                    BaseUoms.Add(u);

                BaseUomsView.Refresh();

                UomModel.BaseUom = selectedBaseUomId == null
                    ? null
                    : BaseUoms.FirstOrDefault(u => u.Id == selectedBaseUomId);
            });
        }

        protected void PrepareNewUom()
        {
            // UOM.BaseUnitId picks the default base. If that unit is not in the loaded list, the
            // new record starts with no base.
            var baseUnit = BaseUoms.FirstOrDefault(u => u.Id == UOM.BaseUnitId);
            UomModel = new UOMModel
            {
                UomType = UomType.Product,
                BaseUom = baseUnit,
                IsActive = true
            };
        }

        protected void DuplicateUom()
        {
            var currentUom = UomModel.GetEntity();
            // Clearing Id turns the copy into a new record: Save creates it, and Duplicate and
            // Delete stay unavailable until it is saved.
            currentUom.Id = null;
            currentUom.Name = currentUom.Name + " (copia)";
            UomModel = new UOMModel(currentUom);
        }

        private async Task LoadUomAsync(Guid uomId)
        {
            var uom = await _uomService.FindByIdAsync(uomId);

            // Both checks throw instead of returning. When they are reached from Save, the
            // exception lands in its catch block and is shown as an error.
            if (uom == null) throw new Exception("Unidade não encontrada");
            if (uom.UomType != UomType.Product) throw new Exception("Unidade não é do tipo Produto");

            // Swaps in the instance held in BaseUoms, so the model and the list share the same
            // object. A base that is outside the list becomes null.
            if (uom.BaseUomId != null)
                uom.BaseUom = BaseUoms.FirstOrDefault(u => u.Id == uom.BaseUomId);

            UomModel = new UOMModel(uom);
        }

        protected bool ValidateInputs(UOM uom)
        {
            var result = _uomValidator.Validate(uom);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason!, "Erro Validação");
                return false;
            }
            return true;
        }

        protected async Task<bool> ValidateDatabase(UOM uom)
        {
            await Task.CompletedTask;
            return true;
        }

        [RelayCommand]
        protected void Cancel() => RequestClose?.Invoke(false, null);

        [RelayCommand]
        public async Task Save()
        {
            var uom = UomModel.GetEntity();

            if (!ValidateInputs(uom)) return;
            if (!await ValidateDatabase(uom)) return;

            // Chosen before saving, while a new record still has no Id. For example, a duplicate
            // whose Id was cleared reports creation.
            var successMsg = uom.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var id = await _uomService.SaveAsync(uom);

                if (_fast)
                {
                    RequestClose?.Invoke(true, id);
                    return;
                }

                // Reloads by the returned Id, so the form shows the stored record with its Id,
                // which enables Duplicate and Delete.
                await LoadUomAsync(id);
                _messageDialogService.Show(successMsg, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                var sb = new StringBuilder();
                // Walks the InnerException chain and writes one message per line, so a wrapped
                // failure shows every level. The loop stops when InnerException is null.
                while (ex != null) { sb.AppendLine(ex.Message); ex = ex.InnerException!; }
                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
        }

        [RelayCommand] private void New() => PrepareNewUom();

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate() => DuplicateUom();

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            var result = _messageDialogService.Show(
                "Tem a certeza que quer apagar esta unidade?",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question);

            if (result != MessageDialogResult.Yes) return;

            try
            {
                await _uomService.DeleteAsync(UomModel.GetEntity());
                // After deletion the form resets to a blank new record, since the one shown no
                // longer exists.
                PrepareNewUom();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar unidade: " + ex.Message, "Apagar Unidade", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Unsaved records and the system base unit cannot be deleted.
        /// </summary>
        protected bool CanDelete() => UomModel.Id != null && !UomModel.IsSystemBaseUnit;

        [RelayCommand]
        private async Task First()
        {
            var uom = await _uomService.GetFirstAsync(new UomFilter { UomType = UomType.Product });
            // Does nothing when the found record is already shown, which keeps its unsaved edits
            // in place.
            if (uom == null || uom.Id == UomModel.Id) return;
            await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous need a stored record to step from, so on a new record they do
            // nothing. First and Last still work.
            if (UomModel.Id == null) return;
            var uom = await _uomService.GetNextAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Product });
            if (uom == null || uom.Id == UomModel.Id) return;
            await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (UomModel.Id == null) return;
            var uom = await _uomService.GetPreviousAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Product });
            if (uom == null || uom.Id == UomModel.Id) return;
            await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            var uom = await _uomService.GetLastAsync(new UomFilter { UomType = UomType.Product });
            if (uom == null || uom.Id == UomModel.Id) return;
            await LoadUomAsync(uom.Id!.Value);
        }

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => UomModel.Id != null;
    }
}
