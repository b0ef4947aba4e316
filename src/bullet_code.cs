/*
 * Moves a bullet along the z axis every frame and destroys it once z falls below -150 or it
 * touches an object named Tpose. When the player flag is set and the bullet touches an object
 * named enemy, it turns off that collider, sets the enemy's notkilled to false, leaves smoke and
 * destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class bullet_code : MonoBehaviour
{
    public bool player;
    public float speed;
    public GameObject smoke_prefab;
    private GameObject smoke;

    public virtual void Update()
    {
        // Adds speed once per frame with no deltaTime scaling, so the distance covered depends on
        // frame rate.
        float z = transform.position.z + speed;
        Vector3 vector = transform.position;
        vector.z = z;
        transform.position = vector;
        if (!(transform.position.z >= -150))
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider theCollision)
    {
        if (theCollision.gameObject.name == "Tpose")
            UnityEngine.Object.Destroy(gameObject);
        if (theCollision.gameObject.name == "enemy" && player)
        {
            theCollision.active = false;
            ((enemy_script) theCollision.GetComponent(typeof(enemy_script))).notkilled = false;
            smoke = (GameObject) UnityEngine.Object.Instantiate(smoke_prefab, transform.position, Quaternion.identity);
            // The smoke is parented to the enemy's parent, not to the bullet, which is destroyed
            // on the next line.
            smoke.transform.parent = theCollision.transform.parent.transform;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
