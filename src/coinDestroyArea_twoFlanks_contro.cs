/*
 * Reports colliders entering this trigger to coinCollect as twoFlanks collections, skipping
 * anything tagged pushbox or wall.
 */
using UnityEngine;


public class coinDestroyArea_twoFlanks_contro : MonoBehaviour {
	
	void OnTriggerEnter(Collider collisionInfo)
	{
        if (collisionInfo.tag == "pushbox" || collisionInfo.tag == "wall")
        {
            return;
        }
        gameManager.Instance.coinCollect(collisionInfo.gameObject, logicManager.coinDestroyAreaType.twoFlanks);
	}
}
