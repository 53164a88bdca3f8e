using Cirrious.MvvmCross.ViewModels;

/// <summary>
/// Base of the game's view models.
/// </summary>
public abstract class BaseViewModel : MvxViewModel
{
}
