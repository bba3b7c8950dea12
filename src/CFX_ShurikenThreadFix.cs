/*
 * On enable, turns off emission on the particle systems in this object and its children, waits one
 * frame, then re-enables emission and restarts each.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;
	
	void OnEnable()
    {
		systems = GetComponentsInChildren<ParticleSystem>();

		for(int i = 0; i < systems.Length; ++i)
		{
			systems[i].enableEmission = false;
		}

        StartCoroutine("WaitFrame");
	}

    IEnumerator WaitFrame()
    {
		yield return null;
		foreach(ParticleSystem ps in systems)
		{
			ps.enableEmission = true;
			ps.Play(true);
		}
	}
}
