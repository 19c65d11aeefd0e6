/*
 * Base for room parts: enabling a part makes it the static instance, and Inst also stores its id
 * as roomScr.progress. Subclasses override the empty hooks.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class partCore : MonoBehaviour
{
	public static partCore instance;
	
	private void Start()
	{
	}
	
	private void OnEnable()
	{
		instance = this;
	}
	
	public void Inst()
	{
		instance = this;
		roomScr.progress = id;
	}
	
	private void Update()
	{
	}

	protected Vector3 vec;
	
	public int id;

	public virtual void doOne()
	{
		print ("D");
	}

	public virtual void refresh()
	{
	}

	public virtual void keySignal()
	{
		
	}
}
