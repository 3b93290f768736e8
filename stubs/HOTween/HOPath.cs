// Stand-in for the scene's tween path component: the points a bowled ball follows.
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace AssemblyCSharp
{
	public class HOPath : MonoBehaviour
	{
		public Vector3[] Points;

		public PlugVector3Path MakePlugVector3Path() { return new PlugVector3Path(Points); }
	}
}
