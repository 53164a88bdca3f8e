/*
 * Shows and closes view models as Unity views. Show searches the application delegate's assembly
 * for the view type and copies its prefab into the scene. It then makes and starts the view model,
 * sets it on the view and records the pair in _views. Close looks the pair up, disposes the view
 * and destroys its GameObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.MvvmCross.Unity.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using UnityEngine;

namespace Cirrious.MvvmCross.Unity.Views.Presenters
{
    /// <summary>
    /// Shows a view model in the view whose ViewModel property takes its type: the view's prefab
    /// (named by MvxUnityViewAttribute) is loaded from Resources and copied into the scene, and the
    /// new, started view model is set on it. Closing disposes the view and destroys it.
    /// </summary>
    public class MvxModalTabBarNavSupportUnityViewPresenter : IMvxViewPresenter
    {
        private readonly IMvxApplicationDelegate _applicationDelegate;
        private readonly Dictionary<IMvxViewModel, Component> _views = new Dictionary<IMvxViewModel, Component>();

        public MvxModalTabBarNavSupportUnityViewPresenter(IMvxApplicationDelegate applicationDelegate)
        {
            _applicationDelegate = applicationDelegate;
        }

        public virtual void Show(MvxViewModelRequest request)
        {
            // First throws when no type matches, so each view model type that is shown needs a
            // view carrying the attribute.
            Type viewType = _applicationDelegate.GetType().Assembly.GetTypes()
                .First(t => typeof(IMvxView).IsAssignableFrom(t) && t.IsDefined(typeof(MvxUnityViewAttribute), false) && ShowsViewModel(t, request.ViewModelType));
            var attribute = (MvxUnityViewAttribute)viewType.GetCustomAttributes(typeof(MvxUnityViewAttribute), false)[0];
            GameObject viewObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(attribute.PrefabPath));
            Component view = viewObject.GetComponent(viewType);

            // Needs a public parameterless constructor.
            var viewModel = (IMvxViewModel)Activator.CreateInstance(request.ViewModelType);
            // The view model is started before it reaches the view, so a DialogViewModel already
            // holds its first message when the view gets it.
            viewModel.Start();
            ((IMvxView)view).ViewModel = viewModel;
            _views[viewModel] = view;
        }

        private static bool ShowsViewModel(Type viewType, Type viewModelType)
        {
            // The nearest type that declares ViewModel decides: a view whose ViewModel is
            // DialogViewModel matches StartViewModel, which derives from it.
            for (Type type = viewType; type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property.PropertyType.IsAssignableFrom(viewModelType);
            }
            return false;
        }

        public virtual void Close(IMvxViewModel viewModel)
        {
            Component view;
            // A view model not shown here, or one already closed, is ignored.
            if (!_views.TryGetValue(viewModel, out view))
                return;
            _views.Remove(viewModel);
            ((IDisposable)view).Dispose();
            UnityEngine.Object.Destroy(view.gameObject);
        }
    }
}
