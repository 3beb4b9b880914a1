/*
 * Holds doactions, the flag each ACT component polls and clears after handling a use.
 */
using System;
using UnityEngine;

[Serializable]
public class BasicUseScript : MonoBehaviour
{
	public bool doactions;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
