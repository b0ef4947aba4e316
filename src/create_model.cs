/*
 * Spawns a model under this object and moves the object in or out of view along x, with 0 shown
 * and 999 parked, according to the scene flags it carries. Start places it for scene 0. A static
 * changescene raise arms a two-step transition driven by the static track1, track2 and trackdown
 * flags, which every instance shares. Instances with tracktag set follow track1 and the others
 * follow track2, and each hands off to the other track once its own step counter moves.
 */
using UnityEngine;

[System.Serializable]
public class create_model : MonoBehaviour
{
    public GameObject model;

    public bool building_1;
    public bool building_2;
    public bool building_3;
    public bool building_4;
    public bool building_5;

    public bool scene_0;
    public bool scene_1;
    public bool scene_2;

    int lastscene;
    int currentscene;

    [System.NonSerialized]
    public static bool changescene;

    //config

    int tunnelduration1 = 0;
    int tunnelduration2 = 0;

    bool tunnelenable1 = false;
    bool tunnelenable2 = false;

    bool scenechngeenable = false;

    //config


    [System.NonSerialized]
    public static bool track1;
    [System.NonSerialized]
    public static bool trackdown;
    [System.NonSerialized]
    public static bool track2;
	
    public bool tracktag;
    public void Start()
    {
        // The copy starts at this object's position with no rotation and is parented so it moves
        // with this object when it is parked or shown.
        GameObject newModel = (GameObject)Instantiate(model, this.transform.position, Quaternion.identity);
        newModel.transform.parent = this.transform;
        // If more than one building flag is set the rotations add up, e.g. building_1 and
        // building_3 give 90.
        if (building_1) newModel.transform.Rotate(0, -90, 0);
        if (building_2) newModel.transform.Rotate(0, 90, 0);
        if (building_3) newModel.transform.Rotate(0, 180, 0);

        lastscene = 0;
        StartScenesUpdate();

        

    }



   
    public void Update()
    {

        if (changescene)
        {
            // currentscene is only ever set to 1, so the first raise changes lastscene from 0 to 1
            // and later raises do not re-arm the transition.
            currentscene = 1;
            if (lastscene != currentscene)
            {
                tunnelenable1 = true;
                tunnelenable2 = true;

                tunnelduration1 = 0;
                tunnelduration2 = 0;
                lastscene = currentscene;
            }
        }

        if (track1 && tracktag &&tunnelenable1)
        {
			print("track1");
			
            // This step repeats every frame until a trackdown frame advances the counter: the
            // object is parked, then pulled back to x 0 early if it carries scene_2.
            if (tunnelduration1 == 0)
            {
                OutScenesUpdate();
                BeforeEnterScenes();


               
            }
            // At step 2 the object is parked again and shown only if it carries scene_1; clearing
            // the static track1 ends this track for every instance.
            if (tunnelduration1 == 2)
            {
                OutScenesUpdate();

                EnterScenesUpdate();




               

                track1 = false;
                tunnelenable1 = false;
            }

           


            if (trackdown) tunnelduration1++;

            // tunnelduration2 only advances inside the track2 block, which needs tracktag false,
            // so here it stays 0 and the first trackdown raises track2 for the other instances.
            if (tunnelduration1 > tunnelduration2) track2 = true;
        }

        if (track2 &&!tracktag &&tunnelenable2)
        {
			
            if (tunnelduration2 == 0)
            {
				print("track2");
                OutScenesUpdate();
                BeforeEnterScenes();


               

               
            }
            if (tunnelduration2 == 2)
            {
                OutScenesUpdate();

                EnterScenesUpdate();

                tunnelenable2 = false;
                track2 = false;
            }

            

            if (trackdown) tunnelduration2++;
			
			print(tunnelduration2 +"+"+ tunnelduration1 + track1);

            // Mirror of the hand-off above: tunnelduration1 stays 0 in instances without tracktag,
            // so track1 is raised again once this counter reaches 1.
            if (tunnelduration2 > tunnelduration1) track1 = true;
        }

    }

    // The shared flags are cleared only after every instance's Update has seen them, so a raise
    // counts in its own frame for each building.
    public void LateUpdate()
    {
        changescene = false;
        trackdown = false;
    }



    public virtual void OutScenesUpdate() {
        // Every listed scene parks the object the same way; a lastscene outside 0 to 2 leaves it
        // in place.
        switch (lastscene) {

            case 0 :
                {
                    Vector3 newPosition = this.transform.position;
                    newPosition.x = 999;
                    this.transform.position = newPosition;
                   
                    break;
                }

            case 1:
                {
                    Vector3 newPosition = this.transform.position;
                    newPosition.x = 999;
                    this.transform.position = newPosition;
                    
                    break;
                }

            case 2:
                {
                    Vector3 newPosition = this.transform.position;
                    newPosition.x = 999;
                    this.transform.position = newPosition;
                   
                    break;
                }


        }

    }


    public virtual void EnterScenesUpdate()
    {

        // Only x changes; y and z are kept. An object without the flag for currentscene is not
        // moved and stays parked.
        switch (currentscene)
        {
            case 0:
                {
                    if (scene_0)
                    {
                        Vector3 newPosition = this.transform.position;
                        newPosition.x = 0;
                        this.transform.position = newPosition;
                    }
                    break;
                }

            case 1:
                {
                    if (scene_1)
                    {
                        Vector3 newPosition = this.transform.position;
                        newPosition.x = 0;
                        this.transform.position = newPosition;
                    }

                    break;
                }

            case 2:
                {
                    if (scene_2)
                    {
                        Vector3 newPosition = this.transform.position;
                        newPosition.x = 0;
                        this.transform.position = newPosition;
                    }
                    break;
                }
        }
    }

    public virtual void BeforeEnterScenes() {



        if (scene_2)
        {
            Vector3 newPosition = this.transform.position;
            newPosition.x = 0;
            this.transform.position = newPosition;

            print("BeforeEnterScenes");
        }
        print("scene_2" + scene_2);
    
    }




    public virtual void StartScenesUpdate()
    {
        if (scene_0)
        {
            Vector3 newPosition = this.transform.position;
            newPosition.x = 0;
            this.transform.position = newPosition;
        }


        // The checks run in order, so an object with scene_0 and also scene_1 or scene_2 ends at
        // 999.
        if (scene_1)
        {
            Vector3 newPosition = this.transform.position;
            newPosition.x = 999;
            this.transform.position = newPosition;
           
        }


        if (scene_2)
        {
            Vector3 newPosition = this.transform.position;
            newPosition.x = 999;
            this.transform.position = newPosition;
           
        }

    }
}
