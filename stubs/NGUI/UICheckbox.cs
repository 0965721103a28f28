// Stand-in for the NGUI widget kit: a checkbox. A tap (OnClick) flips it, then sends functionName
// to eventReceiver; checking a box of a radio group (the boxes under radioButtonRoot) unchecks the
// others, and a tap leaves a group's checked box checked.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public Transform radioButtonRoot;
    public GameObject eventReceiver;
    public string functionName;
    bool mChecked;

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            if (value && radioButtonRoot != null)
                Engine.Walk(radioButtonRoot.gameObject, g => { foreach (UICheckbox box in g.GetComponents<UICheckbox>()) box.mChecked = false; });
            if (value || radioButtonRoot == null)
                mChecked = value;
        }
    }

    void OnClick()
    {
        isChecked = !isChecked;
        if (eventReceiver != null)
            eventReceiver.SendMessage(functionName);
    }
}
