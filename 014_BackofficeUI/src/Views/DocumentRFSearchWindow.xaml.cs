/*
 * Opens a search dialog for RF documents, scoped by series and supplier. ActivatorUtilities builds
 * the view model, supplying the three explicit arguments and resolving its other dependencies from
 * the locator's provider. A null pre-selection map is replaced with an empty dictionary. On close,
 * the chosen document and the dialog result are stored.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Backoffice.UI.Views
{
    public partial class DocumentRFSearchWindow : BackofficeWindow
    {
        /// <summary>
        /// Stays null, despite the null-forgiving default, until the view model requests close.
        /// </summary>
        public Document Result = default!;

        #region Construtores
        public DocumentRFSearchWindow(Guid seriesId, Guid supplierId, Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            InitializeComponent();

            // Construção do VM
            var viewModel = ActivatorUtilities.CreateInstance<DocumentRFSearchVM>(ServiceLocator.ServiceProvider, seriesId, supplierId, preSelectedIds ?? new Dictionary<Guid, List<Guid>>());
            viewModel.Window = this;

            DataContext = viewModel;

            // Ligação aos eventos 
            viewModel.RequestClose += ViewModel_RequestClose!;
        }
        #endregion
        /// <summary>
        /// Setting DialogResult ends ShowDialog. Result keeps whatever document was passed, even
        /// when hasResult is false.
        /// </summary>
        private void ViewModel_RequestClose(bool hasResult, Document result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
