// Stand-in for the Unity engine's built-in components (audio, animation, lights, particles, physics
// and navigation): only what src/ calls. Nothing is rendered or heard; the frame loop in Engine.cs
// moves bodies and agents, runs audio clocks and sends trigger enters.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		public float time;

		public void Play()
		{
			if (enabled && clip != null)
			{
				isPlaying = true;
				time = 0;
			}
		}

		internal void Advance(float deltaTime)
		{
			time += deltaTime;
			if (!enabled || !gameObject.activeInHierarchy || time >= clip?.length)
				isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public bool GetBool(string name) => bools.GetValueOrDefault(name);

		public void SetBool(string name, bool value) => bools[name] = value;

		public int GetInteger(string name) => ints.GetValueOrDefault(name);

		public void SetInteger(string name, int value) => ints[name] = value;

		public void SetTrigger(string name) => bools[name] = true;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		internal void Move(float deltaTime)
		{
			if (destination == null)
				return;
			var way = destination.Value - transform.position;
			float step = Math.Min(speed * deltaTime, way.magnitude);
			if (step > 0)
				transform.position = transform.position + way * (step / way.magnitude);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			var unit = direction * (1 / direction.magnitude);
			foreach (var collider in Object.FindObjectsOfType<Collider>())
			{
				var toCenter = collider.transform.position - origin;
				float along = Vector3.Dot(toCenter, unit), r = collider.radius;
				float aside = Vector3.Dot(toCenter, toCenter) - along * along;
				if ((layerMask & 1 << collider.gameObject.layer) == 0 || toCenter.magnitude <= r || aside > r * r)
					continue;
				float distance = along - MathF.Sqrt(r * r - aside);
				if (distance >= 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
