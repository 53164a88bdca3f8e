using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;

/// <summary>
/// A conversation shown one message at a time: Start shows the first, NextMessageCommand the
/// next one, and after the last it closes the dialog. While a message scrolls in, Next is ignored
/// until the view calls FinishShowAnimation.
/// </summary>
public class DialogViewModel : BaseViewModel
{
    private readonly List<DialogMessageViewModel> _messages = new List<DialogMessageViewModel>();
    private bool _isShowingMessage;

    public DialogViewModel()
    {
        MessageList = new ObservableCollection<DialogMessageViewModel>();
        NextMessageCommand = new MvxCommand(NextMessage);
    }

    /// <summary>
    /// The messages shown so far.
    /// </summary>
    public ObservableCollection<DialogMessageViewModel> MessageList { get; private set; }

    public ICommand NextMessageCommand { get; private set; }

    protected void AddMessage(string characterName, string message, bool isLeft)
    {
        _messages.Add(new DialogMessageViewModel(this, characterName, message, isLeft));
    }

    public override void Start()
    {
        base.Start();
        NextMessage();
    }

    private void NextMessage()
    {
        if (_isShowingMessage)
            return;
        if (MessageList.Count < _messages.Count)
        {
            _isShowingMessage = true;
            MessageList.Add(_messages[MessageList.Count]);
        }
        else
        {
            Close(this);
        }
    }

    public void FinishShowAnimation()
    {
        _isShowingMessage = false;
    }
}
