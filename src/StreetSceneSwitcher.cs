/*
 * Shows either the child "street view" or the child "tunnel view" object, driven by track flags on
 * this object's road_distiguish component. Update handles each raised flag once, clears it and
 * counts it in scene_repeate_count, a counter both tracks share.
 */
using UnityEngine;

[System.Serializable]
public class StreetSceneSwitcher : MonoBehaviour
{
    int scene_repeate_count;
    

    public void Start()
    {
        scene_repeate_count = 0;
    }

    public void Update()
    {
        if (!main_flow_ctrl_var.street_enable && ((road_distiguish)gameObject.GetComponent(typeof(road_distiguish))).track1)
        {

            // Trace for track1: the event at count 0 changes nothing; counts 1 to 6 show the
            // tunnel; count 7 shows the tunnel then the street, and the count restarts at 0, then
            // becomes 1.
            if (scene_repeate_count > 0)  Street_Disable();

            if (scene_repeate_count > 6)
            {
                Street_Enable();
               
                scene_repeate_count = 0;
            }

         
            
            main_flow_ctrl_var.street_enable = false;
            ((road_distiguish)gameObject.GetComponent(typeof(road_distiguish))).track1 = false;

            scene_repeate_count ++;
        }




        if (!main_flow_ctrl_var.street_enable && ((road_distiguish)gameObject.GetComponent(typeof(road_distiguish))).track2)
        {

            // Track2 starts showing the tunnel only from count 3; both blocks can run in one
            // frame, advancing the shared count twice.
            if (scene_repeate_count > 2) Street_Disable();

            if (scene_repeate_count > 6)
            {
                Street_Enable();
             
                scene_repeate_count = 0;
            }

         
            main_flow_ctrl_var.street_enable = false;
            ((road_distiguish)gameObject.GetComponent(typeof(road_distiguish))).track2 = false;

            scene_repeate_count ++;
        }
    }



    public virtual void Shift_to_Scene() { 


    }

    

    public virtual void Street_Enable()
    {
      

        Tunnel_Disable();
        transform.FindChild("street view").active = true;
         
        
	
    }
    
	
    public virtual void Street_Disable()
    {
        
       
            transform.FindChild("street view").active = false;
            Tunnel_Enable();
         

      
    }




    public virtual void Tunnel_Enable()
    {

      
            transform.FindChild("tunnel view").active = true;
     

    }
		
    public virtual void Tunnel_Disable()
    {

           
            transform.FindChild("tunnel view").active = false;
       

      
    }
	




}
