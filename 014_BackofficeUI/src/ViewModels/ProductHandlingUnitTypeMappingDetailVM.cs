/*
 * Backs a dialog that creates or edits a product handling unit type mapping with a quantity, a
 * handling unit type and a unit of measure. The constructor gets its services from the service
 * locator, wraps any given mapping in a model and starts loading the handling unit type and UOM
 * lists, after which it sets the model's selections. Save validates the model and, if that passes,
 * raises RequestClose with true and the entity; Cancel raises it with false. Closing the window is
 * left to whoever handles RequestClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductHandlingUnitTypeMappingDetailVM : ObservableObject
    {
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;

        public Window? Window { get; set; }
        [ObservableProperty]
        private ProductHandlingUnitTypeMappingModel productHandlingUnitTypeMappingModel = new ProductHandlingUnitTypeMappingModel();

        [ObservableProperty]
        public List<HandlingUnitType> handlingUnitTypes = new List<HandlingUnitType>();

        [ObservableProperty]
        public List<UOM> uoms = new List<UOM>();

        /// <summary>
        /// The flag tells the listener whether the user saved. With true it carries the entity
        /// built from the model; with false, from Cancel, it carries null.
        /// </summary>
        public event Action<bool, ProductHandlingUnitTypeMapping>? RequestClose;
        public ProductHandlingUnitTypeMappingDetailVM(ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
        {
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();

            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

            _uomService = ServiceLocator.GetRequiredService<IUOMService>(); 

            // Without a mapping the default empty model is kept, whose Id has no value, so
            // InitializeAsync treats it as new.
            if (productHandlingUnitTypeMapping != null)
            {
                ProductHandlingUnitTypeMappingModel = new ProductHandlingUnitTypeMappingModel(productHandlingUnitTypeMapping);
            }

            // This call is not awaited, so the constructor returns before the lists load and
            // before the selections are set.
            InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            await RefreshDataAsync();

            // An existing mapping gets its handling unit type and UOM matched by their stored ids.
            // If no list entry matches, the property stays null and Validate then blocks the save.
            if (ProductHandlingUnitTypeMappingModel.Id.HasValue)
            {
                ProductHandlingUnitTypeMappingModel.HandlingUnitType = HandlingUnitTypes.FirstOrDefault(hut => hut.Id == ProductHandlingUnitTypeMappingModel.HandlingUnitTypeId);
                ProductHandlingUnitTypeMappingModel.UOM = Uoms.FirstOrDefault(uom => uom.Id == ProductHandlingUnitTypeMappingModel.UOMId);
            }
            else
            {
                // A new mapping defaults to the first entry of each list, or to null when a list
                // is empty.
                ProductHandlingUnitTypeMappingModel.HandlingUnitType = HandlingUnitTypes.FirstOrDefault();
                ProductHandlingUnitTypeMappingModel.UOM = Uoms.FirstOrDefault();
            }

            await Task.CompletedTask;
        }

        protected async Task RefreshDataAsync()
        {
            // Assigning the generated properties raises change notifications, so bound lists
            // refresh.
            HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();

            Uoms = await _uomService.GetAllAsync();
        }

        protected bool Validate()
        {
            // The checks run in order and only the first failure's message is shown. A quantity of
            // 0 fails; any other value passes this check.
            if(ProductHandlingUnitTypeMappingModel.Quantity == 0)
            {
                _messageDialogService.Show("Quantidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (ProductHandlingUnitTypeMappingModel.HandlingUnitType == null)
            {
                _messageDialogService.Show("Unidade de Manuseamento inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (ProductHandlingUnitTypeMappingModel.UOM == null)
            {
                _messageDialogService.Show("Unidade de Medida inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }

        [RelayCommand]
        void Save()
        {
            // On a failed check RequestClose is not raised, so the dialog stays open for
            // correction.
            if (!Validate())
            {
                return;
            }

            RequestClose?.Invoke(true, ProductHandlingUnitTypeMappingModel.GetEntity());
        }

        [RelayCommand]
        void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
