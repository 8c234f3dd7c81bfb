/*
 * Builds the state of a modal message box: the constructor maps a button set and an icon kind onto
 * visibility flags, a glyph and a colour string, and the view binds to the generated observable
 * properties. Each button's generated command raises RequestClose with the matching result, so the
 * hosting window must subscribe before the user can click; with no subscriber a click does
 * nothing.
 */
using System;

using System.Diagnostics.CodeAnalysis;
using System.Windows;

using Shared.Ui.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.ViewModels
{
    public partial class MessageDialogViewModel : ObservableObject
    {
        /// <summary>
        /// Raised with the result of the clicked button; the subscriber is responsible for closing
        /// the window.
        /// </summary>
        public event Action<MessageDialogResult>? RequestClose;

        /// <summary>
        /// Stored as a hex string for the view to convert; this default stays in place when the
        /// icon is None or unmatched.
        /// </summary>
        [ObservableProperty]
        private string iconColor = "FFFFA500"; // Default Orange

        [ObservableProperty]
        private bool isIconVisible;

        [ObservableProperty]
        private bool isYesButtonVisible;

        [ObservableProperty]
        private bool isNoButtonVisible;

        [ObservableProperty]
        private bool isOkButtonVisible;

        [ObservableProperty]
        private bool isCancelButtonVisible;

        /// <summary>
        /// Stays CircleQuestion when no icon case assigns one, so a hidden icon still has a glyph.
        /// </summary>
        [ObservableProperty]
        private FontAwesomeIcon iconImage = FontAwesomeIcon.CircleQuestion;

        [ObservableProperty]
        private string windowTitle = string.Empty;

        [ObservableProperty]
        private string message = string.Empty;

        public MessageDialogViewModel(string message,string title = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
        {
            WindowTitle = title;
            Message = message;

            // All button flags start false, so only the listed buttons show; a value not matched
            // here leaves the dialog with no visible button.
            switch (button)
            {
                case MessageDialogButton.OK:
                    IsOkButtonVisible = true;

                    break;
                case MessageDialogButton.OKCancel:

                    IsOkButtonVisible = true;
                    IsCancelButtonVisible = true;

                    break;
                case MessageDialogButton.YesNo:

                    IsYesButtonVisible = true;
                    IsNoButtonVisible = true;

                    break;
                case MessageDialogButton.YesNoCancel:

                    IsYesButtonVisible = true;
                    IsNoButtonVisible = true;
                    IsCancelButtonVisible = true;

                    break;
            }

            // None only hides the icon and keeps the default glyph and colour; an unmatched value
            // likewise leaves IsIconVisible false.
            switch (icon)
            {
                case MessageDialogIcon.None:
                    IsIconVisible = false;
                    break;
                case MessageDialogIcon.Information:
                    IconImage = FontAwesomeIcon.Info;
                    IconColor = "FF5F9EA0"; // CadetBlue
                    IsIconVisible = true;
                    break;
                case MessageDialogIcon.Success:
                    IconImage = FontAwesomeIcon.CircleCheck;
                    IconColor = "FFFFFFFF"; // White
                    IsIconVisible = true;
                    break;
                case MessageDialogIcon.Warning:
                    IconImage = FontAwesomeIcon.CircleQuestion;
                    IconColor = "FFFFA500"; // Orange
                    IsIconVisible = true;
                    break;
                case MessageDialogIcon.Error:
                    IconImage = FontAwesomeIcon.Xmark;
                    IconColor = "FFFF0000"; // Red
                    IsIconVisible = true;
                    break;
                case MessageDialogIcon.Question:
                    IconImage = FontAwesomeIcon.CircleQuestion;
                    IconColor = "FF008000"; // Green
                    IsIconVisible = true;
                    break;
            }
        }

        /// <summary>
        /// RelayCommand generates YesCommand for the view to bind; the other three methods below
        /// follow the same pattern.
        /// </summary>
        [RelayCommand]
        void Yes()
        {            
            RequestClose?.Invoke(MessageDialogResult.Yes);
        }

        [RelayCommand]
        void No()
        {
            RequestClose?.Invoke(MessageDialogResult.No);
        }

        [RelayCommand]
        void Ok()
        {
            RequestClose?.Invoke(MessageDialogResult.OK);
        }

        [RelayCommand]
        void Cancel()
        {
            RequestClose?.Invoke(MessageDialogResult.Cancel);
        }
    }
}
