/*
 * Backs a dialog that asks for one decimal: the view edits Value, Confirm closes with (true,
 * Value) only when Value lies within the bounds, and Cancel closes with (false, null).
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Shared.Client.ViewModels
{
    public partial class NumericInputDialogViewModel : ObservableObject
    {
        public event Action<bool, decimal?>? RequestClose;

        [ObservableProperty]
        private string windowTitle = string.Empty;

        [ObservableProperty]
        private string label = string.Empty;

        [ObservableProperty]
        private decimal value;

        /// <summary>
        /// Inclusive lower bound; a null max means there is no upper bound.
        /// </summary>
        private readonly decimal min;

        private readonly decimal? max;

        public NumericInputDialogViewModel(string title = "", string label = "", decimal initialValue = 1, decimal min = 1, decimal? max = null)
        {
            WindowTitle = title;
            Label = label;
            Value = initialValue;
            this.min = min;
            this.max = max;
        }

        [RelayCommand]
        private void Confirm()
        {
            // Out-of-range input is ignored and the dialog stays open. With min 1 and max 10, a
            // Value of 0 or 11 does nothing, while 10 closes with (true, 10).
            if (Value < min || (max.HasValue && Value > max.Value))
                return;
            RequestClose?.Invoke(true, Value);
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
