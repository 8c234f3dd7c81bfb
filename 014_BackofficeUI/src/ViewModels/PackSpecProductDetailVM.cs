/*
 * Drives a dialog for editing how a product is packed under a pack spec, using the units of
 * measure the caller passes in. The constructor copies those units, wraps an existing
 * PackSpecProduct in the model when one is given, and starts InitializeAsync without awaiting it.
 * InitializeAsync loads all pack specs and then points the model's pack spec and quantity units at
 * the matching list instances, or at the first unit for a new record. Save validates the built
 * entity before reporting it through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class PackSpecProductDetailVM : ObservableObject
    {
        private readonly IPackSpecService _packSpecService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;
  
        public Window? Window { get; set; }
 
        /// <summary>
        /// Raised with true and the validated entity on save, or with false and null on cancel.
        /// </summary>
        public event Action<bool, PackSpecProduct?>? RequestClose;

        private readonly PackSpecProductValidator _packSpecProductValidator = new();

        [ObservableProperty]
        private PackSpecProductModel packSpecProductModel = new();

        [ObservableProperty]
        public List<PackSpec> packSpecs = [];

        [ObservableProperty]
        public List<UOM> uoms = [];

        public PackSpecProductDetailVM(List<UOM> productUoms, PackSpecProduct? packSpecProduct = null)
        {
            _packSpecService = ServiceLocator.GetRequiredService<IPackSpecService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            foreach (var productUom in productUoms)
            {
                // Items are added to the existing list instance, so no property change for Uoms is
                // raised here.
                Uoms.Add(productUom);
            }

            if (packSpecProduct is not null)
            {
                PackSpecProductModel = new(packSpecProduct);
            }

            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            await RefreshDataAsync();

            // An Id marks an existing record. Its stored ids are resolved to instances from the
            // loaded lists so that the selectors show them, and any id not found becomes null.
            if (PackSpecProductModel.Id.HasValue)
            {
                PackSpecProductModel.PackSpec = PackSpecs.FirstOrDefault(hut => hut.Id == PackSpecProductModel.PackSpecId);
                PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.QuantityUOMId);
                PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.TotalQuantityUOMId);
            }
            else
            {
                // A new record defaults both units to the first product unit, or to null when the
                // list is empty.
                PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault();
                PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault();
            }

            await Task.CompletedTask;
        }

        protected async Task RefreshDataAsync()
        {
            PackSpecs = await _packSpecService.GetAllAsync();
        }

        protected bool Validate(PackSpecProduct packSpec)
        {
            // The validator receives a new list copied from Uoms, not Uoms itself.
            var result = _packSpecProductValidator.Validate([.. Uoms], packSpec);

            if (!result.IsValid)
            {
                // The validator's Reason is shown, and the dialog stays open.
                _messageDialogService.ShowError(result.Reason, "Erro Validação");

                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Save()
        {
            // The entity is built before validation, so the rules check exactly what would be
            // returned.
            var packSpecProduct = PackSpecProductModel.GetEntity();

            if (!Validate(packSpecProduct))
                return;

            RequestClose?.Invoke(true, packSpecProduct);
        }

        [RelayCommand]
        private void Cancel() => RequestClose?.Invoke(false, null);
    }
}
