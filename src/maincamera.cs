using UnityEngine;

/// <summary>
/// Keeps the camera on the hero each frame while leaving its own depth untouched.
/// </summary>
public class maincamera : MonoBehaviour
{
    public player player;

	// Use this for initialization
	private void Start ()
    {
	}
	
	// Update is called once per frame
	private void Update ()
    {
        Vector3 position = player.transform.position;
        // Keeping the camera's z stops it landing on the hero's plane, where sprites would vanish.
        position.z = transform.position.z;
        transform.position = position;
    }
}
