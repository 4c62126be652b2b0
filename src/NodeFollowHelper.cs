using UnityEngine;

/// <summary>
/// On a path marker: the marker knows its place in its unit's path. When the unit's path ends on a
/// unit it follows and that unit comes to this marker, the rest of the path is cut here
/// (UnitMoving.cutPathMarkerList), so the unit goes from here straight for it.
/// </summary>
public class NodeFollowHelper : MonoBehaviour
{
    public int nodeIndex;
    public UnitMoving unitMoving;
    public float followedUnitReachRadius;

    void Update()
    {
        if (unitMoving == null)
        {
            return;
        }
        GameObject followed = unitMoving.localUnitFollowing;
        if (followed == null || followed == unitMoving.gameObject)
        {
            return;
        }
        if (nodeIndex >= unitMoving.localPosStoreX.Count - 1)
        {
            return;
        }
        Vector3 followedPos = new Vector3(followed.transform.position.x, 0f, followed.transform.position.z);
        Vector3 nodePos = new Vector3(transform.position.x, 0f, transform.position.z);
        if (Vector3.Distance(followedPos, nodePos) < followedUnitReachRadius)
        {
            unitMoving.cutPathMarkerList(nodeIndex);
        }
    }
}
