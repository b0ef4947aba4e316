/*
 * Turns the object about y from low-pass filtered sideways device tilt and, per stored player
 * settings, starts or stops its audio.
 */
using UnityEngine;



[System.Serializable]
public class tilt : MonoBehaviour
{
    public float AccelerometerUpdateInterval = 1.0f / 60.0f;
    public float LowPassKernelWidthInSeconds = 0.1f;
    private float LowPassFilterFactor;
    private Vector3 lowPassValue = Vector3.zero;

    public float rotate_x;
    

    public float temp;
    public float temp_rotation=8;
    
    
    


    private int music_enable;
    private int tilt_enable;



    public AudioSource audioclip;
    
    
    
    
    public tilt()
    {
        // With the defaults the factor is (1/60)/0.1, about 0.167.
        LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
    }

    public virtual Vector3 LowPassFilterAccelerometer()
    {
        // Only x is smoothed; y and z keep the value read in Start. Example: old 0, input 0.3
        // gives 0.05.
        lowPassValue.x = Mathf.Lerp(lowPassValue.x, Input.acceleration.x, LowPassFilterFactor);
        return lowPassValue;
    }

    public void Start()
    {
     
        lowPassValue = Input.acceleration;


      
        music_enable = PlayerPrefs.GetInt("music", 1);
        tilt_enable = PlayerPrefs.GetInt("tilt", 1);


        if (music_enable == 1) audioclip.Play();
        else audioclip.Stop();
    }




    public void Update()
    {

        if (tilt_enable == 1)
        {
            rotate_x = LowPassFilterAccelerometer().x;
            

            //**********************************************************************tilt limited
            movements_LR.tilt_value = rotate_x;
            // Yaw is 180 plus 120 degrees per unit of tilt, e.g. x 0.1 gives 192.
            float yaw = 180 + rotate_x / 0.2f * 24;
           


            // Rotation is applied only for tilt between -0.2 and 0.2 (yaw 156 to 204, ends
            // excluded); outside that, or at exactly 0, the last angle stays.
            if (!(rotate_x <= 0) && !(yaw >= 204))
            {
                this.transform.eulerAngles =
                    new Vector3(0, 180 + rotate_x / 0.2f * 24, 0);
            }

            if (!(rotate_x >= 0) && !(yaw <= 156))
            {
                this.transform.eulerAngles =
                    new Vector3(0, 180 + rotate_x / 0.2f * 24, 0);
            }

        }
    }
}
