/*
 * Carries a dialog type and up to two integer arguments under the name ShowDialog. Constructors
 * that receive fewer arguments set the remaining ones to zero.
 */
using UnityEngine;

[System.Serializable]
public class MessageShowDialog : Message {
	public DialogType dialogtype;
	public int arg1;
	public int arg2;
	public MessageShowDialog (DialogType d)
		: base ("ShowDialog")
	{
		dialogtype = d;
		arg1 = 0;
		arg2 = 0;
	}
	public MessageShowDialog (DialogType d, int a1)
		: base ("ShowDialog")
	{
		dialogtype = d;
		arg1 = a1;
		arg2 = 0;
	}
	public MessageShowDialog (DialogType d, int a1, int a2)
		: base ("ShowDialog")
	{
		dialogtype = d;
		arg1 = a1;
		arg2 = a2;
	}
}
