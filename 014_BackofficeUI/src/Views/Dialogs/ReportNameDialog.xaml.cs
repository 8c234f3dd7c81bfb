/*
 * Asks the user for a report name in a dialog that is its own binding source. Confirm stays
 * disabled while the name is blank. When confirmed, the name is checked by ReportFileValidator: on
 * failure an error is shown and the dialog stays open; on success the name is copied to Result and
 * the dialog closes with true. Cancel closes it with false.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Backoffice.UI.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using Shared.Wpf.Interfaces;
using Task = System.Threading.Tasks.Task;

namespace Backoffice.UI.Views.Dialogs
{
    [ObservableObject]
    public partial class ReportNameDialog : BackofficeWindow
    {
        /// <summary>
        /// Stays null unless Confirm passes validation, so callers should read it only after a true
        /// dialog result.
        /// </summary>
        public string Result;
        private readonly IMessageDialogService _messageDialogService;
        private readonly bool _selectText;

        public ReportNameDialog(string defaultName = null, bool selectText = false)
        {
            InitializeComponent();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            // A null default becomes empty, which keeps Confirm disabled at first.
            ReportName = defaultName ?? string.Empty;
            _selectText = selectText;
            DataContext = this;
            Loaded += ReportNameDialog_Loaded;
        }

        private void ReportNameDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // ContextIdle priority runs after higher-priority work such as rendering, so the caret
            // and focus act on a displayed text box.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                ReportNameTextBox.CaretIndex = ReportNameTextBox.Text.Length;
                ReportNameTextBox.ScrollToEnd();
                ReportNameTextBox.Focus();
                if (_selectText)
                {
                    // Done after moving the caret, so typing replaces the whole default name.
                    ReportNameTextBox.SelectAll();
                }
            }), DispatcherPriority.ContextIdle);
        }

        private readonly ReportFileValidator _reportFileValidator = new ReportFileValidator();

        /// <summary>
        /// Every change to ReportName re-evaluates CanConfirm, enabling or disabling the Confirm
        /// command.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private string reportName = string.Empty;

        [RelayCommand]
        private void Cancel()
        {
            DialogResult = false;
        }

        protected bool Validate()
        {
            Shared.Common.ValidationResult validationResult = _reportFileValidator.Validate(ReportName);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        private void Confirm()
        {
            // On failure nothing is assigned and the window stays open for another attempt.
            if (!Validate())
                return;

            Result = ReportName;
            // Setting DialogResult closes the modal window.
            DialogResult = true;
        }

        private bool CanConfirm()
        {
            return !string.IsNullOrWhiteSpace(ReportName);
        }
    }
}
