// Stand-in for the racing kit's Race_Manager (the kit can't be had here), a small working
// replacement. The track is the closed path through the children of DistanceTransformContainer,
// in order. Start puts the racers on a grid just behind the first waypoint; StartRace counts
// 3, 2, 1 a second apart, then 0 and the race is on. Each frame every racer is placed on the path
// to give its distance left, lap and standing.
using System.Collections.Generic;
using UnityEngine;

namespace RacingGameKit
{
	public class Race_Manager : MonoBehaviour
	{
		public int RaceLaps = 3;
		public int RacePlayers = 1;
		public GameObject HumanRacerPrefab;
		public GameObject[] AIRacerPrefab = new GameObject[0];
		public GameObject DistanceTransformContainer;

		public List<Racer_Detail> RegisteredRacers = new List<Racer_Detail>();
		public int CurrentCount = 4;
		public bool IsRaceReady;
		public bool IsRaceStarted;
		public bool IsRaceFinished;
		// Game time since the start (pauses included), until the human racer finishes.
		public float TimeTotal;
		// Length of one lap.
		public float RaceLength;

		// The grid: first row this far behind the first waypoint, rows apart, columns either side.
		const float GridStart = 4f, RowGap = 4f, ColumnHalfGap = 1.5f;
		// Segments looked at on either side of a racer's last one, so it never jumps across the track.
		const int SearchWindow = 2;

		List<Racer_Register> racers = new List<Racer_Register>();
		Transform[] waypoints = new Transform[0];
		Vector3[] points = new Vector3[0];
		float[] segmentStart = new float[0];
		float[] segmentLength = new float[0];
		float countTimer;
		int finishedCount;

		void Start()
		{
			ReadTrack();
			SpawnRacers();
		}

		public void StartRace()
		{
			if (IsRaceReady || IsRaceStarted) return;
			IsRaceReady = true;
			CurrentCount = 3;
			countTimer = 0f;
		}

		void Update()
		{
			if (IsRaceReady)
			{
				countTimer += Time.deltaTime;
				// (a hair under 1 s, so 60 frames of 1/60 s make a second)
				while (IsRaceReady && countTimer >= 0.9999f)
				{
					countTimer -= 1f;
					CurrentCount--;
					if (CurrentCount <= 0)
					{
						CurrentCount = 0;
						IsRaceReady = false;
						IsRaceStarted = true;
					}
				}
			}
			else if (IsRaceStarted && !IsRaceFinished)
			{
				TimeTotal += Time.deltaTime;
			}

			foreach (Racer_Register rr in racers)
			{
				if (!rr) continue;
				rr.IsRacerStarted = IsRaceStarted;
				Track(rr);
			}
			UpdateStandings();
		}

		void ReadTrack()
		{
			int n = DistanceTransformContainer ? DistanceTransformContainer.transform.childCount : 0;
			waypoints = new Transform[n];
			points = new Vector3[n];
			for (int i = 0; i < n; i++)
			{
				waypoints[i] = DistanceTransformContainer.transform.GetChild(i);
				points[i] = waypoints[i].position;
			}
			segmentStart = new float[n];
			segmentLength = new float[n];
			RaceLength = 0f;
			if (n < 2) return;
			for (int i = 0; i < n; i++)
			{
				segmentStart[i] = RaceLength;
				segmentLength[i] = Vector3.Distance(points[i], points[(i + 1) % n]);
				RaceLength += segmentLength[i];
			}
		}

		// AI racers fill the grid from the front (prefabs taken in turn); the human racer is last.
		void SpawnRacers()
		{
			Vector3 origin = points.Length > 0 ? points[0] : transform.position;
			Vector3 forward = points.Length > 1 ? points[1] - origin : transform.forward;
			forward.y = 0f;
			if (forward.magnitude < 0.0001f) forward = Vector3.forward;
			forward = forward.normalized;
			Vector3 right = Vector3.Cross(Vector3.up, forward).normalized;
			Quaternion rotation = Quaternion.LookRotation(forward);

			int aiCount = System.Math.Max(RacePlayers - 1, 0);
			if (AIRacerPrefab == null || AIRacerPrefab.Length == 0) aiCount = 0;
			int slot = 0;
			for (int k = 0; k < aiCount; k++)
			{
				GameObject prefab = AIRacerPrefab[k % AIRacerPrefab.Length];
				if (prefab == null) continue;
				Spawn(prefab, GridSlot(slot++, origin, forward, right), rotation, false);
			}
			if (HumanRacerPrefab != null)
				Spawn(HumanRacerPrefab, GridSlot(slot, origin, forward, right), rotation, true);
		}

		static Vector3 GridSlot(int slot, Vector3 origin, Vector3 forward, Vector3 right)
		{
			int row = slot / 2;
			float side = slot % 2 == 0 ? -ColumnHalfGap : ColumnHalfGap;
			return origin - forward * (GridStart + row * RowGap) + right * side;
		}

		void Spawn(GameObject prefab, Vector3 position, Quaternion rotation, bool isPlayer)
		{
			GameObject racer = (GameObject)Instantiate(prefab, position, rotation);
			Racer_Register rr = racer.GetComponent<Racer_Register>();
			if (rr == null) rr = racer.AddComponent<Racer_Register>();
			rr.RacerDetail = new Racer_Detail();
			rr.RacerDetail.IsPlayer = isPlayer;
			rr.segment = -1;
			RegisteredRacers.Add(rr.RacerDetail);
			racers.Add(rr);
			Track(rr);
			UpdateStandings();
		}

		// Places the racer on the path and adds what it rode since the last look.
		void Track(Racer_Register rr)
		{
			if (rr.IsRacerFinished || points.Length < 2 || RaceLength <= 0f)
			{
				UpdateDetail(rr);
				return;
			}
			Vector3 p = rr.transform.position;
			int n = points.Length;
			int best = -1;
			float bestDistance = float.MaxValue, bestArc = 0f;
			if (rr.segment < 0)
			{
				// First look: the nearest segment anywhere.
				for (int i = 0; i < n; i++)
					Consider(i, p, ref best, ref bestDistance, ref bestArc);
			}
			else
			{
				// Then only near the last one, the last one first (it wins ties).
				Consider(rr.segment, p, ref best, ref bestDistance, ref bestArc);
				for (int d = 1; d <= SearchWindow; d++)
				{
					Consider(((rr.segment - d) % n + n) % n, p, ref best, ref bestDistance, ref bestArc);
					Consider((rr.segment + d) % n, p, ref best, ref bestDistance, ref bestArc);
				}
			}

			if (rr.segment < 0)
			{
				// On the grid, behind the line, the ride starts below 0.
				rr.ridden = bestArc > RaceLength / 2f ? bestArc - RaceLength : bestArc;
			}
			else
			{
				float change = bestArc - rr.arc;
				if (change > RaceLength / 2f) change -= RaceLength;
				if (change <= -RaceLength / 2f) change += RaceLength;
				rr.ridden += change;
			}
			rr.arc = bestArc;
			rr.segment = best;
			rr.ClosestDP = waypoints[best];

			if (IsRaceStarted && rr.ridden >= RaceLaps * RaceLength)
			{
				rr.IsRacerFinished = true;
				rr.finishOrder = ++finishedCount;
				if (rr.RacerDetail.IsPlayer) IsRaceFinished = true;
			}
			UpdateDetail(rr);
		}

		void Consider(int i, Vector3 p, ref int best, ref float bestDistance, ref float bestArc)
		{
			Vector3 a = points[i];
			Vector3 ab = points[(i + 1) % points.Length] - a;
			float length2 = Vector3.Dot(ab, ab);
			float t = length2 > 0f ? Mathf.Clamp01(Vector3.Dot(p - a, ab) / length2) : 0f;
			float distance = Vector3.Distance(p, a + ab * t);
			if (distance < bestDistance)
			{
				best = i;
				bestDistance = distance;
				bestArc = segmentStart[i] + t * segmentLength[i];
			}
		}

		void UpdateDetail(Racer_Register rr)
		{
			Racer_Detail d = rr.RacerDetail;
			int laps = System.Math.Max(RaceLaps, 1);
			if (rr.IsRacerFinished)
			{
				d.RacerDistance = 0f;
				d.RacerLap = laps;
				return;
			}
			d.RacerDistance = RaceLaps * RaceLength - rr.ridden;
			int lap = RaceLength > 0f ? Mathf.FloorToInt(rr.ridden / RaceLength) + 1 : 1;
			d.RacerLap = Mathf.Clamp(lap, 1, laps);
		}

		// 1 = least left to ride; finished racers first, in the order they finished.
		void UpdateStandings()
		{
			List<Racer_Register> order = new List<Racer_Register>();
			foreach (Racer_Register rr in racers)
				if (rr) order.Add(rr);
			order.Sort((a, b) =>
			{
				if (a.IsRacerFinished != b.IsRacerFinished) return a.IsRacerFinished ? -1 : 1;
				if (a.IsRacerFinished) return a.finishOrder.CompareTo(b.finishOrder);
				int c = a.RacerDetail.RacerDistance.CompareTo(b.RacerDetail.RacerDistance);
				return c != 0 ? c : racers.IndexOf(a).CompareTo(racers.IndexOf(b));
			});
			for (int i = 0; i < order.Count; i++)
				order[i].RacerDetail.RacerStanding = i + 1;
		}
	}
}
