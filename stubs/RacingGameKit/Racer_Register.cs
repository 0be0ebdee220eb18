// Stand-in for the racing kit's Racer_Register (the kit can't be had here): put on each racer by
// Race_Manager; holds the racer's Racer_Detail, its race flags and the progress Race_Manager
// tracks along the track.
using UnityEngine;

namespace RacingGameKit
{
	public class Racer_Register : MonoBehaviour
	{
		public Racer_Detail RacerDetail = new Racer_Detail();
		public bool IsRacerStarted;
		public bool IsRacerFinished;
		// The nearest waypoint behind the racer (the start of its track segment).
		public Transform ClosestDP;

		// Progress kept by Race_Manager: the track segment the racer is on (-1 before the first
		// look), its arc position on the track, the distance ridden so far (negative on the grid,
		// behind the line) and its finish place (0 while racing).
		internal int segment = -1;
		internal float arc;
		internal float ridden;
		internal int finishOrder;
	}
}
