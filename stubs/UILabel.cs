// Stand-in for NGUI's label, which no registry serves: a MonoBehaviour with its text.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
