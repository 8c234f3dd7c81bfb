using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// ViewModel que faz a gestão dos Embalamentos (Produto, UOM) do Produto.
    /// </summary>
    public partial class ProductPackagingDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        #region Event Handlers
        public Window? Window { get; set; }
        public event Action<bool, ProductPackaging?>? RequestClose; // true para salvar, false para cancelar.
        #endregion

        private readonly ProductPackagingValidator _productPackagingValidator = new();
        public ObservableCollection<UOM> UOMs { get; } = new();

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private ProductPackagingModel productPackagingModel = new ProductPackagingModel();

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditProductPackagingLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveProductPackagingLineCommand))]
        private ProductPackagingLineModel? selectedProductPackagingLine;

        /// <summary>
        ///   Construtor Principal.
        /// </summary>
        /// <param name="productUoms">A lista de Unidades de Medida do Produto.</param>
        /// <param name="productPackaging">A Entidade Embalamento do Produto.</param>
        public ProductPackagingDetailVM(List<UOM> productUoms, ProductPackaging? productPackaging = null)
        {
            foreach (var uom in productUoms)
                UOMs.Add(uom);

            // The constructor does not await initialization; exceptions are caught inside
            // InitializeAsync, which reports them and requests close instead of letting the
            // fire-and-forget task fault unobserved.
            _ = InitializeAsync(productPackaging);
        }

        #region Commands
        /// <summary>
        ///   Comando que pede um novo Embalamento do Produto.
        /// </summary>
        [RelayCommand]
        private void AddProductPackagingLine()
        {
            // Mostra a Dialog de detalhe do Embalamento do Produto.
            var productPackagingLine = ShowProductPackagingLineDetailDialog();
            if (productPackagingLine == null)
                return;

            // Only a confirmed result from the dialog adds a line; a cancel returns before the
            // collection is touched.
            ProductPackagingModel.ProductPackagingLines.Add(new ProductPackagingLineModel(productPackagingLine));
        }

        /// <summary>
        ///   Interno   -   Faz a abertura da Janela de Produto Embalamento.
        /// </summary>
        [RelayCommand]
        protected void GridDoubleClick()
        {
            // Runs the edit directly, without the CanExecute check, so the null guard inside the
            // edit method is what handles a double-click with no selection.
            EditProductPackagingLine();
        }

        /// <summary>
        ///   Comando que edita o Produto Embalamento selecionado.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanEditProductPackagingLine))]
        private void EditProductPackagingLine()
        {
            if (SelectedProductPackagingLine == null)
                return;

            // Clonar as props do ProductPackagingLines selecionadas.
            // Mostra a Dialog de detalhe do Produto Embalamento.
            var productPackagingLine = SelectedProductPackagingLine.GetEntity().GetClone();
            productPackagingLine = ShowProductPackagingLineDetailDialog(productPackagingLine);
            if (productPackagingLine == null)
                return;

            // Substitui a classe antiga pela nova modelo.
            var index = ProductPackagingModel.ProductPackagingLines.IndexOf(SelectedProductPackagingLine);
            if (index != -1)
                ProductPackagingModel.ProductPackagingLines[index] = new ProductPackagingLineModel(productPackagingLine);
        }
        private bool CanEditProductPackagingLine()
        {
            return SelectedProductPackagingLine != null;
        }

        /// <summary>
        ///   Comando que apaga o Produto Embalamento selecionado.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanRemoveProductPackagingLine))]
        private void RemoveProductPackagingLine()
        {
            if (SelectedProductPackagingLine == null)
                return;

            ProductPackagingModel.ProductPackagingLines.Remove(SelectedProductPackagingLine);
        }
        private bool CanRemoveProductPackagingLine()
        {
            return SelectedProductPackagingLine != null;
        }


        /// <summary>
        ///   Comando faz o Salvamento das alterações.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            var productPackaging = ProductPackagingModel.GetEntity();
            // On failure the validator's reason has already been shown, and the dialog stays open
            // with the edits kept.
            if (!Validate(productPackaging))
                return;

            // true means save, and it is sent with the entity built from the model; Cancel sends
            // false with null.
            RequestClose?.Invoke(true, productPackaging);
        }

        private bool CanSave()
        {
            return ProductPackagingModel.IsChanged;
        }

        /// <summary>
        ///   Comando que faz o Cancelamento das alterações e fecha a Dialog.
        /// </summary>
        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        #endregion

        /// <summary>
        ///   Inicialização dos dados.
        /// </summary>
        private async Task InitializeAsync(ProductPackaging? productPackaging)
        {
            try
            {
                await RefreshDataAsync();
                if (productPackaging == null)
                {
                    PrepareNewProductPackaging();
                } else
                {
                    LoadProductPackaging(productPackaging);
                }
            } catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Inicialização", MessageDialogButton.OK, MessageDialogIcon.Error);
                // Failing initialization closes the dialog as a cancel, so the caller never
                // receives a half-loaded package.
                RequestClose?.Invoke(false, null);
            }
        }

        /// <summary>
        ///   Atualizar os dados de Referência.
        /// </summary>
        public async Task RefreshDataAsync()
        {
            // With no tasks, Task.WhenAll completes at once, so the initialization that awaits
            // this continues synchronously within the constructor.
            await Task.WhenAll();
        }

        /// <summary>
        ///   Faz a preparação de um novo Produto Embalamento.
        /// </summary>
        protected void PrepareNewProductPackaging()
        {
            // Novo Produto Embalamento em modo de Editar.
            ProductPackagingModel = new ProductPackagingModel(new ProductPackaging());
            ProductPackagingModel.UOM = UOMs.FirstOrDefault();
            // Choosing the first UOM sets IsChanged on the model; resetting it keeps Save disabled
            // until the user actually edits a new package. If the list is empty, UOM stays null.
            ProductPackagingModel.IsChanged = false;
        }

        /// <summary>
        ///   Prepara o ViewModel com um Produto Embalamento Existente.
        /// </summary>
        protected void LoadProductPackaging(ProductPackaging productPackaging)
        {
            // Produto Embalamento em modo de Editar, com ProductPackaging.
            ProductPackagingModel = new ProductPackagingModel(productPackaging);
        }

        #region Eventos
        partial void OnProductPackagingModelChanged(ProductPackagingModel? oldValue, ProductPackagingModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ProductPackagingModel_PropertyChanged;
                // The old model is unsubscribed before disposal so its later notifications no
                // longer reach this view model.
                oldValue?.Dispose();
            }

            if (newValue != null)
            {
                // Save depends on IsChanged of the current model, which the
                // NotifyCanExecuteChangedFor attribute cannot see; this subscription keeps the
                // command state in sync with that inner property.
                newValue.PropertyChanged += ProductPackagingModel_PropertyChanged;
            }
        }

        private void ProductPackagingModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Responder a alteração do Property IsChanged.
            if (e.PropertyName == nameof(BaseEntityModel<ProductPackaging>.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }
        #endregion

        #region Funcoes Auxiliares


        /// <summary>
        ///   Mostra o Dialog do Detalhe do Produto Embalamento.
        /// </summary>
        /// <param name="productPackagingLine">Opcional - Caso seja para Editar.</param>
        /// <returns>O Product Embalamento.</returns>
        private ProductPackagingLine? ShowProductPackagingLineDetailDialog(ProductPackagingLine? productPackagingLine = null)
        {
            var dlg = new ProductPackagingLineDetailDialog(
                ProductPackagingModel.ProductPackagingLines.Select(l => l.Product.Id!.Value).Distinct().ToList(),
                productPackagingLine);
            dlg.Owner = Window;
            var dlgResult = dlg.ShowDialog();

            // A null or false dialog result, or a missing Result, is treated as a cancel, and the
            // caller leaves the collection untouched.
            if (dlgResult == null || dlgResult == false || dlg.Result == null)
                return null;

            return dlg.Result;
        }


        protected bool Validate(ProductPackaging productPackaging)
        {
            // Validar o Produto Embalamento.
            // Usar o _productPackagingValidator.
            var productUoms = UOMs.ToList();
            // Validation checks the package against the product's UOM list supplied to the
            // constructor.
            var validationResult = _productPackagingValidator.Validate(productUoms, productPackaging);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        #endregion
    }
}
