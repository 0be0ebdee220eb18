// Stand-in for the racing kit's Racer_Detail (the kit can't be had here): one racer's standing in
// the race, kept up to date by Race_Manager each frame. Not an Inspector-serialized class:
// MyRaceManager's playerDetail stays null until it finds the player's.

namespace RacingGameKit
{
	public class Racer_Detail
	{
		public bool IsPlayer;
		// Distance still to ride to the finish (0 once finished; grows when riding backwards).
		public float RacerDistance;
		// The lap being ridden, from 1 to RaceLaps.
		public int RacerLap = 1;
		// 1 = least left to ride; finished racers keep their finish order.
		public int RacerStanding = 1;
	}
}
