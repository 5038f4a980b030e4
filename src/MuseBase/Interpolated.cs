// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

namespace MuseBase.Util
{
	/// <summary>
	/// Eases a value from where it was toward the latest data point at rate per second: LerpWeight
	/// goes from 0 to 1 over 1/rate seconds after each point.
	/// </summary>
	public class InterpolatedVector
	{
		Vector3 from, to;
		readonly float rate;
		float dataTime;

		public Vector3 Value;

		public InterpolatedVector(Vector3 start, float rate) {
			Value = from = to = start;
			this.rate = rate;
			dataTime = Time.time;
		}

		public float TimeSinceData { get { return Time.time - dataTime; } }
		public float LerpWeight { get { return Mathf.Clamp01(TimeSinceData * rate); } }

		public void AddDataPoint(Vector3 point) {
			from = Value;
			to = point;
			dataTime = Time.time;
		}

		public void Update() {
			Value = Vector3.Lerp(from, to, LerpWeight);
		}
	}

	/// <summary>The same for a rotation.</summary>
	public class InterpolatedQuaternion
	{
		Quaternion from, to;
		readonly float rate;
		float dataTime;

		public Quaternion Value;

		public InterpolatedQuaternion(Quaternion start, float rate) {
			Value = from = to = start;
			this.rate = rate;
			dataTime = Time.time;
		}

		public void AddDataPoint(Quaternion point) {
			from = Value;
			to = point;
			dataTime = Time.time;
		}

		public void Update() {
			Value = Quaternion.Lerp(from, to, Mathf.Clamp01((Time.time - dataTime) * rate));
		}
	}

	/// <summary>Eases a transform's local pose toward the latest data point.</summary>
	public class InterpolatedTransform
	{
		readonly Transform target;
		readonly InterpolatedVector position;
		readonly InterpolatedQuaternion rotation;

		public InterpolatedTransform(Transform target, float rate) {
			this.target = target;
			position = new InterpolatedVector(target.localPosition, rate);
			rotation = new InterpolatedQuaternion(target.localRotation, rate);
		}

		public void AddDataPoint(Quaternion rot, Vector3 pos) {
			rotation.AddDataPoint(rot);
			position.AddDataPoint(pos);
		}

		public void Update() {
			position.Update();
			rotation.Update();
			target.localPosition = position.Value;
			target.localRotation = rotation.Value;
		}
	}
}
