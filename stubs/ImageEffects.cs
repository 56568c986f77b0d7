// Stand-ins for the image effects MotionBlur and SSAOEffect, renderer parts from outside the project:
// they keep their settings and draw nothing.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount;
}

public class SSAOEffect : MonoBehaviour
{
}
