// Stand-in for EleckTek's PauseController (an outside pause helper that can't be had here): while
// activatePause is true the physics step moves nothing.
using UnityEngine;

namespace EleckTek
{
	public class PauseController : MonoBehaviour
	{
		bool paused;

		public bool activatePause
		{
			get { return paused; }
			set
			{
				paused = value;
				Physics.autoSimulation = !value;
			}
		}

		// A paused scene that ends must not leave physics stopped for the next one.
		void OnDestroy()
		{
			Physics.autoSimulation = true;
		}
	}
}
