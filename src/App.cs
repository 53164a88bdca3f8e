/*
 * Registers StartViewModel as the first view model the MvvmCross application opens at startup.
 */
using Cirrious.MvvmCross.ViewModels;

public class App : MvxApplication
{
    public App()
    {
        this.RegisterAppStart<StartViewModel>();
    }
}
