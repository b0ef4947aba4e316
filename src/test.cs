/*
 * Each frame logs the renderer's visibility and moves the object one unit along z; the step
 * ignores Time.deltaTime.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour
{
   

    public void Update()
    {

        print("renderer " + renderer.isVisible);

        float z = transform.position.z + 1;
        Vector3 newPosition = this.transform.position;
        newPosition.z = z;
        this.transform.position = newPosition;
    }

  
}
