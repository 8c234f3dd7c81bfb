/*
 * View model for a detail form that creates, edits, duplicates, deletes and browses units of
 * measure of the Global type. Construction resolves services, subscribes to category change events
 * and starts loading the category list, then either a blank record or the given unit. Every path
 * that changes the shown record replaces UomModel with a new UOMModel instead of editing it in
 * place, so the bound form and the command states follow. Saving runs field checks first, then
 * checks against all stored units, and reloads the saved record on success.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class GlobalUomDetailVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        private readonly IUOMCategoryService _uomCategoryService;

        public Window? Window { get; set; }

        [ObservableProperty]
        public partial ObservableCollection<UOMCategory> UomCategories { get; set; } = [];

        /// <summary>
        /// Duplicate and Delete are re-evaluated only when this property is reassigned, which is
        /// why PrepareNewUom, DuplicateUom and LoadUomAsync each assign a new model.
        /// </summary>
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DuplicateCommand)), NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        public partial UOMModel UomModel { get; set; } = new();

        public GlobalUomDetailVM(UOM? uom = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _uomCategoryService = ServiceLocator.GetRequiredService<ApiUOMCategoryService>();

            // Any change to stored UOMCategory entities reloads the category list, keeping the
            // current selection where its Id still exists.
            _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOMCategory, Guid>>(evt =>
            {
                RefreshUomCategories();
            });

            // A null unit opens a blank new record; otherwise the unit with that Id is loaded.
            InitializeAsync(uom?.Id);
        }

        private async Task InitializeAsync(Guid? uomId)
        {
            try
            {
                // Categories load first because LoadUomAsync matches the unit's CategoryId against
                // UomCategories.
                await RefreshUomCategories();

                if (uomId == null)
                {
                    PrepareNewUom();
                }
                else
                {
                    await LoadUomAsync(uomId.Value);
                }
            }
            catch (Exception ex)
            {
                // Errors thrown by LoadUomAsync, such as a unit that is not found or is not
                // Global, end up here as an error dialog.
                _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
            }
        }

        protected async Task RefreshData()
        {
            await Task.WhenAll(RefreshUomCategories());
        }

        protected async Task RefreshUomCategories()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                UomCategories.Clear();

                List<UOMCategory> categories = await _uomCategoryService.GetAllAsync(null, false);
                // The selected category is remembered by Id because the refreshed list holds new
                // instances; the old object would not match any item.
                Guid? selectedUomCategoryId = null;
                if (UomModel.Category != null)
                {
                    selectedUomCategoryId = UomModel.Category.Id;
                }

                // The category is cleared before refilling, then set again to the refreshed
                // instance with the same Id. If that Id is gone, the category stays null and
                // ValidateInputs will reject a save.
                UomModel.Category = null;
                foreach (UOMCategory c in categories)
                {
                    UomCategories.Add(c);
                }

                if (selectedUomCategoryId != null)
                    UomModel.Category = UomCategories.FirstOrDefault(u => u.Id == selectedUomCategoryId);
            });
        }

        protected void PrepareNewUom()
        {
            UomModel = new UOMModel
            {
                UomType = UomType.Global,
                IsActive = true
            };
        }

        protected void DuplicateUom()
        {
            UOM uom = UomModel.GetEntity();
            // With no Id the copy is treated as a new record on save. It keeps the original's
            // abbreviation, so ValidateDatabase rejects it until the abbreviation is changed.
            uom.Id = null;
            uom.Name += " (copia)";
            UomModel = new UOMModel(uom);
        }

        private async Task LoadUomAsync(Guid uomId)
        {
            UOM uom = await _uomService.FindByIdAsync(uomId) ?? throw new Exception("Unidade não encontrada");

            if (uom.UomType != UomType.Global)
                throw new Exception("Unidade não é do tipo Global");

            // Locate category instance
            if (uom.CategoryId != null)
            {
                // If no loaded category has this Id, Category stays null.
                uom.Category = UomCategories.FirstOrDefault(u => u.Id == uom.CategoryId);
            }

            UomModel = new UOMModel(uom);
        }

        protected bool ValidateInputs()
        {
            // Checks run in order and stop at the first failure with one warning; for example, a
            // Factor of 0 or -5 fails the third check.
            if (UomModel.Category == null)
            {
                _messageDialogService.Show("Categoria inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (string.IsNullOrWhiteSpace(UomModel.Abbreviation))
            {
                _messageDialogService.Show("Abreviatura inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (UomModel.Factor <= 0)
            {
                _messageDialogService.Show("Fator de Conversão inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }

        protected async Task<bool> ValidateDatabase()
        {
            // Runs after ValidateInputs, so UomModel.Category is not null when its Id is read
            // below.
            List<UOM> uomsDb = await _uomService.GetAllAsync();

            // Abbreviations are compared with exact, case-sensitive string equality; a match on
            // the record's own Id is allowed so an edit can keep its abbreviation.
            UOM? uomWithSameAbbreviation = uomsDb.FirstOrDefault(u => u.Abbreviation == UomModel.Abbreviation);
            if (uomWithSameAbbreviation != null && uomWithSameAbbreviation.Id != UomModel.Id)
            {
                _messageDialogService.Show("Abreviatura já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            // The record being edited is left out. Example: a category holds only reference unit
            // A. A new non-reference unit B passes, a new reference unit B fails, and editing A to
            // non-reference fails because no reference unit would remain.
            List<UOM> categoryUoms = uomsDb.Where(u => u.Id != UomModel.Id && u.CategoryId == UomModel.Category!.Id).ToList();
            if (!UomModel.IsReferenceUnit)
            {
                if (!categoryUoms.Any(u => u.IsReferenceUnit ))
                {
                    _messageDialogService.Show("Categoria não tem nenhuma unidade de referência", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }
            }
            else if (categoryUoms.Any(u => u.IsReferenceUnit && u.Id != UomModel.Id))
            {
                _messageDialogService.Show("Categoria já tem uma unidade de referência", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }

		[RelayCommand]
		public async Task Save()
		{
			if (!ValidateInputs())
				return;

			if (!await ValidateDatabase())
				return;

            UOM uom = UomModel.GetEntity();
            // The category object is removed from the entity before saving; the reload below finds
            // it again in UomCategories by CategoryId.
            uom.Category = null;
            // The message is chosen before saving, since the reload gives the record an Id either
            // way.
            string message = uom.Id == null ? "Registo Criado!" : "Registo Atualizado!";

			try
			{
				Guid uomId = await _uomService.SaveAsync(uom);
				await LoadUomAsync(uomId);
				_messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
			}
			catch (Exception ex)
			{
				StringBuilder sb = new();
				// Walks the inner-exception chain and puts each message on its own line, outermost
				// first.
				while (ex != null)
				{
					sb.AppendLine(ex.Message);
					ex = ex.InnerException;
				}

				_messageDialogService.ShowError("Erro: " + sb,"Erro");
			}
		}

		[RelayCommand]
        private void New()
        {
            PrepareNewUom();
        }

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateUom();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (_messageDialogService.Show("Tem a certeza que quer apagar esta unidade?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question)
                != MessageDialogResult.Yes)
                return;

            try
            {
                // After a successful delete the form resets to a blank new record; a failed delete
                // leaves the current record shown.
                await _uomService.DeleteAsync(UomModel.GetEntity());
                PrepareNewUom();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar unidade: " + ex.Message, "Apagar Unidade", MessageDialogButton.OK, MessageDialogIcon.Warning);
            }
        }

        protected bool CanDelete()
        {
            // Requires a stored record that is not a system base unit.
            return UomModel.Id.HasValue && UomModel.IsSystemBaseUnit == false;
        }

        [RelayCommand]
        private async Task First()
        {
            UOM? uom = await _uomService.GetFirstAsync(new UomFilter { UomType = UomType.Global });
            // Skips the reload when the first Global unit is already the one shown.
            if (uom != null && uom.Id != UomModel.Id)
                await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // An unsaved record has no position to step from, so Next does nothing.
            if (UomModel.Id == null) return;
            UOM? uom = await _uomService.GetNextAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Global });
            if (uom != null && uom.Id != UomModel.Id)
                await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            // Same as Next: a record without an Id cannot be a starting point.
            if (UomModel.Id == null) return;
            UOM? uom = await _uomService.GetPreviousAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Global });
            if (uom != null && uom.Id != UomModel.Id)
                await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            // Like First, reloads only when the last Global unit differs from the one shown.
            UOM? uom = await _uomService.GetLastAsync(new UomFilter { UomType = UomType.Global });
            if (uom != null && uom.Id != UomModel.Id)
                await LoadUomAsync(uom.Id!.Value);
        }

        /// <summary>
        /// Only a stored record (one with an Id) can be duplicated.
        /// </summary>
        protected bool CanDuplicate() => UomModel.Id != null;
    }
}
