using UnityEngine;

public class CacoPog : MonoBehaviour
{
    public GameObject pointer;

    // Update is called once per frame
    void Update()
    {
        // Copies the pointer's position every frame, so this object tracks it exactly.
        transform.position = pointer.transform.position;
    }
}
