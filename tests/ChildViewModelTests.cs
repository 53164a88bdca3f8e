/*
 * Checks that a ChildViewModel subclass exposes the same parent instance it was given, and that a
 * null parent fails at once with an ArgumentNullException whose ParamName is "parent".
 */
using System;
using EvdaFen.MvvmCross.ViewModels;
using Xunit;

public class ChildViewModelTests
{
    private class ParentViewModel : BaseViewModel
    {
    }

    private class SomeChildViewModel : ChildViewModel<ParentViewModel>
    {
        public SomeChildViewModel(ParentViewModel parent) : base(parent)
        {
        }
    }

    [Fact]
    public void AChildKeepsItsParent()
    {
        var parent = new ParentViewModel();
        Assert.Same(parent, new SomeChildViewModel(parent).Parent);
    }

    [Fact]
    public void ANullParentIsRefused()
    {
        var e = Assert.Throws<ArgumentNullException>(() => new SomeChildViewModel(null));
        Assert.Equal("parent", e.ParamName);
    }
}
