// Stand-ins for the plug-ins iTween, NGUI and EasyTouch.
using UnityEngine;

public static class iTween
{
	public static void FadeTo(GameObject target, float alpha, float time) => Time.After(time, () => target.GetComponent<Renderer>().alpha = alpha);
}

public class UILabel : MonoBehaviour { public string text; }

public class EasyJoystick : MonoBehaviour { public bool enable = true; }
