// Stand-in for MvvmCross (Cirrious.MvvmCross): view models, commands, the application and its start,
// views and presenters, and the setup base, as the game's scripts and its start use them.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Start();
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; private set; }
    }

    public abstract class MvxViewModel : IMvxViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void Start()
        {
        }

        protected bool ShowViewModel<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(TViewModel)));
            // This always returns true in this stub, while in MvvmCross the result comes from the
            // view dispatcher's show call.
            return true;
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            Mvx.Resolve<IMvxViewPresenter>().Close(viewModel);
            return true;
        }

        public void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }
    }

    public class MvxCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null)
        {
            Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(TViewModel)));
        }
    }

    public class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }
}

namespace Cirrious.MvvmCross.Views
{
    public interface IMvxView
    {
        object DataContext { get; set; }
        IMvxViewModel ViewModel { get; set; }
    }

    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void Close(IMvxViewModel viewModel);
    }
}

namespace Cirrious.MvvmCross.Platform
{
    /// <summary>
    /// Sets up a run: a fresh IoC, the app, the presenter and the binding registries.
    /// </summary>
    public abstract class MvxSetup
    {
        public virtual void Initialize()
        {
            // The app's constructor registers its start, so the IoC must be fresh before it.
            Mvx.Reset();
            MvxApplication app = CreateApp();
            app.Initialize();
            Mvx.RegisterSingleton<IMvxViewPresenter>(CreateViewPresenter());

            var factories = new MvxTargetBindingFactoryRegistry();
            FillTargetFactories(factories);
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(factories);

            var names = new MvxBindingNameRegistry();
            FillBindingNames(names);
            Mvx.RegisterSingleton<IMvxBindingNameRegistry>(names);
        }

        protected abstract MvxApplication CreateApp();

        protected abstract IMvxViewPresenter CreateViewPresenter();

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected virtual void FillBindingNames(IMvxBindingNameRegistry registry)
        {
        }
    }
}
