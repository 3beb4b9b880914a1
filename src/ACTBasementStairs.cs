/*
 * Holds a public opendoor flag; its Start and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTBasementStairs : MonoBehaviour
{
	public bool opendoor;
	
	public virtual void Start()
	{
	}
	
	public virtual void Main()
	{
	}
}
