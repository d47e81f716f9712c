using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Password field with custom mask and e-mail validation that also swaps characters.
/// </summary>
public class input_field : MonoBehaviour
{
    public InputField mainInputField;

    // Start is called before the first frame update
    void Start()
    {
        mainInputField.contentType = InputField.ContentType.Password;
        mainInputField.interactable = true;
        // Index 2 of the string picks the third character as mask.
        mainInputField.asteriskChar = "@#$%^&*()@"[2];
        mainInputField.characterValidation = InputField.CharacterValidation.EmailAddress;
        mainInputField.onValidateInput += validate_text;
        mainInputField.onEndEdit.AddListener(SubmitName);
    }

    char validate_text(string txt, int n, char c)
    {
        // Every typed '$' is stored as '#'.
        if (c == '$')
        {
            c = '#';
        }
        return c;
    }

    private void SubmitName(string password)
    {
        // Runs on end of editing, including when focus is lost; the password is logged masked.
        Debug.Log(new string(mainInputField.asteriskChar, password.Length));
    }
}
