// Stand-in for NGUI, the UI plug-in, which is not on these machines: a label with its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}
