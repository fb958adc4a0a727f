// Stand-in for Unity's UI raycaster (UnityEngine.UI.GraphicRaycaster): it only keeps what blocks its raycasts.
using System;

namespace UnityEngine.UI {
	public class GraphicRaycaster : Behaviour {
		[Flags]
		public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

		public BlockingObjects blockingObjects;
	}
}
