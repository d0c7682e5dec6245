/*
 * Acts as a replay button that plays a sound and shrinks slightly while pressed, then restores its
 * size, resumes normal game speed and reloads the current scene on release.
 */
using UnityEngine;

public class replay1 : MonoBehaviour
{
    public GameObject main;
    public GameObject popup;
    public AudioSource repmus; 

    // Use this for initialization
    void Start()
    {
            
    }

    void OnMouseDown(){
        repmus.Play ();
        transform.localScale = new Vector3(transform.localScale.x-0.05f, transform.localScale.y-0.05f, transform.localScale.z);


    }
    void OnMouseUp(){
        
        // Adds back the same 0.05 taken off on press, so the button returns to its original size.
        transform.localScale = new Vector3(transform.localScale.x+0.05f, transform.localScale.y+0.05f, transform.localScale.z);
        // Time.timeScale is global and outlasts a scene load, so a paused game would otherwise
        // restart frozen.
        Time.timeScale = 1f;
        Application.LoadLevel (Application.loadedLevel);



    }   
}
