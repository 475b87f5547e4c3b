using UnityEngine;

public class SphereMirror : MonoBehaviour {

	// Use this for initialization
	void Start () {
	   // Accessing mesh gives this object its own copy, so other objects sharing the mesh keep
	   // their UVs.
	   Vector2[] uvs = transform.GetComponent<MeshFilter>().mesh.uv;
	   for (int i=0;i<uvs.Length;i++) {
	       // Mirrors U and keeps V, e.g. (0.2, 0.7) becomes (0.8, 0.7).
	       uvs[i] =  new Vector2 (1-uvs[i].x,uvs[i].y);
	   }
	   transform.GetComponent<MeshFilter>().mesh.uv = uvs;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
