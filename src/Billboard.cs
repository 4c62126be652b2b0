/*
 * In LateUpdate, turns the object to face a point at its own x and y and ten times the main
 * camera's z, then rolls it 180 degrees about z.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {

    void LateUpdate()
    {
        Vector3 pos = new Vector3(transform.position.x, transform.position.y, Camera.main.transform.position.z * 10f);

        transform.LookAt(pos);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + 180f);
    }
}
