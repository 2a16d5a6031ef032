// Stand-in for Control Freak 2's touch input: the host sets the touches of the frame.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i) => touches[i];
	}
}
