/*
 * Base view model for dialogs that carries a title, a size and a boolean result, and closes the
 * dialog by broadcasting a RequestCloseDialogMessage through the default MVVM Light messenger. Ok
 * runs Validate first, and only when it passes does it set Result to true and request the close.
 * Cancel always sets Result to false and closes. Close is routed to Ok, so closing the window
 * behaves like confirming it. Clone and CopyFrom let a caller edit a copy and then write it back.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    public class DialogViewModel : ValidatingViewModel
    {
        public bool _result;
        private string _title;
        private double _height;
        private double _width;

        public RelayCommand OkCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        public RelayCommand CloseCommand { get; private set; }

        public bool Result
        {
            get { return _result; }
            set
            {
                _result = value;
                RaisePropertyChanged(() => Result);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                RaisePropertyChanged(() => Height);
            }
        }

        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                RaisePropertyChanged(() => Width);
            }
        }

        public DialogViewModel()
        {
            _result = false;
            // OkCommand's availability comes from OnOkCanExecute, which subclasses can override;
            // Close and Cancel are always enabled.
            OkCommand = new RelayCommand(OnOk, OnOkCanExecute);
            CloseCommand = new RelayCommand(OnClose);
            CancelCommand = new RelayCommand(OnCancel);
        }

        public virtual bool OnOkCanExecute()
        {
            return true;
        }

        public virtual DialogViewModel Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the same command instances, and
            // those commands still call the original object's methods.
            return (DialogViewModel) MemberwiseClone();
        }

        public virtual void OnOk()
        {
            if (Validate())
            {
                Result = true;
                RequestClose();
            }
        }

        public virtual void OnCancel()
        {
            Result = false;
            RequestClose();
        }

        public virtual void OnClose()
        {
            OnOk();
        }

        protected void RequestClose()
        {
            // Nothing here closes a window; the dialog closes only if a receiver registered for
            // this message type acts on it.
            RequestCloseDialogMessage m = new RequestCloseDialogMessage { DialogResult = Result, DialogViewModel = this };

            Messenger.Default.Send(m);
        }

        public virtual void CopyFrom(DialogViewModel src)
        {
            Result = src.Result;
            Title = src.Title;
            Height = src.Height;
            Width = src.Width;
        }
    }
}
