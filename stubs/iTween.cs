// Stand-in for iTween, an animation plug-in. Animation is the renderer's: nothing to draw here.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeInQuad }
	public enum LoopType { pingPong }

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleAdd (GameObject target, Hashtable args) { }
}
