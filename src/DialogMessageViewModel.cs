using EvdaFen.MvvmCross.ViewModels;

/// <summary>
/// One message of a dialog: who says it, what, and on which side its bubble stands.
/// </summary>
public class DialogMessageViewModel : ChildViewModel<DialogViewModel>
{
    public DialogMessageViewModel(DialogViewModel parent, string characterName, string message, bool isLeft)
        : base(parent)
    {
        CharacterName = characterName;
        Message = message;
        IsLeft = isLeft;
    }

    public string CharacterName { get; private set; }

    public string Message { get; private set; }

    public bool IsLeft { get; private set; }
}
