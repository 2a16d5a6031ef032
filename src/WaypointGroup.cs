/*
 * Empty component that spawned enemies are given to follow.
 */
using UnityEngine;

namespace DOZ.Common
{
	public class WaypointGroup : MonoBehaviour
	{
	}
}
