/*
 * Each frame lifts every mesh vertex by Time.deltaTime, one unit per second in mesh space, and
 * recomputes the bounds to match.
 */
using UnityEngine;

[System.Serializable]

public class vertics : MonoBehaviour
{
   

    public void Update()
    {
       Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;

       Vector3[] vertices = mesh.vertices;
		
		
        for (int i = 0; i < vertices.Length; i++) vertices[i] += Vector3.up * Time.deltaTime;
        
	
		
        mesh.vertices = vertices;
        mesh.RecalculateBounds();
    }
}
