using UnityEngine;

/// <summary>
/// Holds no behaviour; Start and Update are empty.
/// </summary>
public class platform : MonoBehaviour
{
	// Update is called once per frame
	private void Update () {
	
	}

    private void Start()
    {
        
    }
}
