/*
 * Keeps one camera from the cameras array active at a time. Start switches them all off and turns
 * the first one on, and Change moves to the next camera, wrapping back to the first after the
 * last. While the static DistanceScript.endCam flag is set, Update forces the first camera back on
 * every frame.
 */
using UnityEngine;

public class CameraSwap : MonoBehaviour {


    public Camera[] cameras;
    /// <summary>
    /// Index of the active camera, which Change relies on to know which camera to switch off.
    /// </summary>
    int currentCameraIndex;

	// Use this for initialization

    void Start()
    {
       

        foreach (Camera c in cameras)
        {
            c.gameObject.SetActive(false);
        }
        // turn on the first camera
        cameras[0].gameObject.SetActive(true);
        currentCameraIndex = 0;

        for (int i = 1; i < cameras.Length; i++)
        {
            cameras[i].gameObject.SetActive(false);
        }

        // if any cameras were added to the controller, enable the first one
        if (cameras.Length > 0)
        {
           cameras[0].gameObject.SetActive(true);
        }
    }
     void Update()
    {
       
        // Because this check runs every frame, any camera chosen through Change is replaced by the
        // first camera on the next frame once the level has ended.
        if (DistanceScript.endCam)
        {
         foreach (Camera c in cameras)
        {
            c.gameObject.SetActive(false);
        }
        // turn on the first camera
        cameras[0].gameObject.SetActive(true);
         
        }
         
    }

    public void Change()
    {
       
        // With three cameras, index 2 becomes 3 and fails the bound, so camera 2 is turned off and
        // the index wraps to 0.
        currentCameraIndex++;

        if (currentCameraIndex < cameras.Length)
        {
            cameras[currentCameraIndex - 1].gameObject.SetActive(false);
            cameras[currentCameraIndex].gameObject.SetActive(true);
        }
        else
        {
            cameras[currentCameraIndex - 1].gameObject.SetActive(false);
            currentCameraIndex = 0;
            cameras[currentCameraIndex].gameObject.SetActive(true);
        }
       
    }
       
}
