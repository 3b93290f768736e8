// Stand-in for HOTween's plugins: a Vector3 end value, one axis (X or Y), or a path through
// HOPath's points.
using UnityEngine;

namespace Holoville.HOTween.Plugins
{
	public abstract class ABSTweenPlugin
	{
		internal bool relative;

		/// <summary>The value a fraction f of the way from the start value.</summary>
		internal abstract Vector3 At(Vector3 from, float f);

		protected static float Lerp(float a, float b, float f) { return a + (b - a) * f; }
	}

	public class PlugVector3 : ABSTweenPlugin
	{
		readonly Vector3 end;

		public PlugVector3(Vector3 endValue) { end = endValue; }

		internal override Vector3 At(Vector3 from, float f)
		{
			Vector3 to = relative ? from + end : end;
			return new Vector3(Lerp(from.x, to.x, f), Lerp(from.y, to.y, f), Lerp(from.z, to.z, f));
		}
	}

	public class PlugVector3X : ABSTweenPlugin
	{
		readonly float end;

		public PlugVector3X(float endValue) { end = endValue; }

		internal override Vector3 At(Vector3 from, float f)
		{
			return new Vector3(Lerp(from.x, relative ? from.x + end : end, f), from.y, from.z);
		}
	}

	public class PlugVector3Y : ABSTweenPlugin
	{
		readonly float end;

		public PlugVector3Y(float endValue) { end = endValue; }

		internal override Vector3 At(Vector3 from, float f)
		{
			return new Vector3(from.x, Lerp(from.y, relative ? from.y + end : end, f), from.z);
		}
	}

	/// <summary>Moves along the points at an even speed.</summary>
	public class PlugVector3Path : ABSTweenPlugin
	{
		readonly Vector3[] points;

		public PlugVector3Path(Vector3[] pathPoints) { points = (Vector3[])pathPoints.Clone(); }

		public PlugVector3Path Is2D(bool is2D) { return this; }

		/// <summary>
		/// The path here runs along straight legs between the points, and from and relative are
		/// ignored. HOTween's path plugin draws a curved path by default.
		/// </summary>
		internal override Vector3 At(Vector3 from, float f)
		{
			float total = 0;
			for (int i = 1; i < points.Length; i++) total += Length(points[i] - points[i - 1]);
			float left = f * total;
			for (int i = 1; i < points.Length; i++) {
				Vector3 leg = points[i] - points[i - 1];
				float length = Length(leg);
				if (left <= length && length > 0) return points[i - 1] + leg * (left / length);
				left -= length;
			}
			return points[points.Length - 1];
		}

		static float Length(Vector3 v) { return (float)System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }
	}
}
