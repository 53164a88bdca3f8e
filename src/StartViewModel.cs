using UnityEngine;

/// <summary>
/// The first screen: the opening conversation, read from Resources/Dialogs/Start, one message a
/// line as "left|Name|Text" or "right|Name|Text".
/// </summary>
public class StartViewModel : DialogViewModel
{
    public StartViewModel()
    {
        var dialog = Resources.Load<TextAsset>("Dialogs/Start");
        foreach (var line in dialog.text.Split('\n'))
        {
            var parts = line.Trim().Split('|');
            if (parts.Length == 3)
                AddMessage(parts[1], parts[2], parts[0] == "left");
        }
    }
}
