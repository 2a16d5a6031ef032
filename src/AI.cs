/*
 * Enemy component holding the waypoint group that spawned enemies follow.
 */
using UnityEngine;

namespace DOZ.Common
{
	public class AI : MonoBehaviour
	{
		public WaypointGroup waypointGroup;
	}
}
